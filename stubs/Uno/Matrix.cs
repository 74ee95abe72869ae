// Stand-in for the runtime's matrix functions (Uno.Matrix), row-vector convention: Mul(a, b)
// applies a first, then b.
namespace Uno
{
	public static class Matrix
	{
		public static Float4x4 Mul(Float4x4 a, Float4x4 b)
		{
			var r = new Float4x4();
			for (int i = 0; i < 4; i++)
			{
				var row = a[i];
				r[i] = b[0] * row.X + b[1] * row.Y + b[2] * row.Z + b[3] * row.W;
			}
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

		/// <summary>The inverse by cofactors; a singular matrix gives infinities or NaN.</summary>
		public static Float4x4 Invert(Float4x4 m)
		{
			var a = new float[16];
			for (int i = 0; i < 4; i++)
			{
				var row = m[i];
				a[i * 4] = row.X; a[i * 4 + 1] = row.Y; a[i * 4 + 2] = row.Z; a[i * 4 + 3] = row.W;
			}

			var c = new float[16];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					c[j * 4 + i] = Cofactor(a, i, j); // transposed: the adjugate

			float det = a[0] * c[0] + a[1] * c[4] + a[2] * c[8] + a[3] * c[12];
			var r = new Float4x4();
			for (int i = 0; i < 4; i++)
				r[i] = new Float4(c[i * 4], c[i * 4 + 1], c[i * 4 + 2], c[i * 4 + 3]) / det;
			return r;
		}

		static float Cofactor(float[] a, int row, int col)
		{
			var m = new float[9];
			int k = 0;
			for (int i = 0; i < 4; i++)
			{
				if (i == row) continue;
				for (int j = 0; j < 4; j++)
				{
					if (j == col) continue;
					m[k++] = a[i * 4 + j];
				}
			}
			float minor = m[0] * (m[4] * m[8] - m[5] * m[7]) - m[1] * (m[3] * m[8] - m[5] * m[6]) + m[2] * (m[3] * m[7] - m[4] * m[6]);
			return ((row + col) & 1) == 0 ? minor : -minor;
		}
	}
}
