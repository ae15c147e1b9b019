/*
 * Plays a one-time maze cutscene when a collider enters this object's trigger. It freezes the
 * player on the playing sprite, hides the HUD and controls, and zooms the camera in. Timed steps
 * then start the maze animation, the frame, maze and weed sounds, and the mlgeffect overlay. After
 * that it restores controls, HUD and camera size 5. Five seconds later it turns the effects and
 * the weed sound off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class mazescene : MonoBehaviour {

public Sprite playing;

/// <summary>
/// Unity runs an IEnumerator OnTriggerEnter2D as a coroutine, so the waits pause only this
/// sequence. col is never read, so any entering collider starts it.
/// </summary>
public IEnumerator OnTriggerEnter2D (Collider2D col)
{
// Turning off this collider first keeps later contacts from starting the sequence again.
GetComponent<BoxCollider2D>().enabled = false;
AudioSource audioo = GetComponent<AudioSource>();
AudioSource audioo2 = GameObject.Find("frame").GetComponent<AudioSource>();
AudioSource audioo3 = GameObject.Find("maze").GetComponent<AudioSource>();
AudioSource audioo4 = GameObject.Find("weed").GetComponent<AudioSource>();
audioo.Play();

GameObject.Find("Spooky player").GetComponent<Animator>().enabled = false;
GameObject.Find("Spooky player").GetComponent<SpriteRenderer>().sprite = playing;
GameObject.Find("PointText").GetComponent<Text>().enabled = false;
GameObject.Find("Doges").GetComponent<Image>().enabled = false;
GameObject.Find("Left").GetComponent<buttoncontrol2>().spood = 0;
GameObject.Find("Right").GetComponent<buttoncontrol>().spood = 0;
GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = false;
GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = false;
GameObject.Find("Jump").GetComponent<jumpbutton>().enabled = false;
GameObject.Find("Left").GetComponent<Image>().enabled = false;
GameObject.Find("Right").GetComponent<Image>().enabled = false;
GameObject.Find("Jump").GetComponent<Image>().enabled = false;
// Size 4 zooms in from the size 5 set back later. MotionBlur is turned off here and is not turned
// back on in this sequence.
GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 4;
GameObject.Find("Main Camera").GetComponent<MotionBlur>().enabled = false;

yield return new WaitForSeconds(1.5f);
GameObject.Find("maze").GetComponent<Animator>().enabled = true;
yield return new WaitForSeconds(2);
audioo2.Play();
yield return new WaitForSeconds(4);
// With mlgeffect enabled, the ScreenOverlay intensity swings every frame while the overlay is on.
GameObject.Find("Main Camera").GetComponent<mlgeffect>().enabled = true;
GameObject.Find("Main Camera").GetComponent<ScreenOverlay>().enabled = true;
audioo3.Play();
// weed starts 0.05 seconds after maze and keeps playing until the Stop at the end of the sequence.
yield return new WaitForSeconds(0.05f);
audioo4.Play();
yield return new WaitForSeconds(1.5f);

// Controls and HUD come back 9.05 seconds after the trigger (1.5 + 2 + 4 + 0.05 + 1.5).
GameObject.Find("maze").GetComponent<SpriteRenderer>().enabled = false;
GameObject.Find("frame").GetComponent<SpriteRenderer>().enabled = false;
GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = true;
GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = true;
GameObject.Find("Jump").GetComponent<jumpbutton>().enabled = true;
GameObject.Find("Left").GetComponent<Image>().enabled = true;
GameObject.Find("Right").GetComponent<Image>().enabled = true;
GameObject.Find("Jump").GetComponent<Image>().enabled = true;
GameObject.Find("Spooky player").GetComponent<Animator>().enabled = true;
GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 5;
GameObject.Find("PointText").GetComponent<Text>().enabled = true;
GameObject.Find("Doges").GetComponent<Image>().enabled = true;

yield return new WaitForSeconds(5);
// Disabling mlgeffect freezes the intensity wherever it is. The overlay is then turned off on the
// next line.
GameObject.Find("Main Camera").GetComponent<mlgeffect>().enabled = false;
GameObject.Find("Main Camera").GetComponent<ScreenOverlay>().enabled = false;
audioo4.Stop();
}
}
