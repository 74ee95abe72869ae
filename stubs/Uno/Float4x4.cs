// Stand-in for the runtime's 4x4 float matrix (Uno.Float4x4). Row-vector convention: a point is
// a row multiplied from the left, so the translation sits in the fourth row (M41, M42, M43).
namespace Uno
{
	public struct Float4x4
	{
		public float M11, M12, M13, M14;
		public float M21, M22, M23, M24;
		public float M31, M32, M33, M34;
		public float M41, M42, M43, M44;

		public Float4x4(Float4 row0, Float4 row1, Float4 row2, Float4 row3)
		{
			M11 = row0.X; M12 = row0.Y; M13 = row0.Z; M14 = row0.W;
			M21 = row1.X; M22 = row1.Y; M23 = row1.Z; M24 = row1.W;
			M31 = row2.X; M32 = row2.Y; M33 = row2.Z; M34 = row2.W;
			M41 = row3.X; M42 = row3.Y; M43 = row3.Z; M44 = row3.W;
		}

		public static readonly Float4x4 Identity = new Float4x4(new Float4(1, 0, 0, 0), new Float4(0, 1, 0, 0), new Float4(0, 0, 1, 0), new Float4(0, 0, 0, 1));

		/// <summary>The row with the given index, 0 to 3.</summary>
		public Float4 this[int row]
		{
			get
			{
				switch (row)
				{
					case 0: return new Float4(M11, M12, M13, M14);
					case 1: return new Float4(M21, M22, M23, M24);
					case 2: return new Float4(M31, M32, M33, M34);
					case 3: return new Float4(M41, M42, M43, M44);
				}
				throw new System.IndexOutOfRangeException("Float4x4 row " + row);
			}
		}
	}
}
