/*
 * Runs a cutscene when something enters this object's 2D trigger: it takes away the player's
 * controls and HUD, cuts the camera between a wide shot and a close-up with a hit sound on each
 * cut, then starts the boss fight. Partway through, the coroutine sets dealwithitreached to false,
 * and from then on Update moves the "dealwithit" object downward each frame until the coroutine
 * destroys it. Every scene object is looked up by name with GameObject.Find, so renaming one in
 * the scene makes the sequence throw a NullReferenceException at that step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loomyscene : MonoBehaviour { //loomy scene

	/// <summary>
	/// Distance moved per Update call, not scaled by deltaTime, so the fall speed depends on frame
	/// rate: at 1 and 60 fps the sprite drops about 60 units per second.
	/// </summary>
	public float dealspeed = 1; //dealspeed! 
	/// <summary>
	/// While true, Update leaves the sprite alone; the cutscene clears it after the third camera
	/// cut.
	/// </summary>
	public bool dealwithitreached = true; //deal with it not reached
	public Sprite scoopydeal; //deal with it now
	public Sprite normal; //normal sprite
	public AudioClip preparetogetrekt; //prepare to get rekt sound
	/// <summary>
	/// Unity runs an IEnumerator trigger handler as a coroutine, so each yield pauses the sequence
	/// across frames. The col argument is never read, so any collider entering starts it, and
	/// disabling this object's BoxCollider2D first keeps a later contact from starting a second
	/// copy if that collider is the trigger.
	/// </summary>
	IEnumerator OnTriggerEnter2D(Collider2D col)
	{
		//disable collider
		GetComponent<BoxCollider2D> ().enabled = false;
		//hide highscore text
		GameObject.Find ("Hitmarker").SetActive (false);
		//hide +1
		GameObject.Find ("PointText").GetComponent <UnityEngine.UI.Text> ().enabled = false;
		//hide loomynarty to tells for loomynarty s
		GameObject.Find ("Doges").GetComponent <UnityEngine.UI.Image> ().enabled = false;
		//hide control stuff
		GameObject.Find ("Left").GetComponent <buttoncontrol2> ().spood = 0;
		GameObject.Find ("Right").GetComponent <buttoncontrol> ().spood = 0;
		GameObject.Find ("Left").GetComponent <buttoncontrol2> ().enabled = false;
		GameObject.Find ("Right").GetComponent <buttoncontrol> ().enabled = false;
		GameObject.Find ("Jump").GetComponent <jumpbutton> ().enabled = false;
		GameObject.Find ("Left").GetComponent <UnityEngine.UI.Image> ().enabled = false;
		GameObject.Find ("Right").GetComponent <UnityEngine.UI.Image> ().enabled = false;
		GameObject.Find ("Jump").GetComponent <UnityEngine.UI.Image> ().enabled = false;
		//disable player animation
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		//player sprite to be normal
		GameObject.Find ("Spooky player").GetComponent <SpriteRenderer> ().sprite = normal;
		//audio sources
		AudioSource audioo = GameObject.Find ("Main Camera").GetComponent<AudioSource> ();
		// The Main Camera source is stopped as background music, hitto plays on every cut,
		// loomyaudio plays during the cutscene, and the loomynartyboss source plays once the fight
		// starts.
		AudioSource audioo2 = GameObject.Find ("loomynartyboss").GetComponent<AudioSource> ();
		AudioSource audioo3 = GameObject.Find ("hitto").GetComponent<AudioSource> ();
		AudioSource audioo4 = GameObject.Find ("loomyaudio").GetComponent<AudioSource> ();
		//disable camera follow
		GameObject.Find ("Main Camera").GetComponent <CameraFollow> ().enabled = false;
		//move the player behind the deal with it thing
		Vector3 pos = GameObject.Find ("Spooky player").transform.position;
		// The player's x is set to 119.2, the same x the close-up framing uses, so that shot
		// centres on the player.
		pos.x = 119.2f;
		GameObject.Find ("Spooky player").transform.position = pos;
		// With CameraFollow off, the camera stays at this wide framing: y -0.3, orthographic size
		// 4.75, x 136.
		Vector3 pos2 = GameObject.Find ("Main Camera").transform.position;
		pos2.y = -0.3f;
		GameObject.Find ("Main Camera").transform.position = pos2;
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize =  4.75f;
		Vector3 pos3 = GameObject.Find ("Main Camera").transform.position;
		pos3.x = 136;
		GameObject.Find ("Main Camera").transform.position = pos3;
		//play the sound
		audioo3.Play ();
		//stop and play some other
		audioo.Stop();
		audioo4.Play ();

		// WaitForSeconds counts scaled time, so a Time.timeScale change elsewhere during the
		// cutscene stretches every wait.
		yield return new WaitForSeconds (1.5f);

	

		//move camera
		Vector3 pos4 = GameObject.Find ("Main Camera").transform.position;
		// The close-up framing is x 119.2, y -0.97 and size 3; a smaller orthographic size zooms
		// in.
		pos4.x = 119.2f;
		GameObject.Find ("Main Camera").transform.position = pos4;
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize =  3;
		Vector3 pos5 = GameObject.Find ("Main Camera").transform.position;
		pos5.y = -0.97f;
		GameObject.Find ("Main Camera").transform.position = pos5;

		//sound
		audioo3.Play ();




		yield return new WaitForSeconds (2f);
		//reset back poses
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize =  4.75f;
		// This restores the wide framing (x 136, y -0.3, size 4.75) for 1.5 seconds.
		Vector3 pos6 = GameObject.Find ("Main Camera").transform.position;
		pos6.x = 136;
		GameObject.Find ("Main Camera").transform.position = pos6;
		Vector3 pos7 = GameObject.Find ("Main Camera").transform.position;
		pos7.y = -0.3f;
		GameObject.Find ("Main Camera").transform.position = pos7;
		//sound again
		audioo3.Play ();



		yield return new WaitForSeconds (1.5f);
		//camera repos
		Vector3 pos8 = GameObject.Find ("Main Camera").transform.position;
		pos8.x = 119.2f;
		GameObject.Find ("Main Camera").transform.position = pos8;
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize =  3;
		Vector3 pos9 = GameObject.Find ("Main Camera").transform.position;
		pos9.y = -0.97f;
		GameObject.Find ("Main Camera").transform.position = pos9;





		// From this point Update moves the sprite down through the 4-second close-up that follows,
		// about 240 units at dealspeed 1 and 60 fps.
		dealwithitreached = false;





		//play sound again
		audioo3.Play ();

		yield return new WaitForSeconds (4);
		//reset camera pos
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize =  4.75f;
		Vector3 pos10 = GameObject.Find ("Main Camera").transform.position;
		pos10.x = 136;
		GameObject.Find ("Main Camera").transform.position = pos10;
		Vector3 pos11 = GameObject.Find ("Main Camera").transform.position;
		pos11.y = -0.3f;
		GameObject.Find ("Main Camera").transform.position = pos11; 
		// Once the object is gone, Find returns null, and the null check in Update keeps the
		// still-false flag from causing an error.
		Destroy (GameObject.Find ("dealwithit")); //the sprite is not needed anymore
		audioo3.Play ();



		yield return new WaitForSeconds (1);
		GameObject.Find ("Spooky player").GetComponent <SpriteRenderer> ().sprite = scoopydeal; //change to deal sprite
		//reposition the camera
		Vector3 pos12 = GameObject.Find ("Main Camera").transform.position;
		// The final tight shot on the new sprite is y -2 (the -1.85 is overwritten a few steps
		// later), x 119.2 and size 2.
		pos12.y = -1.85f;
		GameObject.Find ("Main Camera").transform.position = pos12;
		Vector3 pos13 = GameObject.Find ("Main Camera").transform.position;
		pos13.x = 119.2f;
		GameObject.Find ("Main Camera").transform.position = pos13;
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize =  2;
		//move camera
		Vector3 pos14 = GameObject.Find ("Main Camera").transform.position;
		pos14.y = -2;
		GameObject.Find ("Main Camera").transform.position = pos14;
		//dont play ANY background music
		audioo.Stop ();
		// Turning off loop and swapping in preparetogetrekt makes the music source play that clip
		// once as an effect after the 1-second wait.
		audioo.loop = false;
		//don't play background music of this scene
		audioo4.Stop();

		//play as a sound effect
		audioo.clip = preparetogetrekt;

		yield return new WaitForSeconds (1);
		audioo.Play();


		yield return new WaitForSeconds (1.5f);

		//play loomynartybossfight 
		audioo2.Play ();
		//enable camera and main game stuff
		GameObject.Find ("Main Camera").GetComponent <CameraFollow> ().enabled = true;
		// The size is 5 here, not the 4.75 used in the cutscene, so the fight starts with a wider
		// view.
		GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize = 5;


		GameObject.Find ("loomynartyboss").GetComponent <loomyboss> ().enabled = true;
		GameObject.Find ("Left").GetComponent <buttoncontrol2> ().enabled = true;
		GameObject.Find ("Right").GetComponent <buttoncontrol> ().enabled = true;
		GameObject.Find ("Jump").GetComponent <jumpbutton> ().enabled = true;
		GameObject.Find ("Left").GetComponent <UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find ("Right").GetComponent <UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find ("Jump").GetComponent <UnityEngine.UI.Image> ().enabled = true;

		//enable loomynarty instakill
		GameObject.Find ("Quickscopeboss").GetComponent <UnityEngine.UI.Image> ().enabled = true;
		// The controls and images switched off at the start are switched back on above, and here
		// the boss fight state is turned on.
		GameObject.Find ("Spooky player").GetComponent <Player> ().loomyboss = true;
		//enable health bar
		GameObject.Find ("protect").GetComponent <protect> ().healthbar = true;
		GameObject.Find ("Line").GetComponent <BoxCollider2D> ().enabled = true;
		//keep +1 hidden
		GameObject.Find ("PointText").GetComponent <UnityEngine.UI.Text> ().enabled = false;
		GameObject.Find ("Doges").GetComponent <UnityEngine.UI.Image> ().enabled = false;
		//enable textsss
		GameObject.Find ("Text").GetComponent <UnityEngine.UI.Text> ().enabled = true;
		GameObject.Find ("Text 1").GetComponent <UnityEngine.UI.Text> ().enabled = true;
	}
	/// <summary>
	/// Each frame while the flag is false, the object is found by name again and moved along its
	/// local -up axis.
	/// </summary>
	void Update()

	{
		//move the deal with it
		if (!dealwithitreached) {
			GameObject dealwithit = GameObject.Find ("dealwithit");
			if (dealwithit != null)
				dealwithit.transform.Translate (-Vector3.up * dealspeed);
		}
	}
}
