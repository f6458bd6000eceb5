/*
 * Defines an empty MonoBehaviour whose Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class notifications : MonoBehaviour {
	public virtual void Start() {
	}

	public virtual void Update() {
	}
}
