// Stand-in for the runtime's 3-component float vector (Uno.Float3): fields, the operators the
// code uses (component-wise, and with a scalar on either side) and value equality.
namespace Uno
{
	public struct Float3
	{
		public float X; public float Y; public float Z;

		public Float3(float x, float y, float z) { X = x; Y = y; Z = z; }
		public Float3(float s) { X = s; Y = s; Z = s; }
		public Float3(Float2 xy, float z) { X = xy.X; Y = xy.Y; Z = z; }
		public Float2 XY { get { return new Float2(X, Y); } set { X = value.X; Y = value.Y; } }


		public static Float3 operator +(Float3 a, Float3 b) { return new Float3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
		public static Float3 operator +(Float3 a, float b) { return new Float3(a.X + b, a.Y + b, a.Z + b); }
		public static Float3 operator +(float a, Float3 b) { return new Float3(a + b.X, a + b.Y, a + b.Z); }
		public static Float3 operator -(Float3 a, Float3 b) { return new Float3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
		public static Float3 operator -(Float3 a, float b) { return new Float3(a.X - b, a.Y - b, a.Z - b); }
		public static Float3 operator -(float a, Float3 b) { return new Float3(a - b.X, a - b.Y, a - b.Z); }
		public static Float3 operator *(Float3 a, Float3 b) { return new Float3(a.X * b.X, a.Y * b.Y, a.Z * b.Z); }
		public static Float3 operator *(Float3 a, float b) { return new Float3(a.X * b, a.Y * b, a.Z * b); }
		public static Float3 operator *(float a, Float3 b) { return new Float3(a * b.X, a * b.Y, a * b.Z); }
		public static Float3 operator /(Float3 a, Float3 b) { return new Float3(a.X / b.X, a.Y / b.Y, a.Z / b.Z); }
		public static Float3 operator /(Float3 a, float b) { return new Float3(a.X / b, a.Y / b, a.Z / b); }
		public static Float3 operator /(float a, Float3 b) { return new Float3(a / b.X, a / b.Y, a / b.Z); }
		public static Float3 operator -(Float3 a) { return new Float3(-a.X, -a.Y, -a.Z); }
		public static bool operator ==(Float3 a, Float3 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
		public static bool operator !=(Float3 a, Float3 b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is Float3 && this == (Float3)obj; }
		public override int GetHashCode() { return System.HashCode.Combine(X, Y, Z); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}, {2}", X, Y, Z); }
	}
}
