// Plain stand-in for the Unity engine: values and the plain components (box colliders, sound, sprite colour).
namespace UnityEngine {

	public record struct Vector2(float x, float y) {
		public static Vector2 up => new(0, 1);
		public static Vector2 left => new(-1, 0);
		public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion { }

	public record struct Color(float r, float g, float b, float a);

	//A box at offset from the object's position; no forces, no rigid bodies
	public class Collider2D : Component {
		public Vector2 size, offset;
		public bool isTrigger;

		internal bool Overlaps(Collider2D o) {
			Vector3 a = transform.position + offset, b = o.transform.position + o.offset;
			return MathF.Abs(a.x - b.x) * 2 < size.x + o.size.x && MathF.Abs(a.y - b.y) * 2 < size.y + o.size.y;
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public class SpriteRenderer : Component {
		public Color color;
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
