/*
 * Plays the attached AudioSource once, ten seconds after Start, through a coroutine.
 */
using System.Collections;
using UnityEngine;

public class delaysong :  MonoBehaviour
{
	public virtual void Start ()
	{
		StartCoroutine (this.delayplay ());
	}

	public virtual IEnumerator delayplay ()
	{
		yield return new WaitForSeconds (10);
		AudioSource audioo = GetComponent<AudioSource>();
		audioo.Play ();
	}
}
