// Stand-in for the Unity engine's value types: vectors, rotations, colours, rectangles and rays.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Here any index other than 0 or 1 gives z, whereas Unity's Vector3 throws for indices
		/// outside 0 to 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>
	/// Holds the Euler angles it was made from.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) {
			Quaternion q = new Quaternion ();
			q.eulerAngles = euler;
			return q;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f); } }

		public override string ToString () {
			return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Vector2 textureCoord;
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
	}
}
