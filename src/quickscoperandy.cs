/*
 * Rescues the object named "randy" when dod is called from the danger sequence that "randystart"
 * runs. It first sets saved, lets randy fall, clears the rkod flag on ortondanger and stops
 * randystart's sound. After that it runs the usual knockout: hide this image, add 69 points, throw
 * randy and show the scoopy sprite for 0.25 s. It plays rekt at 0.5 s and destroys randy at 1.25
 * s. Only then does it turn the Left, Right and Jump controls back on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class quickscoperandy : MonoBehaviour {

	public Sprite scoopy;
	public AudioClip rekt;
	public int scopestrong;
	public bool saved;
	public quickscoperandy () {
		scopestrong = 200;
	}
	
	public virtual void dod () {
		StartCoroutine(quickscope());

	}

	public virtual IEnumerator quickscope() {
		// saved is set before any other step, so it is already true while the rest of the sequence
		// runs.
		saved = true;
		AudioSource audioo = GetComponent<AudioSource> ();
		GameObject.Find ("randy").GetComponent<Rigidbody2D>().gravityScale = 1;
		GameObject.Find ("randystart").GetComponent<ortondanger>().rkod = false;
		audioo.Play ();
		// The danger sound stops at the same moment this object's own sound starts.
		GameObject.Find ("randystart").GetComponent<AudioSource>().Stop();
		GetComponent<Image> ().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 69;
		GameObject.Find ("randy").GetComponent<Animator>().enabled = false;
		GameObject.Find ("randy").GetComponent<Rigidbody2D>().AddForce(Vector2.right * scopestrong);
		GameObject.Find ("randy").GetComponent<Rigidbody2D>().AddForce(Vector2.up * scopestrong);
		GameObject.Find ("randy").GetComponent<Rigidbody2D>().AddTorque(scopestrong * 7);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = scoopy;
		yield return new WaitForSeconds(0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(0.25f);
		audioo.clip = rekt;
		audioo.Play();
		yield return new WaitForSeconds(0.75f);
		Destroy(GameObject.Find("randy"));
		// Controls come back only once randy is destroyed, so the player cannot move during the
		// 1.25 s sequence.
		GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = true;
		GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = true;
		GameObject.Find ("Left").GetComponent<Image>().enabled = true;
		GameObject.Find ("Right").GetComponent<Image>().enabled = true;
		GameObject.Find ("Jump").GetComponent<Image>().enabled = true;
	}
	
}
