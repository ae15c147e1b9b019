/*
 * Each frame, ties a barrier and an optional health bar to the loomyboss health of
 * "loomynartyboss", and removes itself once that health is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class protect : MonoBehaviour {

	public bool healthbar;
	
	// Update is called once per frame
	public virtual void Update () {
	// At 1 health, the box collider on "collider" is turned off.
	if (GameObject.Find("loomynartyboss").GetComponent<loomyboss>().health == 1){
			GameObject.Find ("collider").GetComponent<BoxCollider2D> ().enabled = false;
		}
		if (healthbar) {
			GameObject.Find ("healthbar").GetComponent<Image> ().enabled = true;
			Vector3 scale = GameObject.Find ("healthbar").transform.localScale;
			// Scales the bar by health divided by 10, so a health of 10 gives full width 1.
			scale.x = GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health / 10;
			GameObject.Find ("healthbar").transform.localScale = scale;
		}
		if (GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health == 0) {
			Destroy (gameObject);
		}
	}
}
