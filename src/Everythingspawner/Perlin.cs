using Uno;

namespace Everythingspawner
{
	/// <summary>
	/// Seeded two-dimensional gradient noise. Positions are divided by scale, so a larger scale
	/// gives broader features; the same seed always gives the same values, in about -1 to 1.
	/// </summary>
	public class Perlin
	{
		readonly int[] _permutation = new int[512];
		readonly double _scale;

		public Perlin(int seed, double scale)
		{
			_scale = scale;
			var order = new int[256];
			for (int i = 0; i < 256; i++)
				order[i] = i;
			var random = new Random(seed);
			for (int i = 255; i > 0; i--)
			{
				int j = random.NextInt(i + 1);
				int swap = order[i];
				order[i] = order[j];
				order[j] = swap;
			}
			for (int i = 0; i < 512; i++)
				_permutation[i] = order[i & 255];
		}

		public double getNoiseLevelAtPosition(int x, int y)
		{
			double px = x / _scale;
			double py = y / _scale;
			int cellX = (int)System.Math.Floor(px);
			int cellY = (int)System.Math.Floor(py);
			double fx = px - cellX;
			double fy = py - cellY;
			int ix = cellX & 255;
			int iy = cellY & 255;

			double u = Fade(fx);
			double v = Fade(fy);
			double bottom = Lerp(Gradient(_permutation[_permutation[ix] + iy], fx, fy), Gradient(_permutation[_permutation[ix + 1] + iy], fx - 1, fy), u);
			double top = Lerp(Gradient(_permutation[_permutation[ix] + iy + 1], fx, fy - 1), Gradient(_permutation[_permutation[ix + 1] + iy + 1], fx - 1, fy - 1), u);
			return Lerp(bottom, top, v);
		}

		/// <summary>6t⁵ − 15t⁴ + 10t³: flat at both ends, so cells join smoothly.</summary>
		static double Fade(double t)
		{
			return t * t * t * (t * (t * 6 - 15) + 10);
		}

		static double Lerp(double a, double b, double t)
		{
			return a + (b - a) * t;
		}

		/// <summary>The dot product of (x, y) with one of eight directions picked by hash.</summary>
		static double Gradient(int hash, double x, double y)
		{
			switch (hash & 7)
			{
				case 0: return x + y;
				case 1: return x - y;
				case 2: return -x + y;
				case 3: return -x - y;
				case 4: return x;
				case 5: return -x;
				case 6: return y;
				default: return -y;
			}
		}
	}
}
