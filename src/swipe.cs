/*
 * Detects a quick horizontal single-finger swipe and sends swipe or swipeBack to the same
 * GameObject, depending on its direction.
 */
using System;
using UnityEngine;

[Serializable]
public class swipe : MonoBehaviour {
	public float startTime;
	
	public Vector2 startPos;
	
	public bool couldBeSwipe = false;
	
	public float comfortZone;
	
	public float minSwipeDist;
	
	public float maxSwipeTime;
	
	public float swipeTime;
	
	public float swipeDist;
	
	public int swipeDirection;
	
	public virtual void Start () {
	}

	public virtual void Update () {
		if (Input.touchCount == 1) {
			Touch touch = Input.touches[Input.touchCount - 1];
			switch (touch.phase) {
			case TouchPhase.Began:
				couldBeSwipe = true;
				startPos = touch.position;
				startTime = Time.time;
				break;
			case TouchPhase.Moved:
				// Vertical drift beyond comfortZone rules the gesture out.
				if (Mathf.Abs(touch.position.y - startPos.y) > comfortZone) {
					couldBeSwipe = false;
				}
				break;
			case TouchPhase.Stationary:
				break;
			case TouchPhase.Ended:
				swipeTime = Time.time - startTime;
				swipeDist = (touch.position - startPos).magnitude;
				// For example, 0.3 s and 120 px pass limits of 0.5 s and 50 px.
				if (couldBeSwipe && swipeTime < maxSwipeTime && swipeDist > minSwipeDist) {
					// Mathf.Sign maps leftward travel to -1, which sends swipe, and rightward or
					// zero travel to 1, which sends swipeBack.
					swipeDirection = (int) Mathf.Sign(touch.position.x - startPos.x);
					print(swipeDirection);
					if (swipeDirection == -1) {
						print("swipe");
						gameObject.SendMessage("swipe");
					}
					if (swipeDirection == 1) {
						print("swipeback");
						gameObject.SendMessage("swipeBack");
					}
				}
				break;
			}
		} else {
			// No touches, or more than one, cancel any gesture in progress.
			couldBeSwipe = false;
		}
	}
	
	public virtual void disableSwipe () {
		couldBeSwipe = false;
	}
}
