/*
 * Handles each hit on the "Snoop" boss synchronously when dod is called, with only the player's
 * sprite restore delayed by a coroutine. A hit takes 0.1 from the snoopboss health while that
 * health is above 0. The hit that brings it to 0 or below shows the "finish" image and animation
 * and hides this button, four texts and "colors". Sound, the "+420" fade restart, 420 points and
 * the 0.25 s scoopy sprite run on every call, even after the boss is down.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class quickscopefinal : MonoBehaviour {

	public Sprite scoopy;
	public AudioClip rekt;
	public int scopestrong;
	public quickscopefinal () {
		scopestrong = 200;
	}
	
	public virtual void dod () {
		quickscope();

	}

	public virtual void quickscope() {
		AudioSource audioo = GetComponent<AudioSource> ();
		// Checks for zero or below, not exact equality, because repeated 0.1f steps need not land
		// exactly on zero; a boss at 1.0 goes down after about ten hits.
		if(GameObject.Find ("Snoop").GetComponent<snoopboss>().health <= 0){

			}else
			{GameObject.Find ("Snoop").GetComponent<snoopboss>().health = GameObject.Find ("Snoop").GetComponent<snoopboss>().health - 0.1f;
			if(GameObject.Find ("Snoop").GetComponent<snoopboss>().health <= 0){
				GameObject.Find ("finish").GetComponent<Image>().enabled = true;
				GameObject.Find ("finish").GetComponent<Animator>().enabled = true;
				GetComponent<Image>().enabled = false;
				GameObject.Find ("Text 2").GetComponent<Text>().enabled = false;
				GameObject.Find ("Text 3").GetComponent<Text>().enabled = false;
				GameObject.Find ("Text 4").GetComponent<Text>().enabled = false;
				GameObject.Find ("Text 5").GetComponent<Text>().enabled = false;
				GameObject.Find ("colors").GetComponent<Image>().enabled = false;
			}
		}
		audioo.Play ();
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = false;
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 420;
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = scoopy;
		// Started last so the animator, disabled just above, is turned back on 0.25 s later.
		StartCoroutine (unscope ());
		


	}
	
	public virtual IEnumerator unscope () {
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = true;
	}
}
