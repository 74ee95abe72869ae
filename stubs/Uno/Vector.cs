// Stand-in for the runtime's vector functions (Uno.Vector). Quaternions are Float4 (X, Y, Z the
// axis part, W the scalar part); matrices use the row-vector convention.
namespace Uno
{
	public static class Vector
	{
		public static float Dot(Float3 a, Float3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }

		public static Float3 Cross(Float3 a, Float3 b)
		{
			return new Float3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		public static float Length(Float2 a) { return Math.Sqrt(a.X * a.X + a.Y * a.Y); }
		public static float Length(Float3 a) { return Math.Sqrt(Dot(a, a)); }

		public static Float3 Normalize(Float3 a) { return a / Length(a); }

		/// <summary>Rotates v by the unit quaternion q: v + 2w(q×v) + 2q×(q×v).</summary>
		public static Float3 Transform(Float3 v, Float4 q)
		{
			var axis = new Float3(q.X, q.Y, q.Z);
			var t = Cross(axis, v) * 2f;
			return v + t * q.W + Cross(axis, t);
		}

		/// <summary>The point (v, 1) times m, divided by the resulting w.</summary>
		public static Float3 TransformCoordinate(Float3 v, Float4x4 m)
		{
			float x = v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41;
			float y = v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42;
			float z = v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33 + m.M43;
			float w = v.X * m.M14 + v.Y * m.M24 + v.Z * m.M34 + m.M44;
			return new Float3(x, y, z) / w;
		}
	}
}
