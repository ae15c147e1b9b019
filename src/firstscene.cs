/*
 * When something enters this trigger, the Left and Right controls are frozen and hidden for 2
 * seconds and Snoop starts moving. Update moves Snoop and destroys both Snoop and this object once
 * Snoop passes x 150.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class firstscene : MonoBehaviour
{
	public bool ok;
	public int spood = 10;

	/// <summary>
	/// The collider is disabled before the wait so this runs once; ok stays true after the controls
	/// return, so Snoop keeps moving.
	/// </summary>
	public IEnumerator OnTriggerEnter2D(Collider2D col)
	{
		AudioSource audioo = GetComponent<AudioSource> ();
		audioo.Play ();
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		GameObject.Find ("Right").GetComponent<buttoncontrol>().enabled = false;
		GameObject.Find ("Left").GetComponent<buttoncontrol2>().enabled = false;
		GameObject.Find ("Left").GetComponent<buttoncontrol2>().spood = 0;
		GameObject.Find ("Right").GetComponent<buttoncontrol>().spood = 0;
		GetComponent<BoxCollider2D> ().enabled = false;
		ok = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Right").GetComponent<buttoncontrol>().enabled = true;
		GameObject.Find ("Left").GetComponent<buttoncontrol2>().enabled = true;
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().enabled = true;
	}
	public void Update()
	{
		AudioSource audioo = GetComponent<AudioSource>();

		if (ok)
			GameObject.Find ("Snoop").transform.Translate (-Vector3.left * Time.deltaTime * spood);

		if (GameObject.Find ("Snoop").transform.position.x > 150) {
			Destroy (GameObject.Find ("Snoop"));
			Destroy (gameObject);

			}
	}
}
