// Stand-in for the runtime's math library (Uno.Math): the scalar and vector overloads the code
// calls, in single precision.
namespace Uno
{
	public static class Math
	{
		public const float PI = 3.14159265f;

		public static float Sin(float a) { return System.MathF.Sin(a); }
		public static float Cos(float a) { return System.MathF.Cos(a); }
		public static float Atan2(float y, float x) { return System.MathF.Atan2(y, x); }
		public static float Sqrt(float a) { return System.MathF.Sqrt(a); }
		public static float Pow(float a, float b) { return System.MathF.Pow(a, b); }

		public static float Abs(float a) { return a < 0 ? -a : a; }
		public static int Abs(int a) { return a < 0 ? -a : a; }

		public static float Floor(float a) { return System.MathF.Floor(a); }
		public static float Ceil(float a) { return System.MathF.Ceiling(a); }
		public static Float2 Ceil(Float2 a) { return new Float2(Ceil(a.X), Ceil(a.Y)); }
		/// <summary>Halves round away from zero, so 2.5 gives 3 and -2.5 gives -3.</summary>
		public static float Round(float a) { return System.MathF.Round(a, System.MidpointRounding.AwayFromZero); }
		public static Float2 Round(Float2 a) { return new Float2(Round(a.X), Round(a.Y)); }

		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static Float2 Min(Float2 a, Float2 b) { return new Float2(Min(a.X, b.X), Min(a.Y, b.Y)); }
		public static Float2 Max(Float2 a, Float2 b) { return new Float2(Max(a.X, b.X), Max(a.Y, b.Y)); }
		public static float Clamp(float v, float min, float max) { return Min(Max(v, min), max); }
		public static int Clamp(int v, int min, int max) { return Min(Max(v, min), max); }
		public static float Saturate(float v) { return Clamp(v, 0f, 1f); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
		public static Float3 Lerp(Float3 a, Float3 b, float t) { return a + (b - a) * t; }

		public static float DegreesToRadians(float degrees) { return degrees * (PI / 180f); }
	}
}
