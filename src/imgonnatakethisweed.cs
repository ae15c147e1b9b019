/*
 * Plays this object's sound on the first trigger contact and disables its box collider so it does
 * not fire again.
 */
using UnityEngine;

[System.Serializable]
public class imgonnatakethisweed : MonoBehaviour {
	public void OnTriggerEnter2D(Collider2D col)
	{
		GetComponent<BoxCollider2D> ().enabled = false;
		AudioSource audioo = GetComponent<AudioSource>();
		audioo.Play ();
	}
}
