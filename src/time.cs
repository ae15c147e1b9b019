/*
 * Counts down from remaining once per second and writes it each frame to the "timer" text as
 * minutes and seconds. When it reaches zero it kills the player, hides the scope image and the
 * timer, and ends the countdown chain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class time : MonoBehaviour {

	public int remaining = 30; // change time here
	public bool dead = false;
	public bool working = true;

	public void Start () {
		StartCoroutine(timee());
	}

	public IEnumerator timee () {
		// The decrement comes before the wait, so the display drops from 30 to 29 as soon as the
		// game starts.
		remaining--;
		yield return new WaitForSeconds(1);
		timeee();
	}

	public void timeee () {
		if (working == true) {
			StartCoroutine (timee ());
		}
	}

	public void Update() {
		if (remaining < 10) {
			// Pads single digits, so 7 shows as " 0 : 07".
			GameObject.Find("timer").GetComponent<Text>().text = " 0 : 0" + remaining;
		}
		if (remaining >= 10) {
			GameObject.Find("timer").GetComponent<Text>().text = " 0 : " + remaining;
		}
		if (remaining <= 0) {
			working = false;
			dead= true;
			dieee ();
			// Setting remaining to 1 keeps this block from running again on later frames. Setting
			// working false makes timeee stop the chain, so the value stays at 1.
			remaining = 1;
			GameObject.Find("timer").GetComponent<Text>().enabled = false;
		}
		if (GameObject.Find("Spooky player").GetComponent<Player>().dead == true) {
			GameObject.Find("timer").GetComponent<Text>().enabled = false;
		}
	}

	public void dieee () {
		if (remaining == 0) {
			GameObject.Find("Spooky player").GetComponent<Player>().Die();
			GameObject.Find("Quickscope 1").GetComponent<Image>().enabled = false;
		}
	}
}	
