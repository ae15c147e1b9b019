/*
 * Switches the menu from the play choices to the endless-mode choices when play is called. It
 * plays this object's sound, shows the randymode, loomymode and backfromendless buttons, hides
 * backfromplay, endless and story, and shows the rkounlock and loomyunlock texts.
 */
using UnityEngine;

[System.Serializable]
public class endlessmode : MonoBehaviour
{
	public void play()
	{
		AudioSource audioo = GetComponent<AudioSource>();
		audioo.Play ();
		// Each button has its Image and its Button component set together, so what is visible and
		// what takes clicks stay in step.
		GameObject.Find("randymode").GetComponent<UnityEngine.UI.Image>().enabled=true;
		GameObject.Find("loomymode").GetComponent<UnityEngine.UI.Button>().enabled=true;
		GameObject.Find("loomymode").GetComponent<UnityEngine.UI.Image>().enabled=true;
		GameObject.Find("randymode").GetComponent<UnityEngine.UI.Button>().enabled=true;
		GameObject.Find("backfromplay").GetComponent<UnityEngine.UI.Image>().enabled=false;
		GameObject.Find("backfromplay").GetComponent<UnityEngine.UI.Button>().enabled=false;
		GameObject.Find("endless").GetComponent<UnityEngine.UI.Image>().enabled=false;
		GameObject.Find("endless").GetComponent<UnityEngine.UI.Button>().enabled=false;
		GameObject.Find("story").GetComponent<UnityEngine.UI.Image>().enabled=false;
		GameObject.Find("story").GetComponent<UnityEngine.UI.Button>().enabled=false;
		GameObject.Find ("backfromendless").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find ("backfromendless").GetComponent<UnityEngine.UI.Button> ().enabled = true;

		GameObject.Find ("rkounlock").GetComponent<UnityEngine.UI.Text>().enabled = true;
		GameObject.Find ("loomyunlock").GetComponent<UnityEngine.UI.Text>().enabled = true;
	}
}
