// Stand-in for the Unity engine: the value types and Random.
namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
	}

	/// <summary>Kept as Euler angles in degrees; nothing here turns vectors.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }

		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1f, 1f, 1f); } }

		public static Color black { get { return new Color(0f, 0f, 0f); } }

		public static Color Lerp(Color a, Color b, float t) {
			t = t < 0f ? 0f : t > 1f ? 1f : t;
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public static class Random {
		static System.Random rng = new System.Random();

		/// <summary>Reseeds, so a test can repeat a run.</summary>
		public static void InitState(int seed) { rng = new System.Random(seed); }

		/// <summary>From min up to max, max excluded; either order of bounds.</summary>
		public static int Range(int min, int max) {
			if (min == max) {
				return min;
			}
			return min < max ? rng.Next(min, max) : max + 1 + rng.Next(0, min - max);
		}

		/// <summary>From min to max, both included; either order of bounds.</summary>
		public static float Range(float min, float max) {
			return min + (float)rng.NextDouble() * (max - min);
		}
	}
}
