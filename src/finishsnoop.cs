/*
 * Plays a scripted ending sequence started through dod, then loads build index 1. finish unpauses
 * audio, starts the cena clip and animation, hides the player, touch controls and Snoop, fixes the
 * camera in place, and runs the spookyanim and snoopanim animations. It then sets off five
 * explosion objects 0.2 seconds apart, covers the screen with the black image, and animates three
 * text objects before a 9 second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class finishsnoop : MonoBehaviour
{
	public void dod()=>StartCoroutine_Auto (finish ());
	public IEnumerator finish()
	{
		// All six sources are looked up before anything changes; destroying cena further down also
		// removes its AudioSource, which ends the cena clip at that point.
		AudioSource audioo1 = GameObject.Find("explosion").GetComponent<AudioSource> ();
		AudioSource audioo2 = GameObject.Find("cena").GetComponent<AudioSource>();
		AudioSource audioo3 = GameObject.Find("explosion1").GetComponent<AudioSource> ();
		AudioSource audioo4 = GameObject.Find("explosion2").GetComponent<AudioSource> ();
		AudioSource audioo5 = GameObject.Find("explosion3").GetComponent<AudioSource> ();
		AudioSource audioo6 = GameObject.Find("explosion4").GetComponent<AudioSource> ();
		GetComponent<UnityEngine.UI.Image> ().enabled = false;
		GetComponent<Animator> ().enabled = false;

		// Clearing the global listener pause lets the clips below play even if audio was paused
		// when this began.
		AudioListener.pause = false;
			audioo2.Play();
		GameObject.Find("sound4").GetComponent<AudioSource>().Stop();
		GameObject.Find("effect").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("cena").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find ("cena").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Jump").GetComponent<UnityEngine.UI.Image> ().enabled= false;
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().enabled= false;
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().enabled= false;
		GameObject.Find ("Snoop").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.45f);
		GameObject.Find("effect").GetComponent<AudioSource>().Play();
		// CameraFollow is disabled before the camera is placed, so that component's updates no
		// longer run on the camera.
		GameObject.Find ("Main Camera").GetComponent<CameraFollow> ().enabled = false;
		// Each axis is changed on a copy of position and written back, leaving the camera at x
		// -0.6, y 0.8 with its z unchanged.
		Vector3 campos = GameObject.Find ("Main Camera").transform.position;
		campos.x = -.6f;
		GameObject.Find ("Main Camera").transform.position = campos;
		campos = GameObject.Find ("Main Camera").transform.position;
		campos.y = .8f;
		GameObject.Find ("Main Camera").transform.position = campos;
		GameObject.Find ("spookyanim").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("snoopanim").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("spookyanim").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("snoopanim").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		Destroy (GameObject.Find ("cena"));
		GameObject.Find("sound4").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2.5f);
		// Each explosion follows one pattern: enable its Animator and SpriteRenderer, play the
		// source cached at the top, then wait 0.2 seconds.
		GameObject.Find("explosion").GetComponent<Animator> ().enabled = true;
		GameObject.Find("explosion").GetComponent<SpriteRenderer> ().enabled = true;
		audioo1.Play ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("explosion1").GetComponent<Animator> ().enabled = true;
		GameObject.Find("explosion1").GetComponent<SpriteRenderer> ().enabled = true;
		audioo3.Play ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("explosion2").GetComponent<Animator> ().enabled = true;
		GameObject.Find("explosion2").GetComponent<SpriteRenderer> ().enabled = true;
		audioo4.Play ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("explosion3").GetComponent<Animator> ().enabled = true;
		GameObject.Find("explosion3").GetComponent<SpriteRenderer> ().enabled = true;
		audioo5.Play ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("explosion4").GetComponent<Animator> ().enabled = true;
		GameObject.Find("explosion4").GetComponent<SpriteRenderer> ().enabled = true;
		audioo6.Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("black").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		yield return new WaitForSeconds (3f);
		GameObject.Find ("tetet").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Text 6").GetComponent<UnityEngine.UI.Text> ().enabled = true;
		GameObject.Find ("Text 7").GetComponent<UnityEngine.UI.Text> ().enabled = true;
		GameObject.Find ("Text 8").GetComponent<UnityEngine.UI.Text> ().enabled = true;
		GameObject.Find ("Text 6").GetComponent<Animator>().enabled = true;
		GameObject.Find ("Text 7").GetComponent<Animator>().enabled = true;
		GameObject.Find ("Text 8").GetComponent<Animator>().enabled = true;

		yield return new WaitForSeconds (9f);

		// Unlike the other finishing sequences, this loads build index 1 instead of the current
		// index plus 1 and saves neither Lev nor swagpoints.
		Application.LoadLevel(1);
	}
}
