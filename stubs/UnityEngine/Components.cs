// Stand-in for Unity's built-in components and assets. Sound, animation and sprites keep their
// state only; a physics body only floats (see Rigidbody2D); colliders are plain boxes that the
// loop checks for overlaps.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>Every clip this source has played, oldest first.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void Play() { isPlaying = true; played.Add(clip); }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	/// <summary>
	/// Stands for a body floating on water: in each physics step, a body whose object the code left
	/// where the last step put it comes back level and up to the height it floated at when first used.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public bool sleeping { get; private set; }
		public void Sleep() { Float(); sleeping = true; }
		public void WakeUp() { Float(); sleeping = false; }

		bool floating;
		float floatY, lastZ;
		Vector3 last;

		void Float()
		{
			if (floating) return;
			floating = true;
			floatY = transform.position.y;
		}

		internal void Step()
		{
			Float();
			float z = transform.eulerAngles.z;
			if (transform.position == last && z == lastZ)
			{
				if (z > 180) z -= 360;
				transform.eulerAngles = new Vector3(0, 0, z - System.Math.Clamp(z, -90 * Time.deltaTime, 90 * Time.deltaTime));
				float y = transform.position.y;
				transform.position = new Vector3(last.x, y + System.Math.Clamp(floatY - y, -2 * Time.deltaTime, 2 * Time.deltaTime), last.z);
			}
			last = transform.position;
			lastZ = transform.eulerAngles.z;
		}
	}
}
