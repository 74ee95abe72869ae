// Stand-in for the runtime's 4-component float vector (Uno.Float4): fields, the operators the
// code uses (component-wise, and with a scalar on either side) and value equality.
namespace Uno
{
	public struct Float4
	{
		public float X; public float Y; public float Z; public float W;

		public Float4(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }
		public Float4(float s) { X = s; Y = s; Z = s; W = s; }
		public Float4(Float3 xyz, float w) { X = xyz.X; Y = xyz.Y; Z = xyz.Z; W = w; }
		public Float4(Float2 xy, Float2 zw) { X = xy.X; Y = xy.Y; Z = zw.X; W = zw.Y; }
		public Float2 XY { get { return new Float2(X, Y); } set { X = value.X; Y = value.Y; } }
		public Float3 XYZ { get { return new Float3(X, Y, Z); } set { X = value.X; Y = value.Y; Z = value.Z; } }


		public static Float4 operator +(Float4 a, Float4 b) { return new Float4(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W); }
		public static Float4 operator +(Float4 a, float b) { return new Float4(a.X + b, a.Y + b, a.Z + b, a.W + b); }
		public static Float4 operator +(float a, Float4 b) { return new Float4(a + b.X, a + b.Y, a + b.Z, a + b.W); }
		public static Float4 operator -(Float4 a, Float4 b) { return new Float4(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W); }
		public static Float4 operator -(Float4 a, float b) { return new Float4(a.X - b, a.Y - b, a.Z - b, a.W - b); }
		public static Float4 operator -(float a, Float4 b) { return new Float4(a - b.X, a - b.Y, a - b.Z, a - b.W); }
		public static Float4 operator *(Float4 a, Float4 b) { return new Float4(a.X * b.X, a.Y * b.Y, a.Z * b.Z, a.W * b.W); }
		public static Float4 operator *(Float4 a, float b) { return new Float4(a.X * b, a.Y * b, a.Z * b, a.W * b); }
		public static Float4 operator *(float a, Float4 b) { return new Float4(a * b.X, a * b.Y, a * b.Z, a * b.W); }
		public static Float4 operator /(Float4 a, Float4 b) { return new Float4(a.X / b.X, a.Y / b.Y, a.Z / b.Z, a.W / b.W); }
		public static Float4 operator /(Float4 a, float b) { return new Float4(a.X / b, a.Y / b, a.Z / b, a.W / b); }
		public static Float4 operator /(float a, Float4 b) { return new Float4(a / b.X, a / b.Y, a / b.Z, a / b.W); }
		public static Float4 operator -(Float4 a) { return new Float4(-a.X, -a.Y, -a.Z, -a.W); }
		public static bool operator ==(Float4 a, Float4 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W; }
		public static bool operator !=(Float4 a, Float4 b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is Float4 && this == (Float4)obj; }
		public override int GetHashCode() { return System.HashCode.Combine(X, Y, Z, W); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", X, Y, Z, W); }
	}
}
