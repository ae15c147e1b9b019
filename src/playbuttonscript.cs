/*
 * Swaps the main menu for the play submenu. It plays this object's sound, shows and enables story,
 * endless and backfromplay, and hides and disables Play, Credits and Exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class playbuttonscript : MonoBehaviour {

public void play ()
{
AudioSource audioo = GetComponent<AudioSource>();
audioo.Play();

// Each entry toggles both its Image, which draws it, and its Button component, so the visuals and
// the button components change together.
GameObject.Find("story").GetComponent<Image>().enabled = true;
GameObject.Find("story").GetComponent<Button>().enabled = true;
GameObject.Find("endless").GetComponent<Image>().enabled = true;
GameObject.Find("endless").GetComponent<Button>().enabled = true;
GameObject.Find("backfromplay").GetComponent<Image>().enabled = true;
GameObject.Find("backfromplay").GetComponent<Button>().enabled = true;

GameObject.Find("Play").GetComponent<Image>().enabled = false;
GameObject.Find("Play").GetComponent<Button>().enabled = false;
GameObject.Find("Credits").GetComponent<Image>().enabled = false;
GameObject.Find("Credits").GetComponent<Button>().enabled = false;
GameObject.Find("Exit").GetComponent<Image>().enabled = false;
GameObject.Find("Exit").GetComponent<Button>().enabled = false;
}
}
