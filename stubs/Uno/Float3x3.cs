// Stand-in for the runtime's 3x3 float matrix (Uno.Float3x3), built from three rows; the code
// only passes it to shaders.
namespace Uno
{
	public struct Float3x3
	{
		public Float3 Row0;
		public Float3 Row1;
		public Float3 Row2;

		public Float3x3(Float3 row0, Float3 row1, Float3 row2)
		{
			Row0 = row0;
			Row1 = row1;
			Row2 = row2;
		}
	}
}
