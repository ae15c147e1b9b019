// Stand-in for the Unity engine's built-in components that the game's scripts use (Transform,
// RectTransform, Camera, AudioSource, SpriteRenderer, Animator, the 2D colliders and Rigidbody2D):
// they hold their state; nothing is drawn, heard or simulated beyond what their members say.
using StandIn;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public void Translate(Vector3 translation) => position += translation;
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;

		/// <summary>
		/// The first camera switched on in the scene.
		/// </summary>
		public static Camera main =>
			Host.objects.Find(o => o.active && !o.gone && o.GetComponent<Camera>() is Camera c && c.enabled)?.GetComponent<Camera>();

		/// <summary>
		/// Orthographic: the screen's centre is the camera's position and its height spans twice
		/// the orthographic size.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float unit = 2 * orthographicSize / Host.ScreenHeight;
			return new Vector3(transform.position.x + (point.x - Host.ScreenWidth / 2f) * unit, transform.position.y + (point.y - Host.ScreenHeight / 2f) * unit, point.z);
		}
	}

	public class AudioClip
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		float level = 1;

		/// <summary>
		/// Kept between 0 and 1.
		/// </summary>
		public float volume { get => level; set => level = System.Math.Clamp(value, 0, 1); }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// How often Play was called, for the host to see.
		/// </summary>
		public int playCount { get; private set; }

		public void Play()
		{
			isPlaying = true;
			playCount++;
		}

		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public class Sprite
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);
	}

	public class EdgeCollider2D : Collider2D
	{
	}

	/// <summary>
	/// Keeps the velocity and spin that forces give it over one physics step; nothing else is
	/// simulated.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public float gravityScale { get; set; } = 1;
		public bool isKinematic { get; set; }
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }

		public void AddForce(Vector2 force)
		{
			if (!isKinematic)
				velocity += force * Host.Step;
		}

		public void AddTorque(float torque)
		{
			if (!isKinematic)
				angularVelocity += torque * Host.Step;
		}
	}
}
