/*
 * Rewards a quickscope in the first boss fight. dod starts a coroutine that stops randy's RKO and
 * sound, takes one from his randyfirstwar health and adds 69 points. Randy then gets gravity plus
 * right, up and spin force scaled by scopestrong. The player's animator is paused for a quarter
 * second to show the scoopy sprite, and this button's image is hidden.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class scopebossrandy: MonoBehaviour
{
	public Sprite scoopy;
	public bool saved;
	public int scopestrong;
	
	public scopebossrandy ()
	{
		// 200 gives forces of 200 to the right and 200 up, and a torque of 1000.
		scopestrong = 200;
	}
	
	public virtual void dod ()
	{
		StartCoroutine ("quickscope");
	}
	
	public virtual IEnumerator quickscope ()
	{
		GameObject.Find ("randy").GetComponent<randyfirstwar>().rkoing = false;
		saved = true;
		GameObject.Find ("randy").GetComponent<AudioSource>().Stop();
		var audioo = GetComponent<AudioSource> ();
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().gravityScale = 1;
		GameObject.Find ("randy").GetComponent<randyfirstwar> ().health = GameObject.Find ("randy").GetComponent<randyfirstwar> ().health - 1;
		audioo.Play ();
		GetComponent<Image>().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points = GameObject.Find ("GameMaster").GetComponent<gameMaster> ().points + 69;
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().AddForce (Vector2.right * scopestrong );
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().AddForce (Vector2.up * scopestrong  );
		GameObject.Find ("randy").GetComponent<Rigidbody2D> ().AddTorque (scopestrong * 5 );
		// The animator is turned off before the sprite is set so it cannot replace the scoopy
		// sprite; it is turned back on after 0.25 s.
		GameObject.Find ("Spooky player").GetComponent<Animator>().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer>().sprite = scoopy;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = false;
		GameObject.Find ("+69").GetComponent<FadeGui> ().enabled = true;
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("Spooky player").GetComponent<Animator>().enabled = true;
	}
}
