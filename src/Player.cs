using UnityEngine;

/// <summary>
/// The player on "Spooky player": the Left and Right buttons push it along x, and it dies once its
/// health has run out.
/// </summary>
public class Player : MonoBehaviour
{
	public int curHealth = 5;
	public float speed = 400;
	public bool dead;
	public bool snoopboss;
	public bool loomyboss;

	public virtual void Update ()
	{
		if (dead)
			return;
		// Scripts like falllose only set curHealth; dying is left to this check.
		if (curHealth <= 0) {
			Die ();
			return;
		}
		float spood = GameObject.Find ("Right").GetComponent<buttoncontrol> ().spood - GameObject.Find ("Left").GetComponent<buttoncontrol2> ().spood;
		GetComponent<Rigidbody2D> ().AddForce (Vector2.right * spood * speed * Time.deltaTime);
	}

	public virtual void Die ()
	{
		dead = true;
	}
}
