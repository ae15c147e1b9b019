/*
 * Any trigger contact sets the player's health to zero and marks rekt.
 */
using UnityEngine;

[System.Serializable]
public class falllose : MonoBehaviour
{
	public bool rekt;
	public void OnTriggerEnter2D(Collider2D col)
	{
		rekt = true;
		GameObject.Find("Spooky player").GetComponent<Player>().curHealth = 0;
	}
}
