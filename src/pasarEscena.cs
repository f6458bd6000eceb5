/*
 * Loads the scene named in escena, either when the player clicks an on-screen button or
 * automatically once tiempo seconds have passed since the level loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class pasarEscena : MonoBehaviour {
	public float tiempo = 3f;
	
	public String escena;
	
	public bool verBotones = true;
	
	public bool buscarCentral = false;
	
	public string mensaje = "PLAY";
	
	public Texture textura;
	
	object componente;
	
	public virtual void Awake () {
		// Resets the time scale so that a scene entered while paused still advances the scaled
		// timer that Update checks.
		Time.timeScale = 1f;
	}
	
	public virtual void OnGUI () {
		if (verBotones) {
			// Without a texture, three text buttons each set a quality level before loading; with
			// a texture, one image button loads at the current quality.
			if (textura == null) {
				if (GUI.Button(new Rect(423f, 353f, 157f, 20f), mensaje + " in fastest quality     ")) {
					QualitySettings.currentLevel = QualityLevel.Fastest;
					Application.LoadLevel(escena);
				}
				if (GUI.Button(new Rect(423f, 378f, 157f, 20f), mensaje + " in good quality     ")) {
					QualitySettings.currentLevel = QualityLevel.Good;
					Application.LoadLevel(escena);
				}
				if (GUI.Button(new Rect(423f, 403f, 157f, 20f), mensaje + " in fantastic quality")) {
					QualitySettings.currentLevel = QualityLevel.Fantastic;
					Application.LoadLevel(escena);
				}
			} else if (GUI.Button(new Rect(345f, 360f, 243f, 58f), textura)) {
				Application.LoadLevel(escena);
			}
		}
	}
	
	public virtual void Update () {
		// A tiempo of -1 turns off the timed switch, and the check repeats every frame after the
		// time passes.
		if (tiempo != -1 && tiempo < Time.timeSinceLevelLoad) {
			GameObject efecto = GameObject.Find(".TransicionEscena");
			if (efecto != null) {
				efecto.SendMessage("pasarEscena",escena);
			} else {
				Application.LoadLevel(escena);
			}
		}
	}
	
}
