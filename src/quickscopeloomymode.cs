using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

//OH NO! HE HAS A TWIN SISTER!
//THE TWO TWIN SNIPERS ARE EVIL!!!
//THE LOOMY X2 BOSS!!!
public class quickscopeloomymode : MonoBehaviour
{
	public Sprite scoopy; //the loomy nartyboss sprite
	public AudioClip rekt; //the rekt sound
	public AudioClip snipershot; //the snipershot sound
	public bool revived = false; //what is revived. loomynartyboss
	public int highscore; //the score
	public int scopestrong = 200; //"strong scope"

	public void dod() //go to the quickscope method
	{
		//start a thing
		StartCoroutine (this.quickscope ());
			
	}
	//if he is quickscoped
	public IEnumerator quickscope ()
	{
		//the own audio source
		AudioSource audioo = GetComponent<AudioSource> ();
		//loomynarty
		GameObject.Find ("Spooky player").transform.localScale = new Vector3 (1, 1, 1);
		//audio source on the boss
		AudioSource audioo2 = GameObject.Find ("loomynartyboss").GetComponent<AudioSource>();
		// Plays the clip already on the source, which is the sniper shot for every hit after the
		// first kill; a kill swaps it to the rekt sound and back.
		audioo.Play ();
		//fade the screen!
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = false;
		// Disabling then re-enabling the fade restarts it, so each hit replays the flash even
		// while the previous one is still running.
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = true;

		//remove hp
		GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health = GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health - 1;

		// check if health is now 0
		if (GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health == 0) {
			//get the loomyrektted variable (how many loomys are dead)
			GameObject.Find ("loomiesloomied").GetComponent <loomiesrekt> ().lo = GameObject.Find ("loomiesloomied").GetComponent <loomiesrekt> ().lo + 1;
			//the highscore
			highscore = PlayerPrefs.GetInt ("highscoreloomy", 0);
			//if loomyrektted is higher than highscore
			if (GameObject.Find ("loomiesloomied").GetComponent <loomiesrekt> ().lo >= highscore) {
				//the highscore equals loomyrektted
				highscore = GameObject.Find ("loomiesloomied").GetComponent <loomiesrekt> ().lo;
				//set the score
				PlayerPrefs.SetInt ("highscoreloomy", highscore);
			}
			//don't show the scope sprite
			GetComponent <UnityEngine.UI.Image> ().enabled = false;
			//make the loomynartyboss fall off into space!
			GameObject.Find ("loomynartyboss").GetComponent<Rigidbody2D> ().AddForce (Vector2.right * scopestrong);
			// Two separate pushes, right and up by scopestrong each, so with the default 200 the
			// boss gets a combined diagonal shove of about 283.
			GameObject.Find ("loomynartyboss").GetComponent<Rigidbody2D> ().AddForce (Vector2.up * scopestrong);
			//add torque to spin
			GameObject.Find ("loomynartyboss").GetComponent<Rigidbody2D> ().AddTorque (scopestrong * 7);
			//make it a bit more dramatic. you get it right
			Time.timeScale = 0.3f;
			//enable the rekt effect
			GameObject.Find ("REKTT").GetComponent<SpriteRenderer> ().enabled = true;
			//enable the animator stuff
			GameObject.Find ("REKTT").GetComponent<Animator>().enabled = true;
			//loomynartyboss makes another scream, he only does it when he gets quickscoped
			yield return new WaitForSeconds (0.25f);
			// This wait runs at the 0.3 time scale, so the boss's scream is cut after roughly 0.83
			// real seconds.
			audioo2.Stop ();
			//the rekt audio plays
			audioo.clip = rekt;
			audioo.Play ();
			// Also scaled by 0.3, so the slow motion lasts about 2.5 real seconds before normal
			// speed returns.
			yield return new WaitForSeconds (0.75f);
			//timescale  starts again
			Time.timeScale = 1f;
			//enable camera follow
			GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize = 5;
			GameObject.Find ("Main Camera").GetComponent <CameraFollow> ().enabled = true;
			//loomynartyboss is ded
			GameObject.Find ("loomynartyboss").GetComponent<loomyboss>().enabled = false;
			//have the arrow gone forever
			GameObject.Find ("collider").GetComponent<BoxCollider2D> ().enabled = false;
			// The boss and its hit collider stay disabled during this pause, so no hit can lower
			// health while it is down.
			yield return new WaitForSeconds(3);
			//disable the rekt effects
			GameObject.Find ("REKTT").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("REKTT").GetComponent<Animator>().enabled = false;




			//revive and reposition
			GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health = 70; //new health 

			//TWIN
			//reposition x axis
			Vector3 pos = GameObject.Find ("loomynartyboss").transform.position;
			// Health is reset to 70 before the move, so after a revive it takes exactly 70 hits to
			// reach zero again.
			pos.x = 144;
			GameObject.Find ("loomynartyboss").transform.position = pos;
			//reposition y axis
			Vector3 pos2 = GameObject.Find ("loomynartyboss").transform.position;
			pos2.y = -0.9f;
			GameObject.Find ("loomynartyboss").transform.position = pos2;
			//enable scope to be shown
			GetComponent <UnityEngine.UI.Image> ().enabled = true;
			//reset the rotation of the loomynartyboss (94-round stuff)
			Quaternion rot = GameObject.Find ("loomynartyboss").transform.rotation;
			// Zeroing the quaternion components one by one leaves w as it was, so the result is an
			// unnormalized quaternion that Unity normalizes when it is assigned.
			rot.x = 0;
			GameObject.Find ("loomynartyboss").transform.rotation = rot;
			//puts the snipernarty at rotpos
			Quaternion rot2 = GameObject.Find ("loomynartyboss").transform.rotation;
			rot2.y = 0;
			GameObject.Find ("loomynartyboss").transform.rotation = rot2;
			Quaternion rot3 = GameObject.Find ("loomynartyboss").transform.rotation;
			rot3.z = 0;
			GameObject.Find ("loomynartyboss").transform.rotation = rot3;
			GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().enabled = true;
			//make the shot sound to be different
			audioo.clip = snipershot;

			// Shows the first boss's health bar again after the revive.
			GameObject.Find ("protect").GetComponent<protectmode> ().healthbar = true;
	

			// Turned back on only after the boss is moved and reset, so a hit cannot register
			// while it is still flying off.
			GameObject.Find ("collider").GetComponent<BoxCollider2D> ().enabled = true;
			audioo2.Play();
		}
	}
	void  Update()
	{
		//if the player dies then hide scope sprites
		if (GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth <= 0) {
			// Runs every frame while the player is dead and hides both scope images, including the
			// twin's, regardless of which script owns them.
			GameObject.Find ("Quickscopeboss").GetComponent <UnityEngine.UI.Image> ().enabled = false;
			GameObject.Find ("Quickscopeboss1").GetComponent <UnityEngine.UI.Image> ().enabled = false;
		}






	}
}
