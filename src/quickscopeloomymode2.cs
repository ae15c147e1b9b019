using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

//OH NO! HE HAS A TWIN SISTER!
//THE TWO TWIN SNIPERS ARE EVIL!!!
//THE LOOMY X2 BOSS!!!
public class quickscopeloomymode2 : MonoBehaviour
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
		GameObject.Find ("Spooky player").transform.localScale = new Vector3 (-1, 1, 1);
		//audio source on the boss
		AudioSource audioo2 = GameObject.Find ("loomynartyboss1").GetComponent<AudioSource>();
		// Plays whatever clip is currently assigned; a kill sets it to rekt and then back to
		// snipershot.
		audioo.Play ();
		//fade the screen!
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = false;
		// Toggling the fade off and on restarts it for every hit.
		GameObject.Find ("+420").GetComponent<FadeGui> ().enabled = true;

		//remove hp
		GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode> ().health = GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode> ().health - 1;

		// check if health is now 0
		if (GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode> ().health == 0) {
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
			GameObject.Find ("loomynartyboss1").GetComponent<Rigidbody2D> ().AddForce (-Vector2.right * scopestrong);
			// This twin is pushed left and up, with negative torque, so it spins the opposite way
			// to the first boss.
			GameObject.Find ("loomynartyboss1").GetComponent<Rigidbody2D> ().AddForce (Vector2.up * scopestrong);
			//add torque to spin
			GameObject.Find ("loomynartyboss1").GetComponent<Rigidbody2D> ().AddTorque (-scopestrong * 7);
			//make it a bit more dramatic. you get it right
			Time.timeScale = 0.3f;
			//enable the rekt effect
			GameObject.Find ("REKTT").GetComponent<SpriteRenderer> ().enabled = true;
			//enable the animator stuff
			GameObject.Find ("REKTT").GetComponent<Animator>().enabled = true;
			//loomynartyboss makes another scream, he only does it when he gets quickscoped
			yield return new WaitForSeconds (0.25f);
			// Because time scale is 0.3 here, this stop lands about 0.83 real seconds after the
			// kill.
			audioo2.Stop ();
			//the rekt audio plays
			audioo.clip = rekt;
			audioo.Play ();
			// About 2.5 real seconds of slow motion before the time scale is restored.
			yield return new WaitForSeconds (0.75f);
			//timescale  starts again
			Time.timeScale = 1f;
			//enable camera follow
			GameObject.Find ("Main Camera").GetComponent <Camera> ().orthographicSize = 5;
			GameObject.Find ("Main Camera").GetComponent <CameraFollow> ().enabled = true;
			//loomynartyboss is ded
			GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode>().enabled = false;
			//have the arrow gone forever
			GameObject.Find ("collider1").GetComponent<BoxCollider2D> ().enabled = false;
			// The twin and its collider1 stay disabled for these 3 seconds, so no hit can land
			// until the reset below.
			yield return new WaitForSeconds(3);
			//disable the rekt effects
			GameObject.Find ("REKTT").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("REKTT").GetComponent<Animator>().enabled = false;




			//revive and reposition
			GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode> ().health = 70; //new health 

			//TWIN
			//reposition x axis
			Vector3 pos = GameObject.Find ("loomynartyboss1").transform.position;
			// Respawns at x 90.22, a different spot from the first boss's 144, so the two do not
			// overlap.
			pos.x = 90.22f;
			GameObject.Find ("loomynartyboss1").transform.position = pos;
			//reposition y axis
			Vector3 pos2 = GameObject.Find ("loomynartyboss1").transform.position;
			pos2.y = -0.9f;
			GameObject.Find ("loomynartyboss1").transform.position = pos2;
			//enable scope to be shown
			GetComponent <UnityEngine.UI.Image> ().enabled = true;
			//reset the rotation of the loomynartyboss (94-round stuff)
			Quaternion rot = GameObject.Find ("loomynartyboss1").transform.rotation;
			// Only the x, y and z components are zeroed and w is kept, so the stored rotation has
			// to be normalized when it is assigned.
			rot.x = 0;
			GameObject.Find ("loomynartyboss1").transform.rotation = rot;
			//puts the snipernarty at rotpos
			Quaternion rot2 = GameObject.Find ("loomynartyboss1").transform.rotation;
			rot2.y = 0;
			GameObject.Find ("loomynartyboss1").transform.rotation = rot2;
			Quaternion rot3 = GameObject.Find ("loomynartyboss1").transform.rotation;
			rot3.z = 0;
			GameObject.Find ("loomynartyboss1").transform.rotation = rot3;
			GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode> ().enabled = true;
			//make the shot sound to be different
			audioo.clip = snipershot;
			// Uses healthbar2 so only the twin's bar comes back, not the first boss's.
			GameObject.Find ("protect").GetComponent<protectmode> ().healthbar2 = true;
	

			// Re-enabled last, after the reset, so hits only count on the repositioned twin.
			GameObject.Find ("collider1").GetComponent<BoxCollider2D> ().enabled = true;
			audioo2.Play();
		}
	}
}
