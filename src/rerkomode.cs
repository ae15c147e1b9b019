/*
 * Any 2D trigger entry runs randy's randymode.rerko as a coroutine hosted by this component.
 */
using UnityEngine;

[System.Serializable]
public class rerkomode: MonoBehaviour
{
	public virtual void OnTriggerEnter2D (Collider2D col) {
		StartCoroutine (GameObject.Find ("randy").GetComponent<randymode> ().rerko());
	}
}
