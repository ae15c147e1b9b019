/*
 * Any trigger contact disables this box collider, then calls Die on Spooky player.
 */
using UnityEngine;

public class dieiftouched :  MonoBehaviour
{
	public virtual void OnTriggerEnter2D (Collider2D col)
	{
		GetComponent<BoxCollider2D> ().enabled = false;

		GameObject.Find ("Spooky player").GetComponent<Player> ().Die ();    
	}
}
