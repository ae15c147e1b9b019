/*
 * After three seconds, destroys the object named reach and then this object, which also ends the
 * coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using System.Collections.Generic;

public class lvl4start : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
	yield return new WaitForSeconds(3);
	Destroy(GameObject.Find("reach"));
	Destroy(gameObject);
	}
}
