/*
 * When any collider enters, takes one from the player's curHealth and ends Snoop's attack by
 * setting target1done and clearing attacking.
 */
using System;
using UnityEngine;

[Serializable]
public class target1 : MonoBehaviour
{
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		GameObject.Find("Spooky player").GetComponent<Player>().curHealth--;
		GameObject.Find("Snoop").GetComponent<snoopboss>().target1done = true;
		GameObject.Find("Snoop").GetComponent<snoopboss>().attacking = false;
	}
}
