/*
 * Ends a level when the player reaches this trigger. It hides the controls and zeroes their speed,
 * stores level progress and points in PlayerPrefs and plays a sound. Four seconds later it has
 * faded the player out and loads the next scene. Update slides the cleared banner left until it is
 * no longer right of the player.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class retreat: MonoBehaviour
{
	public bool cleared;
	public bool stopclear;
	public int levelscleared;
	/// <summary>
	/// Banner movement per frame in world units, so its speed depends on frame rate.
	/// </summary>
	public int adjust;
	public retreat ()
	{
		adjust = 1;
	}
	
	/// <summary>
	/// Unity runs a coroutine-returning OnTriggerEnter2D as a coroutine; it reacts to any collider
	/// that enters.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter2D (Collider2D col)
	{   
		GameObject.Find ("mtndew 11").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("Left").GetComponent<buttoncontrol2> ().enabled = false;
		GameObject.Find ("Right").GetComponent<buttoncontrol> ().enabled = false;
		GameObject.Find ("Left").GetComponent<Image> ().enabled = false;
		GameObject.Find ("Right").GetComponent<Image> ().enabled = false;
		GameObject.Find ("Jump").GetComponent<Image>().enabled = false;
		GameObject.Find ("Left").GetComponent<buttoncontrol2> ().spood = 0;
		GameObject.Find ("Right").GetComponent<buttoncontrol> ().spood = 0;
		Destroy (GameObject.Find ("loomy"));
		var audioo = GetComponent<AudioSource> ();
        levelscleared = PlayerPrefs.GetInt("Lev", 0);
        // Raises stored progress to at least 4 and never lowers it: a stored 2 becomes 4, and 6
        // stays 6.
        if(levelscleared <= 4) levelscleared = 4;
        PlayerPrefs.SetInt("Lev", levelscleared);
        // Overwrites swagpoints with the current points total.
        PlayerPrefs.SetInt("swagpoints", GameObject.Find("GameMaster").GetComponent<gameMaster>().points); 
		audioo.Play ();
		cleared = true;
		Destroy(GameObject.Find ("timer"));
		yield return new WaitForSeconds (3);
		GameObject.Find ("Spooky player").GetComponent<FadeOut> ().enabled = true;
		yield return new WaitForSeconds (1);
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public virtual void Update ()
	{
		if (cleared && !stopclear) {
			GameObject.Find ("cleared").transform.Translate (- Vector3.right * adjust);
		}
		// Checked on every frame, even before clearing; once the banner's x is at or left of the
		// player's x, stopclear stays true.
		if (!(GameObject.Find ("cleared").transform.position.x >GameObject.Find ("Spooky player").transform.position.x) ) {
			stopclear = true;
		}
	}
}
