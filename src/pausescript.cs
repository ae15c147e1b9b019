/*
 * Pauses the game from a UI button. It sets Time.timeScale to 0, hides the point text, the
 * movement controls and the Quickscope image, and shows the pause menu images.
 */
using UnityEngine;
using UnityEngine.UI;

public class pausescript : MonoBehaviour {

public bool ispaused;

public void pause ()
{
// ispaused is set just before the check, so the branch always runs. Nothing here clears ispaused
// or restores timeScale.
ispaused = true;
if(ispaused == true)
		{
		Time.timeScale = 0;
		// pausebg is hidden here but shown again at the end of the block, so it ends up visible.
		GameObject.Find("pausebg").GetComponent<Image>().enabled = false;
		GameObject.Find("PointText").GetComponent<Text>().enabled = false;
		GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = false;
		GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = false;
		GameObject.Find("Jump").GetComponent<jumpbutton>().enabled = false;
		GameObject.Find("Left").GetComponent<Image>().enabled = false;
		GameObject.Find("Right").GetComponent<Image>().enabled = false;
		GameObject.Find("Jump").GetComponent<Image>().enabled = false;
		// Each Find needs its named object to exist. If one is missing, the call throws, leaving
		// the game paused with only the earlier steps done.
		GameObject.Find("Quickscope").GetComponent<Image>().enabled = false;
		GameObject.Find("pausebg").GetComponent<Image>().enabled = true;
		GameObject.Find("resume").GetComponent<Image>().enabled = true;
		GameObject.Find("3spooky5me").GetComponent<Image>().enabled = true;
		GameObject.Find("restart").GetComponent<Image>().enabled = true;
		}
}
}
