/*
 * The first trigger entry gives "loomynarty 1" a gravity scale of 2, shows the "Quickscope 1"
 * image, then destroys this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class quickappear2 : MonoBehaviour {

	public virtual void OnTriggerEnter2D (Collider2D col) {
		GameObject.Find ("loomynarty 1").GetComponent<Rigidbody2D>().gravityScale = 2;
		GameObject.Find ("Quickscope 1").GetComponent<Image> ().enabled = true;
		Destroy (gameObject);
	}
	
}
