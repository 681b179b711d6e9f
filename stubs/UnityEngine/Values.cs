// Stand-in for the Unity engine: the value types Vector3 and Color, with Unity's arithmetic.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			// Each float prints in full in the current culture's format, while Unity's Vector3
			// rounds to fixed decimals.
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color operator +(Color x, Color y)
		{
			return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		}

		public static Color operator -(Color x, Color y)
		{
			return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		}
	}
}
