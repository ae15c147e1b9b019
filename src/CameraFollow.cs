using UnityEngine;

/// <summary>
/// Keeps the camera on the player's x and y; cutscenes switch it off to frame their shots.
/// </summary>
public class CameraFollow : MonoBehaviour
{
	public virtual void Update ()
	{
		Vector3 player = GameObject.Find ("Spooky player").transform.position;
		transform.position = new Vector3 (player.x, player.y, transform.position.z);
	}
}
