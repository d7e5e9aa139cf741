using System;
using System.Collections.Generic;

namespace TELRELIN
{
/// <summary>
/// Mersenne Twister MT19937 in an instance, so the same Seed reproduces the same sequence on any
/// platform.
/// </summary>
public class Random
{
	#region Mersenne Twister
	/* Period parameters */
	private const int N = 624;
	private const int M = 397;
	private const uint UPPER_MASK = 0x80000000U; /* most significant w-r bits */
	private const uint LOWER_MASK = 0x7fffffffU; /* least significant r bits */

	public int Seed; 
	private uint[] mag01 = { 0x0, 0x9908b0dfU };
	private uint[] mt = new uint[N];
	private int mti = N + 1; /* mti==N+1 means mt[N] is not initialized */
	#endregion
	public Random(int seed)
	{
		this.Seed = seed;
		// Initial
		uint s = (uint)seed;
		mt[0] = s & 0xffffffffU;
		for (mti = 1; mti < N; mti++)
		{
			mt[mti] = (1812433253U * (mt[mti - 1] ^ (mt[mti - 1] >> 30)) + (uint)mti);
			/* See Knuth TAOCP Vol2. 3rd Ed. P.106 for multiplier. */
			/* In the previous versions, MSBs of the seed affect   */
			/* only MSBs of the array mt[].                        */
			mt[mti] &= 0xffffffffU;
			/* for >32 bit machines */
		}
	}

	/// <summary>
	/// Copies the whole state, so the copy continues the original's sequence from the same point
	/// independently.
	/// </summary>
	public Random(Random r)
	{
		this.Seed = r.Seed;
		Array.Copy(r.mag01, this.mag01, mag01.Length);
		Array.Copy(r.mt, this.mt, mt.Length);
		this.mti = r.mti;
	}

	public int Next()
	{
		// Shifting right by one keeps the result in [0, int.MaxValue], which makes it non-negative
		// as an int.
		return (int)((genrand_int32() >> 1));
	}

	public double NextDouble()
	{
		return genrand_int32() * (1.0 / 4294967296.0);
		/* divided by 2^32 */
	}
    
    #region Mersenne Twister
	/* initializes mt[N] with a seed */
	private void init_genrand(uint s)
	{
		mt[0] = s & 0xffffffffU;
		for (mti = 1; mti < N; mti++)
		{
			mt[mti] = (1812433253U * (mt[mti - 1] ^ (mt[mti - 1] >> 30)) + (uint)mti);

			/* In the previous versions, MSBs of the seed affect   */
			/* only MSBs of the array mt[].                        */
			mt[mti] &= 0xffffffffU;
			/* for >32 bit machines */
		}
	}

	/* generates a random number on [0,0xffffffff]-interval */
	private uint genrand_int32()
	{
		uint y;

		if (mti >= N)
		{ /* generate N words at one time */
			int kk;

			if (mti == N + 1)   /* if init_genrand() has not been called, */
				init_genrand(5489U); /* a default initial seed is used */

			for (kk = 0; kk < N - M; kk++)
			{
				y = (mt[kk] & UPPER_MASK) | (mt[kk + 1] & LOWER_MASK);
				mt[kk] = mt[kk + M] ^ (y >> 1) ^ mag01[y & 0x1];
			}
			for (; kk < N - 1; kk++)
			{
				y = (mt[kk] & UPPER_MASK) | (mt[kk + 1] & LOWER_MASK);
				mt[kk] = mt[kk + (M - N)] ^ (y >> 1) ^ mag01[y & 0x1];
			}
			y = (mt[N - 1] & UPPER_MASK) | (mt[0] & LOWER_MASK);
			mt[N - 1] = mt[M - 1] ^ (y >> 1) ^ mag01[y & 0x1];

			mti = 0;
		}

		y = mt[mti++];
		y ^= (y >> 11);
		y ^= (y << 7) & 0x9d2c5680U;
		y ^= (y << 15) & 0xefc60000U;
		y ^= (y >> 18);

		return y;
	}
	#endregion

	/// <summary>
	/// Fisher–Yates shuffle
	/// </summary>
	/// <param name="list"></param>
	public static void ShuffleList<T>(IList<T> list)
	{
		// Uses a new System.Random rather than the seeded generator, so the shuffle cannot be
		// reproduced from a seed.
		System.Random rng = new System.Random();

		int n = list.Count;
		while (n > 1)
		{
			n--;
			int k = rng.Next(n + 1);
			T value = list[k];
			list[k] = list[n];
			list[n] = value;
		}		
	}
}
}
