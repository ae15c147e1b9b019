using UnityEngine;

/// <summary>
/// Moves this object left every frame.
/// </summary>
public class loomymovetome : MonoBehaviour {
	/// <summary>
	/// Units per frame; the rate depends on frame rate and is scaled by time scale, not by delta
	/// time.
	/// </summary>
	public float loomyspeed; //how fast the loomy moves

	void Update () {
		//move the loomy to the left
		transform.Translate (-Vector3.right * loomyspeed * Time.timeScale);
		
	}
}
