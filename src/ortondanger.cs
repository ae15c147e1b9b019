/*
 * Trap trigger. On first contact it plays its sound, stops the Main Camera audio, starts the randy
 * animation, and freezes and hides the movement controls. Later it shows Quickscope 1 and checks
 * whether its quickscoperandy saved flag is set. If not, rkod is set, and from then on Update
 * keeps the player on the rkood sprite with a shorter collider and pushes it left.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class ortondanger : MonoBehaviour {

public bool rkod;
public float spood;
public Sprite rkood;

   public ortondanger() {
        spood = 100;
     }
     
public IEnumerator OnTriggerEnter2D (Collider2D col)
{
// Disabling its own collider first keeps this sequence from starting more than once.
GetComponent<BoxCollider2D>().enabled = false;
AudioSource audioo = GetComponent<AudioSource>();
AudioSource audioo2 = GameObject.Find("Main Camera").GetComponent<AudioSource>();
audioo.Play();
audioo2.Stop();
GameObject.Find("randy").GetComponent<Animator>().enabled = true;
GameObject.Find("Left").GetComponent<buttoncontrol2>().spood = 0;
GameObject.Find("Right").GetComponent<buttoncontrol>().spood = 0;
GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = false;
GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = false;
GameObject.Find("Left").GetComponent<Image>().enabled = false;
GameObject.Find("Right").GetComponent<Image>().enabled = false;
GameObject.Find("Jump").GetComponent<Image>().enabled = false;
yield return new WaitForSeconds(2.5f);
GameObject.Find("Quickscope 1").GetComponent<Image>().enabled = true;
yield return new WaitForSeconds(1.1f);
      // saved is read once, 3.6 seconds after the trigger; setting it later has no effect here.
      if(GameObject.Find("Quickscope 1").GetComponent<quickscoperandy>().saved == false)
      {
      rkod = true;
      GameObject.Find("Quickscope 1").GetComponent<Image>().enabled = false;
      }
// randy's animator is turned off 8.4 seconds after the trigger (2.5 + 1.1 + 0.8 + 4).
yield return new WaitForSeconds(0.8f);
yield return new WaitForSeconds(4);
GameObject.Find("randy").GetComponent<Animator>().enabled = false;
}

    void Update()
    {
      if(rkod == true)
      {
      GameObject.Find("Spooky player").GetComponent<Animator>().enabled = false;
      GameObject.Find("Spooky player").GetComponent<SpriteRenderer>().sprite = rkood;
      // size returns a Vector2 copy, so the new 0.6 height applies only once it is assigned back.
      Vector2 boxsize = GameObject.Find("Spooky player").GetComponent<BoxCollider2D>().size;
      boxsize.y = 0.6f;
      GameObject.Find("Spooky player").GetComponent<BoxCollider2D>().size = boxsize;
      // The force is spood toward negative x, 100 by default. It is added every frame without time
      // scaling, so more frames per second means more push.
      GameObject.Find("Spooky player").GetComponent<Rigidbody2D>().AddForce(-Vector2.right * spood);
      }
    }
}
