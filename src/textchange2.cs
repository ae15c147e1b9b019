/*
 * Loops the Text on this GameObject through seven fixed captions. Each coroutine sets one caption,
 * waits 0.3 to 0.5 seconds, then starts the next, and the last one hands back to the first. A full
 * cycle takes 0.4+0.5+0.5+0.3+0.5+0.3+0.5 = 3.0 seconds. It repeats until the GameObject is
 * deactivated or destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class textchange2 : MonoBehaviour {

	public void Start () {
		StartCoroutine(doo());
	}

	public IEnumerator doo () {
		GetComponent<Text>().text = " BUSH DID 911 ";
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(doo2());
	}

	public IEnumerator doo2 () {
		GetComponent<Text>().text = " THUGLIFE xD ";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(doo3());
	}

	public IEnumerator doo3 () {
		GetComponent<Text>().text = " SAMPLE TEXT ";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(doo4());
	}

	public IEnumerator doo4 () {
		GetComponent<Text>().text = " LOOMYNARTI CONFIRMED !!1 ";
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(doo5());
	}

	public IEnumerator doo5 () {
		GetComponent<Text>().text = " NEVER FORGET 69/420 ";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(doo6());
	}
	public IEnumerator doo6 () {
		GetComponent<Text>().text = " MOM GET THE CAMERA ";
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(doo7());
	}
	public IEnumerator doo7 () {
		GetComponent<Text>().text = " 69MLG420ME ";
		yield return new WaitForSeconds(0.5f);
		// Restarting the chain here closes the loop. Each coroutine ends right after starting its
		// successor, so only one stays active at a time.
		doo8();
	}

	public void doo8 () {
		StartCoroutine(doo());
	}
}
