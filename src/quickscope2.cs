/*
 * Holds two components with the same timed knockout, each aimed at a different target: cv works on
 * "loomynarty" and quickscope2 on "loomynarty 1". Calling dod starts the coroutine. It hides this
 * button's image, adds 69 points, enables the "+69" FadeGui, stops the target's animation and
 * throws it with force and torque. It also swaps the player's sprite to scoopy for 0.25 s. Then,
 * 0.25 s later, it plays the rekt clip, and 0.75 s after that it destroys the target, 1.25 s after
 * the call. Hiding the image at the start makes the button usable once per appearance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cv : MonoBehaviour {

	public Sprite scoopy;
	public AudioClip rekt;
	public int scopestrong;
	public cv () {
		scopestrong = 200;
	}
	
	public virtual void dod () {
		StartCoroutine(quickscope());

	}

	public virtual IEnumerator quickscope() {
		AudioSource audioo = GetComponent<AudioSource> ();
		audioo.Play ();
		GetComponent<Image> ().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 69;
		// The animator is stopped before the forces are applied, so the thrown body is not moved
		// back by its animation.
		GameObject.Find ("loomynarty").GetComponent<Animator>().enabled = false;
		GameObject.Find ("loomynarty").GetComponent<Rigidbody2D>().AddForce(Vector2.right * scopestrong);
		GameObject.Find ("loomynarty").GetComponent<Rigidbody2D>().AddForce(Vector2.up * scopestrong);
		GameObject.Find ("loomynarty").GetComponent<Rigidbody2D>().AddTorque(scopestrong * 7);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		// The animator is disabled first, so it cannot overwrite the scoopy sprite at once;
		// turning it back on after 0.25 s restores the player's normal look.
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = scoopy;
		yield return new WaitForSeconds(0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(0.25f);
		audioo.clip = rekt;
		audioo.Play();
		yield return new WaitForSeconds(0.75f);
		Destroy(GameObject.Find("loomynarty"));


	}
	
}

/// <summary>
/// Runs the same steps as cv, aimed at "loomynarty 1", the object that quickappear2 sets falling.
/// </summary>
public class quickscope2 : MonoBehaviour {

	public Sprite scoopy;
	public AudioClip rekt;
	public int scopestrong;
	public quickscope2 () {
		scopestrong = 200;
	}
	
	public virtual void dod () {
		StartCoroutine(quickscope());

	}

	public virtual IEnumerator quickscope() {
		AudioSource audioo = GetComponent<AudioSource> ();
		audioo.Play ();
		GetComponent<Image> ().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 69;
		GameObject.Find ("loomynarty 1").GetComponent<Animator>().enabled = false;
		GameObject.Find ("loomynarty 1").GetComponent<Rigidbody2D>().AddForce(Vector2.right * scopestrong);
		GameObject.Find ("loomynarty 1").GetComponent<Rigidbody2D>().AddForce(Vector2.up * scopestrong);
		GameObject.Find ("loomynarty 1").GetComponent<Rigidbody2D>().AddTorque(scopestrong * 7);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = scoopy;
		yield return new WaitForSeconds(0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(0.25f);
		audioo.clip = rekt;
		audioo.Play();
		yield return new WaitForSeconds(0.75f);
		Destroy(GameObject.Find("loomynarty 1"));


	}
	
}
