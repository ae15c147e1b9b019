/*
 * Drives the intro screen: after 3.5 seconds it fades out and loads build index 1 unless
 * manualskip ran first. manualskip flashes the hitmarker with a sound for 0.1 seconds, blocks the
 * automatic path, and starts the same fade and load. load waits 1.5 seconds, swaps the black image
 * for the loading image, then loads after 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

[System.Serializable]
public class introscript : MonoBehaviour {
	public bool manualskipenabled = false;

	public IEnumerator Start()
	{
		yield return new WaitForSeconds (3.5f);
		// Checked after the wait, so a manual skip during the 3.5 seconds keeps a second load from
		// starting.
		if (!manualskipenabled)
			autoskip ();
	}
	public void autoskip()
	{
		GameObject.Find("WelvivanFadeOut").GetComponent<FadeOut>().enabled=true;	
		StartCoroutine_Auto (load ());
	}
	public void manualskip()
	{
		StartCoroutine_Auto (manualpeo ());
		manualskipenabled=true;
		GameObject.Find("WelvivanFadeOut").GetComponent<FadeOut>().enabled=true;	
		StartCoroutine_Auto (load ());
	}
	public IEnumerator load()
	{
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("black").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		GameObject.Find ("loading").GetComponent<UnityEngine.UI.Image> ().enabled = true;

		GameObject.Find("WelvivanFadeOut").GetComponent<FadeOut>().enabled=false;	
		GameObject.Find ("WelviVan").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel (1);
	}
	public IEnumerator manualpeo()
	{
		AudioSource audioo = GetComponent<AudioSource> ();
		GameObject.Find ("hitmarker").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		audioo.Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("hitmarker").GetComponent<UnityEngine.UI.Image> ().enabled = false;
	}
}
