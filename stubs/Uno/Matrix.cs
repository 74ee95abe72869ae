// Stand-in for the runtime's matrix functions (Uno.Matrix), row-vector convention: Mul(a, b)
// applies a first, then b.
namespace Uno
{
	public static class Matrix
	{
		public static Float4x4 Mul(Float4x4 a, Float4x4 b)
		{
			var r = new Float4x4();
			r.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
			r.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
			r.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
			r.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
			r.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
			r.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
			r.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
			r.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
			r.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
			r.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
			r.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
			r.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
			r.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
			r.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
			r.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
			r.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
			return r;
		}

		public static Float4x4 Transpose(Float4x4 m)
		{
			return new Float4x4(
				new Float4(m.M11, m.M21, m.M31, m.M41),
				new Float4(m.M12, m.M22, m.M32, m.M42),
				new Float4(m.M13, m.M23, m.M33, m.M43),
				new Float4(m.M14, m.M24, m.M34, m.M44));
		}

		public static Float4x4 Scaling(Float3 s)
		{
			return new Float4x4(new Float4(s.X, 0, 0, 0), new Float4(0, s.Y, 0, 0), new Float4(0, 0, s.Z, 0), new Float4(0, 0, 0, 1));
		}

		/// <summary>The rotation matrix of the unit quaternion q.</summary>
		public static Float4x4 Rotation(Float4 q)
		{
			var x = Vector.Transform(new Float3(1, 0, 0), q);
			var y = Vector.Transform(new Float3(0, 1, 0), q);
			var z = Vector.Transform(new Float3(0, 0, 1), q);
			return new Float4x4(new Float4(x, 0), new Float4(y, 0), new Float4(z, 0), new Float4(0, 0, 0, 1));
		}

		/// <summary>The inverse by cofactors, from the 2x2 minors of the top two and bottom two
		/// rows; a singular matrix gives infinities or NaN.</summary>
		public static Float4x4 Invert(Float4x4 m)
		{
			float s0 = m.M11 * m.M22 - m.M21 * m.M12;
			float s1 = m.M11 * m.M23 - m.M21 * m.M13;
			float s2 = m.M11 * m.M24 - m.M21 * m.M14;
			float s3 = m.M12 * m.M23 - m.M22 * m.M13;
			float s4 = m.M12 * m.M24 - m.M22 * m.M14;
			float s5 = m.M13 * m.M24 - m.M23 * m.M14;
			float c5 = m.M33 * m.M44 - m.M43 * m.M34;
			float c4 = m.M32 * m.M44 - m.M42 * m.M34;
			float c3 = m.M32 * m.M43 - m.M42 * m.M33;
			float c2 = m.M31 * m.M44 - m.M41 * m.M34;
			float c1 = m.M31 * m.M43 - m.M41 * m.M33;
			float c0 = m.M31 * m.M42 - m.M41 * m.M32;
			float inverse = 1f / (s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0);

			var r = new Float4x4();
			r.M11 = (m.M22 * c5 - m.M23 * c4 + m.M24 * c3) * inverse;
			r.M12 = (-m.M12 * c5 + m.M13 * c4 - m.M14 * c3) * inverse;
			r.M13 = (m.M42 * s5 - m.M43 * s4 + m.M44 * s3) * inverse;
			r.M14 = (-m.M32 * s5 + m.M33 * s4 - m.M34 * s3) * inverse;
			r.M21 = (-m.M21 * c5 + m.M23 * c2 - m.M24 * c1) * inverse;
			r.M22 = (m.M11 * c5 - m.M13 * c2 + m.M14 * c1) * inverse;
			r.M23 = (-m.M41 * s5 + m.M43 * s2 - m.M44 * s1) * inverse;
			r.M24 = (m.M31 * s5 - m.M33 * s2 + m.M34 * s1) * inverse;
			r.M31 = (m.M21 * c4 - m.M22 * c2 + m.M24 * c0) * inverse;
			r.M32 = (-m.M11 * c4 + m.M12 * c2 - m.M14 * c0) * inverse;
			r.M33 = (m.M41 * s4 - m.M42 * s2 + m.M44 * s0) * inverse;
			r.M34 = (-m.M31 * s4 + m.M32 * s2 - m.M34 * s0) * inverse;
			r.M41 = (-m.M21 * c3 + m.M22 * c1 - m.M23 * c0) * inverse;
			r.M42 = (m.M11 * c3 - m.M12 * c1 + m.M13 * c0) * inverse;
			r.M43 = (-m.M41 * s3 + m.M42 * s1 - m.M43 * s0) * inverse;
			r.M44 = (m.M31 * s3 - m.M32 * s1 + m.M33 * s0) * inverse;
			return r;
		}
	}
}
