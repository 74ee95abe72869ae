// Stand-in for the runtime's quaternion functions (Uno.Quaternion). A quaternion is a Float4
// with the axis part in X, Y, Z and the scalar part in W.
namespace Uno
{
	public static class Quaternion
	{
		public static Float4 RotationAxis(Float3 axis, float angle)
		{
			float half = angle * 0.5f;
			return new Float4(axis * Math.Sin(half), Math.Cos(half));
		}

		/// <summary>The rotation a followed by the rotation b.</summary>
		public static Float4 Mul(Float4 a, Float4 b)
		{
			// The Hamilton product b·a applies a first.
			return new Float4(
				b.W * a.X + b.X * a.W + b.Y * a.Z - b.Z * a.Y,
				b.W * a.Y - b.X * a.Z + b.Y * a.W + b.Z * a.X,
				b.W * a.Z + b.X * a.Y - b.Y * a.X + b.Z * a.W,
				b.W * a.W - b.X * a.X - b.Y * a.Y - b.Z * a.Z);
		}

		public static Float4 Conjugate(Float4 q)
		{
			return new Float4(-q.X, -q.Y, -q.Z, q.W);
		}

		/// <summary>Yaw turns about Y, pitch about X and roll about Z; roll is applied first, then
		/// pitch, then yaw.</summary>
		public static Float4 FromEulerAngle(float yaw, float pitch, float roll)
		{
			var r = RotationAxis(new Float3(0, 0, 1), roll);
			var p = RotationAxis(new Float3(1, 0, 0), pitch);
			var y = RotationAxis(new Float3(0, 1, 0), yaw);
			return Mul(Mul(r, p), y);
		}
	}
}
