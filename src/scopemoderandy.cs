/*
 * Endless-mode version of the quickscope reward. dod runs a coroutine that stops randy's RKO and
 * sound, turns on gravity, adds 69 points, flings randy with scopestrong force and torque and
 * briefly shows the scoopy sprite. It lowers no health; it counts rkoavoided instead and saves it
 * as highscorerandy when it reaches the stored best. Update reloads the best from PlayerPrefs on
 * every frame and writes the count and best into three text objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[System.Serializable]
public class scopemoderandy: MonoBehaviour
{
	public Sprite scoopy;
	public bool saved;
	/// <summary>
	/// Counts quickscopes in this scene instance; it is not saved itself, so it starts at 0 on each
	/// load.
	/// </summary>
	public int rkoavoided;
	/// <summary>
	/// Refreshed from PlayerPrefs in Update, so it trails a new save by at most one frame.
	/// </summary>
	public int highscore;
	public int scopestrong;
	
	public scopemoderandy ()
	{
		// 200 gives forces of 200 to the right and 200 up, and a torque of 1000.
		scopestrong = 200;
	}
	
	public virtual void dod ()
	{
		StartCoroutine ("quickscope");
	}
	//when you complete quickscope in endless mode
	public virtual IEnumerator quickscope ()
	{
		GameObject.Find ("randy").GetComponent<randymode>().rkoing = false;
		saved = true;
		GameObject.Find ("randy").GetComponent<AudioSource>().Stop();
		var audioo = GetComponent<AudioSource> ();
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().gravityScale = 1;
		audioo.Play ();
		GetComponent<Image>().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 69;
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().AddForce (Vector2.right * scopestrong );
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().AddForce (Vector2.up * scopestrong  );
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().AddTorque (scopestrong * 5 );
		GameObject.Find ("Spooky player").GetComponent<Animator>().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer>().sprite = scoopy;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		rkoavoided ++;
		// >= lets a tie save too: with a best of 5, the fifth avoid writes 5 and the sixth writes
		// 6.
		if (rkoavoided >= highscore) {PlayerPrefs.SetInt("highscorerandy", rkoavoided);}
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator>().enabled = true;
	}
	public virtual void Update ()
	{
		highscore = PlayerPrefs.GetInt("highscorerandy", 0);
		GameObject.Find ("rkoavoided").GetComponent<Text>().text = " RKOs avoided : " + rkoavoided;
		// Both labels show the same count, rkoavoided.
		GameObject.Find ("totalrkoavoided").GetComponent<Text>().text = " total RKOs avoided : " + rkoavoided;	
		GameObject.Find ("highscore").GetComponent<Text>().text = " highest score : " + highscore;
	}
}
