using UnityEngine;

/// <summary>
/// The Jump button: each press makes the living player jump once.
/// </summary>
public class jumpbutton : MonoBehaviour
{
	public virtual void Update ()
	{
		// Only the frame where holding turns on jumps, so holding the button jumps once.
		if (holding && !jumped && !GameObject.Find ("Spooky player").GetComponent<Player> ().dead) {
			GameObject.Find ("Spooky player").GetComponent<Rigidbody2D> ().AddForce (Vector2.up * jumpforce);
		}
		jumped = holding;
	}

	public virtual void done ()
	{
		holding = true;
	}

	public virtual void undone ()
	{
		holding = false;
	}
	public bool holding;
	public bool jumped;
	public float jumpforce = 300;
}
