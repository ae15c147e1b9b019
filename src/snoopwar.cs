/*
 * Runs a two-second intro when something enters this trigger, then fades two sounds once the fight
 * ends. The trigger coroutine hides the movement buttons and extra texts and shows "snoop joined".
 * It fixes the camera in place and zooms it in. After two one-second waits it restores all of
 * this, shows the boss UI and calls startwar on Snoop. Update watches the explosion4 Animator to
 * start the fade.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class snoopwar : MonoBehaviour
{
	/// <summary>
	/// Once set true, the shown code never sets it back to false, so the fade in Update keeps
	/// running.
	/// </summary>
	public bool endgamescreen;

	/// <summary>
	/// Volume removed per frame: with 0.01, a sound at full volume 1 reaches 0 after 100 frames.
	/// </summary>
	public float somevalue;

	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter2D(Collider2D col)
	{
		GameObject.Find("Left").GetComponent<Image>().enabled = false;
		GameObject.Find("Right").GetComponent<Image>().enabled = false;
		GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = false;
		GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = false;
		// Both spood values are set to 0 here, and this method does not restore them when the
		// buttons come back.
		GameObject.Find("Left").GetComponent<buttoncontrol2>().spood = 0;
		GameObject.Find("Right").GetComponent<buttoncontrol>().spood = 0;
		GameObject.Find("snoop joined").GetComponent<Text>().enabled = true;
		// With this collider off, no further trigger entries can start the sequence again.
		GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 3f;
		// CameraFollow stays off through both waits and is enabled again only after the size goes
		// back to 5.
		GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled = false;
		// Each axis is written through a local Vector3 because transform.position returns a struct
		// copy, so x becomes 119.2, y becomes -1.7 and z is kept.
		Vector3 position = GameObject.Find("Main Camera").transform.position;
		position.x = 119.2f;
		GameObject.Find("Main Camera").transform.position = position;
		Vector3 position2 = GameObject.Find("Main Camera").transform.position;
		position2.y = -1.7f;
		GameObject.Find("Main Camera").transform.position = position2;
		GameObject.Find("Text 2").GetComponent<Text>().enabled = false;
		GameObject.Find("Text 3").GetComponent<Text>().enabled = false;
		GameObject.Find("Text 4").GetComponent<Text>().enabled = false;
		GameObject.Find("Text 5").GetComponent<Text>().enabled = false;
		yield return new WaitForSeconds(1f);
		GameObject.Find("snoop joined").GetComponent<Text>().enabled = false;
		// After the first second the camera moves from x 119.2 to 111.7, keeping y at -1.7.
		Vector3 position3 = GameObject.Find("Main Camera").transform.position;
		position3.x = 111.7f;
		GameObject.Find("Main Camera").transform.position = position3;
		yield return new WaitForSeconds(1f);
		GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 5f;
		GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled = true;
		GameObject.Find("healthbar").GetComponent<Image>().enabled = true;
		GameObject.Find("Snoop").GetComponent<snoopboss>().startwar();
		GameObject.Find("target").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("Quickscope").GetComponent<Image>().enabled = true;
		GameObject.Find("Left").GetComponent<Image>().enabled = true;
		GameObject.Find("Right").GetComponent<Image>().enabled = true;
		GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = true;
		GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = true;
		GameObject.Find("Text 2").GetComponent<Text>().enabled = true;
		GameObject.Find("Text 3").GetComponent<Text>().enabled = true;
		GameObject.Find("Text 4").GetComponent<Text>().enabled = true;
		GameObject.Find("Text 5").GetComponent<Text>().enabled = true;
		GameObject.Find("Spooky player").GetComponent<Player>().speed = 200;
	}

	public virtual void Update()
	{
		// This check runs before the flag is set below, so the fade begins on the frame after the
		// explosion4 Animator is first found enabled.
		if (endgamescreen)
		{
			GameObject.Find("effect").GetComponent<AudioSource>().volume = GameObject.Find("effect").GetComponent<AudioSource>().volume - somevalue;
			GameObject.Find("sound4").GetComponent<AudioSource>().volume = GameObject.Find("sound4").GetComponent<AudioSource>().volume - somevalue;
		}
		if (GameObject.Find("explosion4").GetComponent<Animator>().enabled)
			endgamescreen = true;
	}
}
