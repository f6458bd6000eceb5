// The host's part: builds one scene from the scripts and runs its frames through the engine stand-in.
using System;
using UnityEngine;

// Builds one scene from the scripts, runs 35 frames of 0.1 s, feeds a touch in frames 1 to 3 and a
// click in frame 8, and prints the observed state whenever it changes. Time scale starts at 0 and
// Engine.Frame multiplies by it, so time moves only once the menu resets it to 1.
Time.timeScale = 0f;
var menu = new GameObject("menu").AddComponent<pasarEscena>();
menu.escena = "nivel1";
menu.tiempo = 1.5f;
var luz = new GameObject("luz");
var renderer = luz.AddComponent<Renderer>();
var intermitente = luz.AddComponent<luzIntermitente>();
intermitente.materialEncendido = new Material();
intermitente.materialApagado = new Material();
luz.SendMessage("setTiempo", 0.5f);
var vida = new GameObject("vida");
vida.AddComponent<tiempoVida>().tiempo = 1f;
var detector = new GameObject("swipe").AddComponent<swipe>();
detector.comfortZone = 50f;
detector.minSwipeDist = 100f;
detector.maxSwipeTime = 0.5f;
new GameObject("notifications").AddComponent<notifications>();

TouchPhase[] phases = { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended };
string last = null;
for (int frame = 1; frame <= 35; frame++) {
	// Frames 1 to 3 touch Began at x 400, Moved at 250 and Ended at 100, a level 300-unit move in
	// 0.2 s; later frames have no touch.
	Input.touches = frame > 3 ? new Touch[0] : new[] { new Touch { phase = phases[frame - 1], position = new Vector2(550f - 150f * frame, 300f) } };
	if (frame == 8) Engine.click = new Vector2(500f, 385f);
	Engine.Frame(0.1f);
	string state = $"luz={(renderer.sharedMaterial == intermitente.materialEncendido ? "on" : "off")} vida={Engine.scene.Contains(vida)}"
		+ $" timeScale={Time.timeScale} quality={QualitySettings.currentLevel} level={Application.loadedLevelName}";
	if (Time.timeSinceLevelLoad == 0f) state += " (loaded now)";
	if (state != last) Console.WriteLine($"t={Time.time:0.0} " + (last = state));
}
