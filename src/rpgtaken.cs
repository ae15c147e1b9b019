/*
 * The same one-shot pickup using flag si: a trigger sets it, plays the sound, and hides and
 * disables the pickup.
 */
using UnityEngine;

[System.Serializable]
public class rpgtaken: MonoBehaviour
{
	public bool si;
	
	public virtual void OnTriggerEnter2D (Collider2D col)
	{       
		var audioo = GetComponent<AudioSource> ();
		si = true;
		audioo.Play ();
		GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
	}
	
	
}
