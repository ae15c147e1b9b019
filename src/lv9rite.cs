/*
 * Keeps the Player speed of Spooky player in a band: increase adds 55 while speed is below 800,
 * and Update subtracts decreaselimit every frame while speed is strictly between 400 and 800.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lv9rite : MonoBehaviour {
 public GameObject spood;
 public float decreaselimit;
	// Use this for initialization
	void Start () {
	spood = GameObject.Find("Spooky player");
	}
	
	public void increase () {
	if(spood.GetComponent<Player>().speed >= 800)
		{
		
		}
		else{
	// Any speed below 800 gets the full 55, so 790 becomes 845; the 800 check only blocks later
	// increases.
	spood.GetComponent<Player>().speed += 55;
	}
	}
	
	void Update () {
		if(spood.GetComponent<Player>().speed >= 800)
		{
		
		}
		else if(spood.GetComponent<Player>().speed <= 400)
		{
		
		}
		else
		{
		spood.GetComponent<Player>().speed -= decreaselimit;
		}
	}
}
