/*
 * When anything enters this trigger, it shows the "Quickscope" image and destroys its own object,
 * so it fires once.
 */
using UnityEngine;
using UnityEngine.UI;

public class quickappear : MonoBehaviour {

	public virtual void OnTriggerEnter2D (Collider2D col) {
		GameObject.Find ("Quickscope").GetComponent<Image> ().enabled = true;
		Destroy (gameObject);
	}
	
}
