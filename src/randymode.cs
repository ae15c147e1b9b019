using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class randymode : MonoBehaviour {

public Sprite rkeh;
public bool rkoing;
public AudioClip watchout;
public float spood = 100;
public Sprite rkood;
public bool loserko;
public int rkonum = -1;
public bool rerkot;
public bool death = true;
public int scopestrong;
public int loomyspeed = 10;
public bool warenabled = true;
public Transform target;
/// <summary>
/// The announcement texts are shown one after another, 1 + 2 + 2 seconds, before the first rush
/// starts; every named object must exist in the scene or Find returns null and this throws.
/// </summary>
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
	rko ();
	GetComponent<SpriteRenderer> ().sprite = rkeh;
	float scal;
	Vector3 scale;
	// A negative x scale mirrors the sprite so it faces left toward the player.
	scal = -1.225929f;
	scale = transform.localScale;
	scale.x = scal;
	transform.localScale = scale;
}
public float speed;

	public void rko () {
			// rkonum picks the spawn spot and marker spot; 2 matches both this block and the next,
			// so the second block's values win. Values outside 0..13, including the starting -1,
			// move nothing.
			if (rkonum == 1 || rkonum == 2 || rkonum == 0) {
				int x;
				Vector3 position;
				x = 11;
				position = transform.position;
				position.x = x;
				transform.position = position;
				float y;
				Vector3 position2;
				y = 5.4f;
				position2 = transform.position;
				position2.y = y;
				transform.position = position2;

				int z;
				Vector2 pos;
				z = -80;
				pos = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos.x = z;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos;

				float l;
				Vector2 pos2;
				l = 42.72f;
				pos2 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos2.y = l;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos2;

			}
			if (rkonum == 2 || rkonum == 3) {
				int z;
				Vector3 position;
				z = 9;
				position = transform.position;
				position.x = z;
				transform.position = position;
						
				float o;
				Vector3 pos;
				o = 3.2f;
				pos = transform.position;
				pos.y = o;
				transform.position = pos;

				float w;
				Vector2 pos2;
				w = -213.22f;
				pos2 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos2.x = w;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos2;

				int v;
				Vector2 pos3;
				v = 97;
				pos3 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos3.y = v;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos3;
			}
			if (rkonum == 4 || rkonum == 5) {
				int x;
				Vector3 position;
				x = 12;
				position = transform.position;
				position.x = x;
				transform.position = position;
				float y;
				Vector3 position2;
				y = 7.4f;
				position2 = transform.position;
				position2.y = y;
				transform.position = position2;
				int z;
				Vector2 pos;
				z = 244;
				pos = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos.x = z;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos;

				int o;
				Vector2 pos2;
				o = 97;
				pos2 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos2.y = o;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos2;
			}
			if (rkonum == 6 || rkonum == 7) {
				int x;
				Vector3 position;
				x = 9;
				position = transform.position;
				position.x = x;
				transform.position = position;
				int y;
				Vector3 position2;
				y = 2;
				position2 = transform.position;
				position2.y = y;
				transform.position = position2;

				int z;
				Vector2 pos;
				z = 89;
				pos = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos.x = z;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos;

				int o;
				Vector2 pos2;
				o = -151;
				pos2 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos2.y = o;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos2;
			}
			if (rkonum == 8 || rkonum == 9) {
				int x;
				Vector3 position;
				x = 8;
				position = transform.position;
				position.x = x;
				transform.position = position;
				float y;
				Vector3 position2;
				y = 8.4f;
				position2 = transform.position;
				position2.y = y;
				transform.position = position2;

				int z;
				Vector2 pos;
				z = 89;
				pos = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos.x = z;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos;

				int o;
				Vector2 pos2;
				o = -151;
				pos2 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos2.y = o;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos2;
			}
			if (rkonum == 10 || rkonum == 11) {
				int x;
				Vector3 position;
				x = 11;
				position = transform.position;
				position.x = x;
				transform.position = position;
				float y;
				Vector3 position2;
				y = 5.4f;
				position2 = transform.position;
				position2.y = y;
				transform.position = position2;

				float w;
				Vector2 pos;
				w = -186.79f;
				pos = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos.x = w;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos;

				float o;
				Vector2 pos2;
				o = 25.7f;
				pos2 = GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition;
				pos2.y = o;
				GameObject.Find ("Quickscope 1").GetComponent<Image> ().rectTransform.anchoredPosition = pos2;
			}
			// 12 and 13 wrap the cycle back to 1 and raise speed by 0.02 per wrap, but no spot is
			// set in this call; the next rko() uses spot 1.
			if (rkonum == 12 || rkonum == 13) {
				rkonum = 1;
				speed += 0.02f;
			}

			// Gravity is switched off so the rush toward the target follows MoveTowards alone and
			// does not sag.
			GetComponent<Rigidbody2D>().gravityScale = 0;
			AudioSource a;
			a = GetComponent<AudioSource>();
			rkoing = true;
			a.clip = watchout;
			a.Play ();
	}

void Update() {
		float speef;
		speef = speed;
		if (warenabled) {
			// rkonum of 14 or above halts all movement and checks; rko() wraps 12 and 13 back to
			// 1, so only a direct set reaches 14.
			if (rkonum < 14) {
				if (rkoing) {
					if (loserko) {
						float rqa;
						Vector3 pos;
						float roll;
						Vector3 p;
						int by;
						Quaternion qua;
						float fre;
						Vector2 v2;

						// While loserko holds, every frame snaps this object to 1.5 left of and
						// 1.0 below the target, so the MoveTowards after it starts from there.
						rqa = target.position.x - 1.5f;
						pos = transform.position;
						pos.x = rqa;
						transform.position = pos;
						roll = target.position.y - 1.0f;
						p = transform.position;
						p.y = roll;
						transform.position = p;
						by = 0;
						qua = transform.rotation;
						// Setting the quaternion's z component directly is not an angle; with z=0
						// and the other components unchanged Unity may normalise it to a different
						// rotation.
						qua.z = by;
						transform.rotation = qua;

						GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
						GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = rkood;
						fre = 0.6f;
						v2 = GameObject.Find ("Spooky player").GetComponent<BoxCollider2D> ().size;
						v2.y = fre;
						GameObject.Find ("Spooky player").GetComponent<BoxCollider2D> ().size = v2;
						//let player get rko'd
						GameObject.Find ("Spooky player").GetComponent<Rigidbody2D> ().AddForce (-Vector2.right * spood * Time.timeScale);
						// dee() clears death as it starts, so only the first of these frames
						// starts it.
						if (death) {
							StartCoroutine (dee ());
						}
					}
															//rko move

					transform.position = Vector3.MoveTowards(transform.position, target.position, (speef * Time.timeScale));
				}
				// The aiming marker appears once this object is within 5.8 units on x of the
				// player, e.g. player at x=0 shows it from x=5.8 down.
				if (transform.position.x <= GameObject.Find ("Spooky player").transform.position.x + 5.8f && rkoing) {
					GameObject.Find ("Quickscope 1").GetComponent<Image> ().enabled = true;
				}
									//orton is going to the player.
				if ((transform.position.x <= GameObject.Find ("Spooky player").transform.position.x) && (rerkot == false) && rkoing) {
					loserko = true;
					GameObject.Find ("Quickscope 1").GetComponent<Image> ().enabled = false;
				}

			}
		}

    }

	/// <summary>
	/// Holding the body kinematic for 0.1 s stops physics from moving it while rkonum advances and
	/// rko() places it at the next spot.
	/// </summary>
	public IEnumerator rerko () {
		GetComponent<Rigidbody2D>().isKinematic = true;
		yield return new WaitForSeconds(0.1f);
		rkonum = rkonum + 1;
		GetComponent<Rigidbody2D>().isKinematic = false;
		rko ();
	}

	/// <summary>
	/// Waits one second after the knockdown before killing the player, then swaps the dodge counter
	/// text for the totals and high score.
	/// </summary>
	IEnumerator dee () {
		death = false;
		yield return new WaitForSeconds (1);
		GameObject.Find("Spooky player").GetComponent<Player>().Die ();
		GameObject.Find ("rkoavoided").GetComponent<Text> ().enabled = false;
		GameObject.Find ("totalrkoavoided").GetComponent<Text> ().enabled = true;

		GameObject.Find ("highscore").GetComponent<Text> ().enabled = true;
	}
}
