// Stand-in for the runtime's 2-component float vector (Uno.Float2): fields, the operators the
// code uses (component-wise, and with a scalar on either side) and value equality.
namespace Uno
{
	public struct Float2
	{
		public float X; public float Y;

		public Float2(float x, float y) { X = x; Y = y; }
		public Float2(float s) { X = s; Y = s; }
		public static readonly Float2 Zero = new Float2(0);
		public static readonly Float2 One = new Float2(1);


		public static Float2 operator +(Float2 a, Float2 b) { return new Float2(a.X + b.X, a.Y + b.Y); }
		public static Float2 operator +(Float2 a, float b) { return new Float2(a.X + b, a.Y + b); }
		public static Float2 operator +(float a, Float2 b) { return new Float2(a + b.X, a + b.Y); }
		public static Float2 operator -(Float2 a, Float2 b) { return new Float2(a.X - b.X, a.Y - b.Y); }
		public static Float2 operator -(Float2 a, float b) { return new Float2(a.X - b, a.Y - b); }
		public static Float2 operator -(float a, Float2 b) { return new Float2(a - b.X, a - b.Y); }
		public static Float2 operator *(Float2 a, Float2 b) { return new Float2(a.X * b.X, a.Y * b.Y); }
		public static Float2 operator *(Float2 a, float b) { return new Float2(a.X * b, a.Y * b); }
		public static Float2 operator *(float a, Float2 b) { return new Float2(a * b.X, a * b.Y); }
		public static Float2 operator /(Float2 a, Float2 b) { return new Float2(a.X / b.X, a.Y / b.Y); }
		public static Float2 operator /(Float2 a, float b) { return new Float2(a.X / b, a.Y / b); }
		public static Float2 operator /(float a, Float2 b) { return new Float2(a / b.X, a / b.Y); }
		public static Float2 operator -(Float2 a) { return new Float2(-a.X, -a.Y); }
		public static bool operator ==(Float2 a, Float2 b) { return a.X == b.X && a.Y == b.Y; }
		public static bool operator !=(Float2 a, Float2 b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is Float2 && this == (Float2)obj; }
		public override int GetHashCode() { return System.HashCode.Combine(X, Y); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}", X, Y); }
	}
}
