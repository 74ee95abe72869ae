// Stand-in for the runtime's 2-component int vector (Uno.Int2): sizes of textures, targets and
// windows. Divides by an int and widens to Float2.
namespace Uno
{
	public struct Int2
	{
		public int X;
		public int Y;

		public Int2(int x, int y) { X = x; Y = y; }

		public static Int2 operator /(Int2 a, int b) { return new Int2(a.X / b, a.Y / b); }
		public static bool operator ==(Int2 a, Int2 b) { return a.X == b.X && a.Y == b.Y; }
		public static bool operator !=(Int2 a, Int2 b) { return !(a == b); }
		public static implicit operator Float2(Int2 a) { return new Float2(a.X, a.Y); }

		public override bool Equals(object obj) { return obj is Int2 && this == (Int2)obj; }
		public override int GetHashCode() { return System.HashCode.Combine(X, Y); }
		public override string ToString() { return X + ", " + Y; }
	}
}
