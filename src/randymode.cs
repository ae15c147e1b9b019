/*
 * Runs a timed intro of UI texts and audio, then launches this sprite from preset positions toward
 * target, knocking down the object named Spooky player if it reaches that player's x. Start ends
 * by calling rko, which picks a spawn point and aim-marker position from rkonum and sets rkoing.
 * Update then moves the sprite each frame, shows the marker when it gets close, and on reaching
 * the player sets loserko, which pins the sprite to target and starts dee. rerko steps rkonum and
 * relaunches, and the death flag lets dee start only once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class randymode : MonoBehaviour {

public Sprite rkeh;
public bool rkoing;
public AudioClip watchout;
/// <summary>
/// Force pushed on the player each frame while caught, scaled by Time.timeScale.
/// </summary>
public float spood = 100;
public Sprite rkood;
public bool loserko;
/// <summary>
/// Selects the spawn case in rko; the starting -1 matches no case, so the first launch keeps the
/// current position.
/// </summary>
public int rkonum = -1;
/// <summary>
/// When true, reaching the player's x no longer sets loserko.
/// </summary>
public bool rerkot;
public bool death = true;
public int scopestrong;
public int loomyspeed = 10;
public bool warenabled = true;
public Transform target;
IEnumerator Start(){
	GameObject.Find ("orton joined").GetComponent<Text> ().enabled = true;
	yield return new WaitForSeconds (1);
	GameObject.Find ("orton joined").GetComponent<Text> ().enabled = false;
	AudioSource audioo = GetComponent<AudioSource>();
	audioo.Play ();
	GameObject.Find ("getreadyfor").GetComponent<Text> ().enabled = true;
	yield return new WaitForSeconds (2);
	GameObject.Find ("getreadyfor").GetComponent<Text> ().enabled = false;
	GameObject.Find ("uwotm9").GetComponent<Text> ().enabled = true;
	yield return new WaitForSeconds (2);
	GameObject.Find ("uwotm9").GetComponent<Text> ().enabled = false;
	GameObject.Find ("rkoavoided").GetComponent<Text> ().enabled = true;
	// rko runs only after five seconds of intro waits (1 + 2 + 2).
	rko ();
	GetComponent<SpriteRenderer> ().sprite = rkeh;
	Vector3 scale = transform.localScale;
	// A negative x mirrors the sprite horizontally.
	scale.x = -1.225929f;
	transform.localScale = scale;
}
/// <summary>
/// Distance MoveTowards covers each frame, times Time.timeScale.
/// </summary>
public float speed;

	public void rko () {
			// Cases overlap at 2: this block and the next both run, so rkonum 2 ends at (9, 3.2)
			// with the second marker position.
			if (rkonum == 1 || rkonum == 2 || rkonum == 0) {
				transform.position = new Vector3 (11, 5.4f, transform.position.z);
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = new Vector2 (-80, 42.72f);
			}
			if (rkonum == 2 || rkonum == 3) {
				transform.position = new Vector3 (9, 3.2f, transform.position.z);
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = new Vector2 (-213.22f, 97);
			}
			if (rkonum == 4 || rkonum == 5) {
				transform.position = new Vector3 (12, 7.4f, transform.position.z);
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = new Vector2 (244, 97);
			}
			if (rkonum == 6 || rkonum == 7) {
				transform.position = new Vector3 (9, 2, transform.position.z);
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = new Vector2 (89, -151);
			}
			if (rkonum == 8 || rkonum == 9) {
				transform.position = new Vector3 (8, 8.4f, transform.position.z);
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = new Vector2 (89, -151);
			}
			if (rkonum == 10 || rkonum == 11) {
				transform.position = new Vector3 (11, 5.4f, transform.position.z);
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = new Vector2 (-186.79f, 25.7f);
			}
			// 12 or 13 wraps rkonum to 1 and raises speed by 0.02, but the position stays where
			// the last launch left it, since the checks above have already run.
			if (rkonum == 12 || rkonum == 13) {
				rkonum = 1;
				speed += 0.02f;
			}

			// Zero gravity lets the sprite travel only by MoveTowards.
			GetComponent<Rigidbody2D>().gravityScale = 0;
			AudioSource audioo = GetComponent<AudioSource>();
			rkoing = true;
			audioo.clip = watchout;
			audioo.Play ();
	}

void Update() {
		if (warenabled) {
			if (rkonum < 14) {
				if (rkoing) {
					if (loserko) {
						// Holds the sprite 1.5 left of and 1.0 below the target; the MoveTowards
						// below then steps from this point.
						transform.position = new Vector3 (target.position.x - 1.5f, target.position.y - 1.0f, transform.position.z);
						Quaternion rotation = transform.rotation;
						rotation.z = 0;
						transform.rotation = rotation;

						GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
						GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = rkood;
						Vector2 size = GameObject.Find ("Spooky player").GetComponent<BoxCollider2D> ().size;
						// A shorter collider matches the knocked-down sprite rkood.
						size.y = 0.6f;
						GameObject.Find ("Spooky player").GetComponent<BoxCollider2D> ().size = size;
						//let player get rko'd
						GameObject.Find ("Spooky player").GetComponent<Rigidbody2D> ().AddForce (-Vector2.right * spood * Time.timeScale);
						// dee() clears death as it starts, so only the first of these frames
						// starts it.
						if (death) {
							StartCoroutine (dee ());
						}
					}
															//rko move

					transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.timeScale);
				}
				// Shows the marker once the sprite is within 5.8 units right of the player, e.g.
				// player x 0 and sprite x 5.8 or less.
				if (transform.position.x <= GameObject.Find ("Spooky player").transform.position.x + 5.8f && rkoing) {
					GameObject.Find ("Quickscope 1").GetComponent<Image> ().enabled = true;
				}
									//orton is going to the player.
				if (transform.position.x <= GameObject.Find ("Spooky player").transform.position.x && rerkot == false && rkoing) {
					// Nothing here clears loserko, so the catch lasts from this frame on.
					loserko = true;
					GameObject.Find ("Quickscope 1").GetComponent<Image> ().enabled = false;
				}

			}
		}

    }

	public IEnumerator rerko () {
		// Physics stays kinematic for 0.1 s before the next launch; then rkonum steps, e.g. 3 to
		// 4, moving the spawn to (12, 7.4).
		GetComponent<Rigidbody2D>().isKinematic = true;
		yield return new WaitForSeconds(0.1f);
		rkonum = rkonum + 1;
		GetComponent<Rigidbody2D>().isKinematic = false;
		rko ();
	}

	IEnumerator dee () {
		death = false;
		// The one-second wait lets the knockdown play before Player.Die and the switch from the
		// live counter text to the total and high-score texts.
		yield return new WaitForSeconds (1);
		GameObject.Find("Spooky player").GetComponent<Player>().Die ();
		GameObject.Find ("rkoavoided").GetComponent<Text> ().enabled = false;
		GameObject.Find ("totalrkoavoided").GetComponent<Text> ().enabled = true;

		GameObject.Find ("highscore").GetComponent<Text> ().enabled = true;
	}
}
