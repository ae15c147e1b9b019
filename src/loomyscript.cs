using UnityEngine;

/// <summary>
/// Contact damage from the boss to the player; any collider entering this trigger costs the player
/// one point of health.
/// </summary>
public class loomyscript : MonoBehaviour { //when the loomynartyboss touches the player
	/// <summary>
	/// Sprite shown on the player after death.
	/// </summary>
	public Sprite dead; //ded sprite
	/// <summary>
	/// Every overlap takes one point of health, with no cooldown between hits.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
		//remove hp
		GameObject.Find ("Spooky player").GetComponent <Player> ().curHealth = GameObject.Find ("Spooky player").GetComponent <Player> ().curHealth - 1;
		//if health is 0 or less
		if (GameObject.Find ("Spooky player").GetComponent <Player> ().curHealth <= 0) {
			//the player is killed immediately (it is reduplicant)
			GameObject.Find ("Spooky player").GetComponent <Player> ().Die ();
			//loomynarty
			GameObject.Find ("Spooky player").GetComponent <SpriteRenderer> ().sprite = dead;
			//disable player animation
			GameObject.Find ("Spooky player").GetComponent <Animator> ().enabled = false;
			//make the hitbox smaller and covered with the ground
			Vector2 size = GameObject.Find ("Spooky player").GetComponent <BoxCollider2D> ().size;
			// Lowers the player's hitbox to 0.6 high so the body lies on the ground.
			size.y = 0.6f;
			// Only y changes; the width is kept.
			GameObject.Find ("Spooky player").GetComponent <BoxCollider2D> ().size = size;
			//also disable the loomynartyboss hitbox (+1 things will work again, and it'll wait for the player to respawn)
			GetComponent <EdgeCollider2D> ().enabled = false;
		}




	}
}
