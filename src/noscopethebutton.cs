/*
 * Handles a button press. It flashes a hitmarker image with a sound for 0.1 seconds and hides this
 * button. It then reveals the intro by hiding black and enabling the fade and intro scripts. This
 * object is destroyed two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class noscopethebutton : MonoBehaviour {

public void noscope ()
{
// StartCoroutine returns at the coroutine's first wait, so the intro is revealed in the same frame
// that the hitmarker appears.
StartCoroutine(manualpeo());
GameObject.Find("black").GetComponent<Image>().enabled = false;
GameObject.Find("WelvivanFadeIn").GetComponent<FadeGui>().enabled = true;
GameObject.Find("intro").GetComponent<introscript>().enabled = true;
}

public IEnumerator manualpeo ()
{
AudioSource audioo = GetComponent<AudioSource>();
GameObject.Find("hitmarker").GetComponent<Image>().enabled = true;
audioo.Play();
GetComponent<Image>().enabled = false;
yield return new WaitForSeconds(0.1f);
GameObject.Find("hitmarker").GetComponent<Image>().enabled = false;
yield return new WaitForSeconds(2);
Destroy(gameObject);
}
}
