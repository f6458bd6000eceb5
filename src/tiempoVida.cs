/*
 * Destroys its GameObject tiempo seconds after Start; a tiempo of zero or less keeps it alive.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class tiempoVida : MonoBehaviour {
	public float tiempo;
	
	public virtual IEnumerator setTiempo (float t) {
		yield return new WaitForSeconds(t);
		Destroy(gameObject);
	}
	
	public virtual void Start () {
		if (tiempo > 0) {
			StartCoroutine_Auto(setTiempo(tiempo));
		}
	}

	public virtual void Update() {
	}
}
