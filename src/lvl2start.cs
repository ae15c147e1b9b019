/*
 * When the scene starts, copies the saved swagpoints value into the gameMaster points, using 1 if
 * nothing is saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lvl2start : MonoBehaviour {

	// Use this for initialization
	void Start () {
	GameObject.Find("GameMaster").GetComponent<gameMaster>().points = PlayerPrefs.GetInt("swagpoints", 1);
	}

}
