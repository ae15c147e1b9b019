/*
 * On any trigger entry, sets Snoop's attacking true and clears target1done, the reverse of
 * target1.
 */
using System;
using UnityEngine;

[Serializable]
public class target2 : MonoBehaviour
{
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		GameObject.Find("Snoop").GetComponent<snoopboss>().attacking = true;
		GameObject.Find("Snoop").GetComponent<snoopboss>().target1done = false;
	}
}
