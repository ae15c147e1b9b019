/*
 * Two seconds after Start, a coroutine destroys the active object named Fade.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class r :  MonoBehaviour
{
	public virtual void Start ()
	{
		StartCoroutine (this.destroyfade ());
	}

	public virtual IEnumerator destroyfade ()
	{
		yield return new WaitForSeconds (2);
		Destroy (GameObject.Find("Fade"));
	}
}
