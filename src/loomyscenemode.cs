/*
 * Runs the boss intro cutscene as a coroutine when something enters the trigger. It freezes the
 * player and controls, cuts the camera between a wide shot and a close shot on the player, drops
 * the dealwithit object through Update, swaps the player's sprite and audio, and finally hands
 * control back with the boss, health bar and colliders enabled. The waits add up to 12.5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loomyscenemode : MonoBehaviour {
public float dealspeed;
public bool dealwithitreached;
public Sprite scoopydeal;
public Sprite normal;
public AudioClip preparetogetrekt;

    // Use this for initialization
    public loomyscenemode()
    {
	    // The flag starts true so Update leaves dealwithit still until the cutscene clears it.
	    dealspeed = 1;
			dealwithitreached = true;
    }
    public virtual IEnumerator OnTriggerEnter2D(Collider2D col)
    {

        // Turning off the trigger right away keeps a second entry from starting the cutscene
        // again.
        GetComponent<BoxCollider2D>().enabled = false;
        // Once deactivated, Hitmarker can no longer be found by name through GameObject.Find.
        GameObject.Find("Hitmarker").SetActive(false);
        var loomiesloomied = GameObject.Find("loomiesloomied").GetComponent<Text>();
        var left = GameObject.Find("Left").GetComponent<buttoncontrol2>();
        var right = GameObject.Find("Right").GetComponent<buttoncontrol>();
        var jump = GameObject.Find("Jump").GetComponent<jumpbutton>();
        var leftimage = GameObject.Find("Left").GetComponent<Image>();
        var rightimage = GameObject.Find("Right").GetComponent<Image>();
        var jumpimage = GameObject.Find("Jump").GetComponent<Image>();
        var spooky = GameObject.Find("Spooky player").GetComponent<Animator>();
        loomiesloomied.enabled = false;
        // Zeroes spood on both direction controls and disables them, the jump script, their images
        // and the player's animator, so the player can't move while the cutscene plays.
        left.spood = 0f;
        right.spood = 0f;
        left.enabled = false;
        right.enabled = false;
        jump.enabled = false;
        leftimage.enabled = false;
        rightimage.enabled = false;
        jumpimage.enabled = false;
        spooky.enabled = false;
        GameObject.Find("Spooky player").GetComponent<SpriteRenderer>().sprite = normal;
        var audioo = GetComponent<AudioSource>();
        var audioo2 = GameObject.Find("loomynartyboss").GetComponent<AudioSource>();
        // CameraFollow is disabled so the positions set below are not overwritten; it is enabled
        // again at the end.
        GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled = false;
        audioo.Play();

		Vector3 playerpos = GameObject.Find("Spooky player").transform.position;
		// Puts the player at x 119.2, the same x the close shots use.
		playerpos.x = 119.2f;
		GameObject.Find("Spooky player").transform.position = playerpos;

		// The wide shot is x 136, y -0.3, size 4.75; the close shot is x 119.2, y -0.97, size 3,
		// and the camera alternates between them.
		Vector3 campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -0.3f;
		GameObject.Find("Main Camera").transform.position = campos;

		GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 4.75f;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.x = 136;
		GameObject.Find("Main Camera").transform.position = campos;
		
		// Shot timings: wide 1.5 s, close 2 s, wide 1.5 s, close 4 s, wide 1 s, then a tighter
		// close shot.
		yield return new WaitForSeconds(1.5f);

		campos = GameObject.Find("Main Camera").transform.position;
		campos.x = 119.2f;
		GameObject.Find("Main Camera").transform.position = campos;

		GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 3;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -0.97f;
		GameObject.Find("Main Camera").transform.position = campos;
		
		yield return new WaitForSeconds(2);
			
			GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 4.75f;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.x = 136;
		GameObject.Find("Main Camera").transform.position = campos;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -0.3f;
		GameObject.Find("Main Camera").transform.position = campos;

        yield return new WaitForSeconds(1.5f);

		campos = GameObject.Find("Main Camera").transform.position;
		campos.x = 119.2f;
		GameObject.Find("Main Camera").transform.position = campos;

		GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 3;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -0.97f;
		GameObject.Find("Main Camera").transform.position = campos;
		
		// From here Update moves dealwithit down by dealspeed each frame, one unit per frame by
		// default and not scaled by time, for the four-second wait until it is destroyed.
		dealwithitreached = false;
        yield return new WaitForSeconds(4);

			GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 4.75f;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.x = 136;
		GameObject.Find("Main Camera").transform.position = campos;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -0.3f;
		GameObject.Find("Main Camera").transform.position = campos;
        Destroy(GameObject.Find("dealwithit"));
        yield return new WaitForSeconds(1);
        // The final close shot uses size 2 at x 119.2 and y -2, with the player showing the
        // scoopydeal sprite.
        GameObject.Find("Spooky player").GetComponent<SpriteRenderer>().sprite = scoopydeal;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -1.85f;
		GameObject.Find("Main Camera").transform.position = campos;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.x = 119.2f;
		GameObject.Find("Main Camera").transform.position = campos;
		
		GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 2;

		campos = GameObject.Find("Main Camera").transform.position;
		campos.y = -2;
		GameObject.Find("Main Camera").transform.position = campos;
        // The clip is changed after Stop and played after one second, followed 1.5 s later by the
        // boss's own sound.
        audioo.Stop();
        audioo.clip = preparetogetrekt;
        yield return new WaitForSeconds(1);
        
        audioo.Play();
        yield return new WaitForSeconds(1.5f);
        audioo2.Play();
        var cfollow = GameObject.Find("Main Camera").GetComponent<CameraFollow>();
        // Restores camera follow at size 5 and turns back on the boss movement, the controls and
        // their images.
        cfollow.enabled = true;
        var maincamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        maincamera.orthographicSize = 5;
        var boss = GameObject.Find("loomynartyboss").GetComponent<loomyboss>();
        var bars = GameObject.Find("protect").GetComponent<protectmode>();
        var player = GameObject.Find("Spooky player").GetComponent<Player>();
        boss.enabled = true;
        left.enabled = true;
        right.enabled = true;
        jump.enabled = true;
        leftimage.enabled = true;
        rightimage.enabled = true;
        jumpimage.enabled = true;
        GameObject.Find("Quickscopeboss").GetComponent<Image>().enabled = true;


        // Sets flags on the player and on the protect component, then enables the Line and
        // collider boxes for the fight.
        player.loomyboss = true;
        bars.healthbar = true;

        GameObject.Find("Line").GetComponent<BoxCollider2D>().enabled = true;

       
        GameObject.Find("PointText").GetComponent<Text>().enabled = false;

        loomiesloomied.enabled = true;

        GameObject.Find("collider").GetComponent<BoxCollider2D>().enabled = true;

    }
    public virtual void Update()
    {
        
        // The null check is needed because dealwithit is destroyed during the cutscene, after
        // which Find returns null.
        if (!dealwithitreached)
        {
            GameObject dealwithit = GameObject.Find("dealwithit");
            if (dealwithit != null)
                dealwithit.transform.Translate(-Vector3.up * dealspeed);
            
        }
    }
}
