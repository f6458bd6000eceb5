/*
 * Blinks the object's renderer between two shared materials: setTiempo shows the lit material,
 * waits the given delay, then turns on the toggling that Update performs every intervalo seconds.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class luzIntermitente : MonoBehaviour {
	public float intervalo = 0.5f;
	private float delay;
	private float tiempoActual;
	
	private bool activado = false;
	
	public Material materialEncendido;
	
	public Material materialApagado;
	
	public virtual void Start () {
	}
	
	public virtual IEnumerator setTiempo (float t) {
		gameObject.GetComponent<Renderer>().sharedMaterial = materialEncendido;
		delay = t;
		yield return new WaitForSeconds(delay);
		activado = true;
		tiempoActual = Time.time;
	}
	
	public virtual void Update () {
		// Update compares Time.time with the last switch, so an intervalo of 0.5 flips the
		// material about twice a second, limited by frame timing.
		if (activado && tiempoActual + intervalo < Time.time) {
			if (gameObject.GetComponent<Renderer>().sharedMaterial == materialApagado) {
				gameObject.GetComponent<Renderer>().sharedMaterial = materialEncendido;
			} else {
				gameObject.GetComponent<Renderer>().sharedMaterial = materialApagado;
			}
			tiempoActual = Time.time;
		}
	}
	
}
