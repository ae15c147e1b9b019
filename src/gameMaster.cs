/*
 * Loads points from the swagpoints key, defaulting to 1 when unset, and writes them into
 * pointsText every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class gameMaster : MonoBehaviour {
	public int points;
	public Text pointsText;

	public void Start()=>points = PlayerPrefs.GetInt ("swagpoints", 1);

	public void Update()=>pointsText.text="Swag points: "+points;
}
