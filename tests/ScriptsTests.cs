/*
 * Drives the scripts through Engine frames of 0.25 s and checks the light's material, lifetime
 * destruction, time scale, menu quality and loading, and swipe messages. Engine, Time and
 * Application are static and shared, so each test starts from the constructor's reset and parallel
 * runs are off.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Takes the messages scripts send by name, since Engine.Call finds these public methods, and
/// counts each swipe and swipeBack.
/// </summary>
public class Receiver : MonoBehaviour {
	public string escena;
	public int swipes, backs;
	public virtual void pasarEscena(string e) { escena = e; }
	public virtual void swipe() { swipes++; }
	public virtual void swipeBack() { backs++; }
}

public class ScriptsTests {
	public ScriptsTests() {
		Engine.scene.Clear();
		Time.time = Time.timeSinceLevelLoad = 0f;
		Time.timeScale = 1f;
		Application.loadedLevelName = null;
	}

	static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(0.25f); }
	static void Click(float x, float y) { Engine.click = new Vector2(x, y); Frames(1); }
	static void Touches(params Touch[] touches) { Input.touches = touches; Frames(1); }
	static Touch At(TouchPhase phase, float x, float y = 300f) { return new Touch { phase = phase, position = new Vector2(x, y) }; }
	static pasarEscena Menu(float tiempo) {
		var menu = new GameObject("menu").AddComponent<pasarEscena>();
		menu.escena = "nivel";
		menu.tiempo = tiempo;
		return menu;
	}

	[Fact]
	public void LightIsLitAtOnceAndBlinksOnlyAfterTheDelay() {
		var luz = new GameObject("luz");
		var renderer = luz.AddComponent<Renderer>();
		var intermitente = luz.AddComponent<luzIntermitente>();
		var on = intermitente.materialEncendido = new Material();
		var off = intermitente.materialApagado = new Material();
		luz.SendMessage("setTiempo", 1f);
		Assert.Same(on, renderer.sharedMaterial);
		// Six frames are 1.5 s and the light must still be on; the seventh, at 1.75 s, off; three
		// more, at 2.5 s, on again.
		Frames(6);
		Assert.Same(on, renderer.sharedMaterial);
		Frames(1);
		Assert.Same(off, renderer.sharedMaterial);
		Frames(3);
		Assert.Same(on, renderer.sharedMaterial);
	}

	[Fact]
	public void LifetimeDestroysTheObjectAfterTiempoUnlessZero() {
		new GameObject("vida").AddComponent<tiempoVida>().tiempo = 1f;
		new GameObject("fija").AddComponent<tiempoVida>();
		// Four frames are 1.0 s and the object stays; the fifth, at 1.25 s, removes it, while the
		// one left at tiempo 0 is kept.
		Frames(4);
		Assert.NotNull(GameObject.Find("vida"));
		Frames(1);
		Assert.Null(GameObject.Find("vida"));
		Assert.NotNull(GameObject.Find("fija"));
	}

	[Fact]
	public void SceneChangerResetsTheTimeScale() {
		Time.timeScale = 0f;
		Menu(-1f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void QualityMenuSetsTheLevelAndLoads() {
		var menu = Menu(-1f);
		Click(500f, 385f);
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Assert.Equal("nivel", Application.loadedLevelName);
		menu.textura = new Texture();
		Application.loadedLevelName = null;
		Click(400f, 400f);
		Assert.Equal("nivel", Application.loadedLevelName);
		menu.verBotones = false;
		Application.loadedLevelName = null;
		Click(400f, 400f);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void TimedChangeLoadsOrHandsTheSceneToTheTransition() {
		var menu = Menu(1f);
		menu.verBotones = false;
		Frames(4);
		Assert.Null(Application.loadedLevelName);
		Frames(1);
		Assert.Equal("nivel", Application.loadedLevelName);
		Application.loadedLevelName = null;
		menu.tiempo = -1f;
		Frames(8);
		Assert.Null(Application.loadedLevelName);
		menu.tiempo = 1f;
		var transicion = new GameObject(".TransicionEscena").AddComponent<Receiver>();
		// timeSinceLevelLoad was reset by the load in the fifth frame and is 2.25 s by now, so one
		// frame suffices; with .TransicionEscena present the scene goes to it instead of
		// LoadLevel.
		Frames(1);
		Assert.Equal("nivel", transicion.escena);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void SwipeSendsOnlyForAFastLongOneFingerMove() {
		var objeto = new GameObject("swipe");
		var detector = objeto.AddComponent<swipe>();
		var receiver = objeto.AddComponent<Receiver>();
		detector.comfortZone = 50f;
		detector.minSwipeDist = 100f;
		detector.maxSwipeTime = 1f;
		// Touches begin at x 250, then move and end at to, one frame each, with between run after
		// the move.
		void Swipe(float to, Action between = null, float dy = 0f) {
			Touches(At(TouchPhase.Began, 250f));
			Touches(At(TouchPhase.Moved, to, 300f + dy));
			between?.Invoke();
			Touches(At(TouchPhase.Ended, to, 300f + dy));
		}
		Swipe(100f);
		Swipe(400f);
		Assert.Equal((1, 1), (receiver.swipes, receiver.backs));
		// Each of these must be ignored: y drifts 60, past comfortZone 50; a 50-unit move is under
		// minSwipeDist 100; a second finger is down; four extra frames stretch it to 1.5 s, over
		// maxSwipeTime 1; disableSwipe was sent.
		Swipe(100f, null, 60f);
		Swipe(200f);
		Swipe(100f, () => Touches(At(TouchPhase.Moved, 100f), At(TouchPhase.Stationary, 0f)));
		Swipe(100f, () => Frames(4));
		Swipe(100f, () => objeto.SendMessage("disableSwipe"));
		Assert.Equal((1, 1), (receiver.swipes, receiver.backs));
	}
}
