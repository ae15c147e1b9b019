using UnityEngine;
using UnityEngine.UI;

public class loomyboss : MonoBehaviour {
	public float health;
	public float loomyspeed;
	// Use this for initialization
	public loomyboss()
	{
		health = 50;
	}
	
	// Update is called once per frame
 public virtual void Update () {
		// Stops moving once health reaches 0. The step is scaled by timeScale, not deltaTime, so
		// it slows to a tenth when the player dies.
		if(!(health <= 0))
		{
		transform.Translate(-Vector3.right * loomyspeed * Time.timeScale);
		

		}
	}
	
}
