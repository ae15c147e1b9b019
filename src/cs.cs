/*
 * Runs the finishing sequence against the object named "loomynartyboss" when dod is called: each
 * call plays this object's sound, adds 420 points to gameMaster, restarts the "+420" FadeGui and
 * takes one point of the boss's loomyboss health. When that health reaches exactly 0, the
 * coroutine slows time, knocks the boss away and frames the camera, then shows the "REKTT" sprite
 * and switches to the rekt clip. It then restores time and camera, hides and disables the
 * on-screen controls, and finally destroys the boss and enables lvl2cleared. Every object is
 * looked up by name on each use, so all of them must exist in the scene at that moment.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cs : MonoBehaviour {

	public Sprite scoopy;
	public AudioClip rekt;
	public int scopestrong;
	/// <summary>
	/// Gives scopestrong a default of 200, the force and torque base used in the finisher; a value
	/// saved on the component in the scene replaces it after construction.
	/// </summary>
	public cs () {
		scopestrong = 200;
	}
	
	public virtual void dod () {
		// Runs as a coroutine so the finisher can pause between steps while the game keeps
		// updating.
		StartCoroutine(quickscope());

	}

	public virtual IEnumerator quickscope() {
		AudioSource audioo = GetComponent<AudioSource> ();
		// Held in a local so the boss's music can be stopped later in the sequence.
		AudioSource audioo2 = GameObject.Find ("loomynartyboss").GetComponent<AudioSource> ();
		audioo.Play ();
		// Turning the FadeGui off and then on again makes Unity run its enable handling again,
		// even when it was already enabled from an earlier hit.
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = false;
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 420;
		GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health = GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health - 1;
		// Only an exact 0 starts the finisher; with a boss at 3 health, the third call runs it.
		if (GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health == 0) {
			GetComponent<Image> ().enabled = false;
			GameObject.Find ("loomynartyboss").GetComponent<Rigidbody2D>().AddForce(Vector2.right * scopestrong);
			GameObject.Find ("loomynartyboss").GetComponent<Rigidbody2D>().AddForce(Vector2.up * scopestrong);
			// With the default scopestrong, each push is 200 to the right and 200 up, and the spin
			// is 200 * 7 = 1400.
			GameObject.Find ("loomynartyboss").GetComponent<Rigidbody2D>().AddTorque(scopestrong * 7);
			// WaitForSeconds runs on scaled time, so at 0.3 the 0.25 s wait below lasts about 0.83
			// s of real time, and the 0.75 s wait lasts 2.5 s.
			Time.timeScale = 0.3f;
			GameObject.Find ("Main Camera").GetComponent<CameraFollow> ().enabled = false;
			Vector3 campos = GameObject.Find ("Main Camera").transform.position;
			campos.y = 0.93f;
			GameObject.Find ("Main Camera").transform.position = campos;
			GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = 6;
			GameObject.Find ("REKTT").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("REKTT").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds(0.25f);
			audioo2.Stop();
			audioo.clip = rekt;
			audioo.Play();
			yield return new WaitForSeconds(0.75f);

			Destroy(GameObject.Find("loomynarty"));
			GameObject.Find("Text").GetComponent<Text>().enabled = false;
			GameObject.Find("Text 1").GetComponent<Text>().enabled = false;
			// Normal speed comes back before the 3 s wait, so that wait lasts 3 real seconds.
			Time.timeScale = 1;
			GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = 5;
			GameObject.Find ("Main Camera").GetComponent<CameraFollow> ().enabled = true;
			GameObject.Find("loomynartyboss").GetComponent<loomyboss>().enabled = false;
			Destroy(GameObject.Find("collider"));
			GameObject.Find ("PointText").GetComponent<Text> ().enabled = false;
			GameObject.Find ("Doges").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Left").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Right").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Right").GetComponent<buttoncontrol> ().enabled = false;
			GameObject.Find ("Left").GetComponent<buttoncontrol2> ().enabled = false;
			// Setting spood to 0 as well as disabling the buttons means movement cannot carry on
			// from a value left over from play.
			GameObject.Find ("Left").GetComponent<buttoncontrol2> ().spood = 0;
			GameObject.Find ("Right").GetComponent<buttoncontrol> ().spood = 0;
			GameObject.Find ("Jump").GetComponent<Image> ().enabled = false;
			yield return new WaitForSeconds(3);
			GameObject.Find("REKTT").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("REKTT").GetComponent<Animator>().enabled = false;
			Destroy(GameObject.Find("loomynartyboss"));
			GameObject.Find("cleared").GetComponent<lvl2cleared>().enabled = true;
		}


	}
	
}
