/*
 * Takes 0.1 from the randysecondwar health on "randy" each time dod is called, with no check for a
 * lower limit. It plays a sound, restarts the "+420" fade, adds 420 points and shows the scoopy
 * sprite. After 0.25 s, the unscope coroutine turns the player's animator back on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class quickscopesecond : MonoBehaviour {

	public Sprite scoopy;
	public AudioClip rekt;
	public int scopestrong;
	public quickscopesecond () {
		scopestrong = 200;
	}
	
	public virtual void dod () {
		quickscope();

	}

	public virtual void quickscope() {
		AudioSource audioo = GetComponent<AudioSource> ();
		GameObject.Find ("randy").GetComponent<randysecondwar>().health = GameObject.Find ("randy").GetComponent<randysecondwar>().health - 0.1f;
		audioo.Play ();
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = false;
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 420;
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = scoopy;
		StartCoroutine (unscope ());
		


	}
	
	public virtual IEnumerator unscope () {
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = true;
	}
}
