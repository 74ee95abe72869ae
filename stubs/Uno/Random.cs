// Stand-in for the runtime's seeded random generator (Uno.Random): deterministic, the same seed
// always gives the same sequence. A xorshift generator whose state is mixed from the seed.
namespace Uno
{
	public class Random
	{
		uint _state;

		public Random(int seed)
		{
			SetSeed(seed);
		}

		public void SetSeed(int seed)
		{
			// Mixing keeps seed 0 (and other small seeds) away from the all-zero state.
			uint z = (uint)seed * 0x9E3779B9u + 0x6A09E667u;
			z = (z ^ (z >> 16)) * 0x85EBCA6Bu;
			z = (z ^ (z >> 13)) * 0xC2B2AE35u;
			z ^= z >> 16;
			_state = z == 0 ? 0x2545F491u : z;
		}

		uint Next()
		{
			_state ^= _state << 13;
			_state ^= _state >> 17;
			_state ^= _state << 5;
			return _state;
		}

		/// <summary>A value in [0, 1).</summary>
		public float NextFloat()
		{
			return (Next() >> 8) * (1f / 16777216f);
		}

		public Float3 NextFloat3()
		{
			return new Float3(NextFloat(), NextFloat(), NextFloat());
		}

		public Float4 NextFloat4()
		{
			return new Float4(NextFloat(), NextFloat(), NextFloat(), NextFloat());
		}

		/// <summary>A value in [0, max).</summary>
		public int NextInt(int max)
		{
			return (int)(NextFloat() * max);
		}
	}
}
