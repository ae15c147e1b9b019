/*
 * Takes health from the player on each trigger entry and, once health is at or below zero, plays
 * out the death.
 */
using UnityEngine;
using UnityEngine.UI;

public class loomydamage : MonoBehaviour {
public Sprite dead;
    // Use this for initialization
    public loomydamage()
    {
    }
    public virtual void OnTriggerEnter2D(Collider2D col)
    {
        // Each entry takes 5; starting from 10, the second hit leaves 0 and the <= 0 branch runs.
        GameObject.Find("Spooky player").GetComponent<Player>().curHealth = GameObject.Find("Spooky player").GetComponent<Player>().curHealth - 5;
            if (GameObject.Find("Spooky player").GetComponent<Player>().curHealth <= 0)
                {
                GameObject.Find("Spooky player").GetComponent<Player>().Die();
                GameObject.Find("Spooky player").GetComponent<SpriteRenderer>().sprite = dead;
                GameObject.Find("Spooky player").GetComponent<Animator>().enabled = false;
                // The size is a struct copy, so the 0.6 height only takes effect when it is
                // written back to the collider.
                Vector2 size = GameObject.Find("Spooky player").GetComponent<BoxCollider2D>().size;
                size.y = 0.6f;
                GameObject.Find("Spooky player").GetComponent<BoxCollider2D>().size = size;
                // Slows the game to a tenth of normal speed; turning off this object's collider
                // then stops any further hits from it.
                Time.timeScale = 0.1f;
                GetComponent<BoxCollider2D>().enabled = false;
                Destroy(GameObject.Find("doritos"));
                }
        
            
    }
}
