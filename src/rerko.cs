/*
 * Any 2D trigger entry runs randy's randyfirstwar.rerko as a coroutine hosted by this component.
 */
using UnityEngine;

[System.Serializable]
public class rerko: MonoBehaviour
{
	public virtual void OnTriggerEnter2D (Collider2D col) {
		StartCoroutine (GameObject.Find ("randy").GetComponent<randyfirstwar> ().rerko());
	}
}
