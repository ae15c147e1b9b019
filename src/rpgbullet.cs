/*
 * One-shot pickup: any trigger entry sets rpgtaken, plays its sound and disables its own collider
 * and sprite.
 */
using UnityEngine;

[System.Serializable]
public class rpgbullet: MonoBehaviour
{
	public bool rpgtaken;
	public virtual void OnTriggerEnter2D (Collider2D col)
	{       
		var audioo = GetComponent<AudioSource> ();

		this.rpgtaken = true;
		audioo.Play ();
		GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
	}
	
	
}
