/*
 * Static helpers shared by the game code: random integers, floats, per-mille odds and weighted
 * picks, each available from a shared System.Random or as an extension on the project's own
 * Random, plus per-mille scaling, clamping, fixed-point timestamps, colour construction,
 * query-string parsing, directory creation, MD5 hex strings and range queries on SortedList. The
 * shared generator is null until Initialize runs, so the overloads without a Random argument, the
 * weighted picks among them, need Initialize first. BigTime also reads the stopwatch that
 * Initialize starts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Linq;
using UnityEngine;

namespace TELRELIN
{
	public static class Utility
	{
		/// <summary>
		/// Assigned only in Initialize; the overloads without a Random argument depend on it.
		/// </summary>
		private static System.Random random;
		static System.Diagnostics.Stopwatch stopwatch = new Stopwatch();
		/// <summary>
		/// Unix epoch in UTC, the zero point for Time, BigTime and BigToDate.
		/// </summary>
		public static System.DateTime	g_StartTime = new System.DateTime(1970, 1, 1, 0, 0, 0,System.DateTimeKind.Utc);
		/// <summary>
		/// Low byte of each BigTime value; being a byte, it wraps from 255 back to 0.
		/// </summary>
		static byte						g_BigTimeSequence = 0;
		
		public static void Initialize()
		{
			random = new System.Random();
			stopwatch.Start();
		}

		#region Random Integer
		public static int GetRandomInt()
		{
			return random.Next();
		}

		public static int GetRandomInt(this Random r)
		{
			return r.Next();
		}

		/// <summary>
		/// Next() is never negative, so for a positive n the result is in 0..n-1; n of 0 returns 0
		/// instead of dividing by zero.
		/// </summary>
		public static int GetRandomInt(int n)
		{
			if (n == 0) return 0;
			return random.Next() % n;
		}

		public static int GetRandomInt(this Random r, int n)
		{
			if (n == 0) return 0;
			return r.Next() % n;
		}

		/// <summary>
		/// Both bounds are inclusive and may be given in either order, e.g. (3, 5) returns 3 +
		/// Next() % 3, i.e. 3, 4 or 5.
		/// </summary>
		public static int GetRandomInt(int lower, int upper)
		{
			if (lower == upper) return lower;
			else if (lower > upper) return upper + GetRandomInt(lower - upper + 1);
			else return lower + GetRandomInt(upper - lower + 1);
		}

		public static int GetRandomInt(this Random r, int lower, int upper)
		{
			if (lower == upper) return lower;
			else if (lower > upper) return upper + GetRandomInt(r, lower - upper + 1);
			else return lower + GetRandomInt(r, upper - lower + 1);
		}
		#endregion

		#region Cumulative Distribution
		/// <summary>
		/// Receives the running total so far, the entry's index and its weight, and returns the new
		/// running total.
		/// </summary>
		public delegate int CumulativeFunc(int cumulative, int index, int prob);

		public static int CumulativeDistribution(int[] nProb)
		{
			return CumulativeDistribution(nProb, 0);
		}

		public static int CumulativeDistribution(int[] nProb, int divider)
		{
			return CumulativeDistribution(nProb, divider, (int cumulative, int index, int prob) => cumulative + prob);
		}

		/// <summary>
		/// Picks an index with chance proportional to its weight and returns -1 for null or empty
		/// input or a total of zero or less.
		/// </summary>
		public static int CumulativeDistribution(int[] nProb, int divider, CumulativeFunc func)
		{
			int result = -1;

			if (nProb == null || nProb.Length == 0)
				return result;

			// Prefix totals starting at 0; entry i owns the half-open range from list[i] to
			// list[i+1].
			List<int> list = new List<int>();
			list.Add(0);

			for (int i = 0; i < nProb.Length; i++)
			{
				list.Add(func(list[list.Count - 1], i, nProb[i]));
			}
			if (list[list.Count - 1] <= 0)
				return result;
			// When the weights sum below divider, the gap becomes one extra slot with index
			// nProb.Length, e.g. {30, 20} with divider 100 gives [0, 30, 50, 100]: rolls 0-29
			// return 0, 30-49 return 1 and 50-99 return 2.
			if (list[list.Count - 1] < divider)
				list.Add(divider);

			// Draws uniformly from 0 up to, but not including, the final total.
			int randomValue = random.Next(0, list[list.Count - 1]);
			for (int i = 0; i < list.Count - 1 && result == -1; i++)
			{
				if (randomValue >= list[i] && randomValue < list[i + 1])
				{
					result = i;
				}
			}
			if (result == -1)
				result = 4;

			return result;
		}

		public static int CumulativeDistribution(this Random r, int[] nProb)
		{
			return CumulativeDistribution(r, nProb, 0);
		}

		public static int CumulativeDistribution(this Random r, int[] nProb, int divider)
		{
			return CumulativeDistribution(r, nProb, divider, (int cumulative, int index, int prob) => cumulative + prob);
		}

		/// <summary>
		/// Same selection as the static version, but the roll comes from r through GetRandomInt,
		/// i.e. Next() modulo the total.
		/// </summary>
		public static int CumulativeDistribution(this Random r, int[] nProb, int divider, CumulativeFunc func)
		{
			int result = -1;

			if (nProb == null || nProb.Length == 0)
				return result;

			List<int> list = new List<int>();
			list.Add(0);

			for (int i = 0; i < nProb.Length; i++)
			{
				list.Add(func(list[list.Count - 1], i, nProb[i]));
			}
			if (list[list.Count - 1] <= 0)
				return result;
			if (list[list.Count - 1] < divider)
				list.Add(divider);

			int randomValue = r.GetRandomInt(list[list.Count - 1]);
			for (int i = 0; i < list.Count - 1 && result == -1; i++)
			{
				if (randomValue >= list[i] && randomValue < list[i + 1])
				{
					result = i;
				}
			}
			if (result == -1)
				result = 4;

			return result;
		}
		#endregion

		#region Probabilistic Boolean
		/// <summary>
		/// prob is out of 1000, so 250 gives a 25% chance, 0 or less is never true and 1000 or more
		/// is always true.
		/// </summary>
		public static bool Prob1000(int prob)
		{
			return GetRandomInt(1000) < prob;
		}

		public static bool Prob100(int prob)
		{
			return GetRandomInt(100) < prob;
		}

		public static bool Prob1000(this Random r, int prob)
		{
			return r.GetRandomInt(1000) < prob;
		}

		public static bool Prob100(this Random r, int prob)
		{
			return r.GetRandomInt(100) < prob;
		}
		#endregion

		#region Random Float
		public static float GetRandomFloat()
		{
			return (float)random.NextDouble();
		}

		public static float GetRandomFloat(this Random r)
		{
			return (float)r.NextDouble();
		}

		/// <summary>
		/// Uniform in [a, b) when a &lt; b, since NextDouble returns values from 0 up to, but not
		/// including, 1.
		/// </summary>
		public static float GetRandomFloat(float a, float b)
		{
			return a + (float)random.NextDouble() * (b - a);
		}

		public static float GetRandomFloat(this Random r, float a, float b)
		{
			return a + (float)r.NextDouble() * (b - a);
		}
		#endregion

		#region Normal Distribution
		/// <summary>
		/// Draws x uniformly from [k, K) and returns (sinh(x) - sinh(k)) / (sinh(K) - sinh(k)), a
		/// value from 0 up to 1 for k &lt; K, weighted by the shape of sinh over that interval.
		/// </summary>
		public static float GetNormalDistribution(float k, float K)
		{
			double sinh_k = Math.Sinh(k);
			double sinh = Math.Sinh(GetRandomFloat(k, K));
			return (float)(sinh - sinh_k) / (float)(Math.Sinh(K) - sinh_k);
		}

		public static float GetNormalDistribution(this Random r, float k, float K)
		{
			double sinh_k = Math.Sinh(k);
			double sinh = Math.Sinh(GetRandomFloat(r, k, K));
			return (float)(sinh - sinh_k) / (float)(Math.Sinh(K) - sinh_k);
		}

		public static float GetNormalDistribution(float k, float K, float a, float b)
		{
			return a + GetNormalDistribution(k, K) * (b - a);
		}

		public static float GetNormalDistribution(this Random r, float k, float K, float a, float b)
		{
			return a + GetNormalDistribution(r, k, K) * (b - a);
		}
		#endregion

		#region Multiply, Divide
		/// <summary>
		/// Scales value by rate per mille, e.g. Rate(2000, 150) = 300; values outside roughly
		/// ±0x80000 multiply in long so the intermediate product does not overflow int.
		/// </summary>
		public static int Rate(int value, int rate)
		{
			if (value > 0x7FFFF) return (int)((long)value * rate / 1000);
			else if (value < -0x80000) return (int)((long)value * rate / 1000);
			else return (value * rate / 1000);
		}
		#endregion

		public static int Clamp(int x, int min, int max)
		{
			if (x < min)
				x = min;
			else if (x > max)
				x = max;
			return x;
		}

		public static float Clamp(float x, float min, float max)
		{
			if (x < min)
				x = min;
			else if (x > max)
				x = max;
			return x;
		}

		#region BigTime
		/// <summary>
		/// Whole seconds since the Unix epoch, UTC, with the fraction truncated.
		/// </summary>
		public static long Time()
		{	// 당장은 ElapsedTicks을 어떻게 해볼 생각이 없으니...
			return (System.DateTime.UtcNow.Ticks - g_StartTime.Ticks) / 10000000L;
		}

		public static long BigTime()
		{
			return BigTime(System.DateTime.UtcNow);
		}

		/// <summary>
		/// Packs a time as 32.32 fixed-point seconds since the epoch: integer seconds in the upper
		/// 32 bits, a 24-bit fraction, then the 8-bit sequence byte at the bottom.
		/// </summary>
		public static long BigTime(System.DateTime date)
		{
			// 일단은 ElapsedTicks으로 하면 너무 2**55이 부족하다고 하니...
			long time = (date.Ticks - g_StartTime.Ticks);
			// Keeps the date to the millisecond and fills the sub-millisecond ticks from the
			// stopwatch.
			time = ((time / 10000L) * 10000L) + (stopwatch.Elapsed.Ticks % 10000L);
			// 10,000,000 ticks make a second; the whole seconds are shifted into the bits above
			// the 24-bit fraction.
			long bigTime = (time / 10000000L) << 24;
			// The leftover ticks are scaled to 1/2^24 s units, e.g. 1.5 s gives 1 << 24 plus
			// 5,000,000 * 2^24 / 10^7 = 8,388,608.
			bigTime = bigTime + ((time % 10000000L) << 24) / 10000000L;
			// Makes room for the sequence byte; the 1.5 s example becomes 6,442,450,944.
			bigTime = bigTime << 8;
			// The sequence byte separates values produced within the same sub-millisecond instant,
			// up to 256 of them before it wraps.
			return (long)(bigTime + g_BigTimeSequence++);
		}

		/// <summary>
		/// Divides by 2^32 to get seconds, so 6,442,450,944 becomes 1.5 s after the epoch; the
		/// result is converted to local time.
		/// </summary>
		public static System.DateTime BigToDate(long big_time)
		{
			double sec_time = ( (double)big_time / 4294967296.0 );
			return g_StartTime.AddSeconds( sec_time ).ToLocalTime();
		}
		#endregion
		
		#region Color
		/// <summary>
		/// Unpacks 0xAARRGGBB, e.g. 0x80FF0000 gives red 1, green 0, blue 0 and alpha 128/255.
		/// </summary>
		public static Color NewColor(uint uARGB)
		{
			return NewColor((byte)((uARGB >> 16) & 0xFF), (byte)((uARGB >> 8) & 0xFF), (byte)(uARGB & 0xFF), (byte)((uARGB >> 24) & 0xFF));
		}

		public static Color NewColor(byte r, byte g, byte b, byte a)
		{
			return new Color((float)r / 255.0f, (float)g / 255.0f, (float)b / 255.0f, (float)a / 255.0f);
		}

		/// <summary>
		/// h is in degrees in [0, 360).
		/// </summary>
		public static Color NewColor(float h, float s, float v, float a)
		{
			if( s == 0f)
			{
				return new Color(v, v, v, a);
			}
			else
			{
				// Splits the hue into six 60-degree sectors; hi is the sector and f the position
				// within it.
				h = h / 60f;
				int   hi = Mathf.FloorToInt(h);
				float f = h - (float)hi;
				float p = v * (1 - s);
				float q = v * (1 - s * f);
				float t = v * (1 - s * (1-f));
				
				// Sectors 0-4 have their own cases; the default covers sector 5 (300-360 degrees).
				switch( hi )	
				{
					case 0: return new Color( v, t, p, a );
					case 1: return new Color( q, v, p, a );
					case 2: return new Color( p, v, t, a );
					case 3: return new Color( p, q, v, a );
					case 4: return new Color( t, p, v, a );
					default: return new Color( v, p, q, a );
				}
			}
			
		}
		#endregion

		/// <summary>
		/// Splits key=value pairs on '&amp;'; values stay strings and are not URL-decoded.
		/// </summary>
		public static Hashtable ParseQuery(string query)
		{
			string[] kvp_pairs = query.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
			Hashtable table = new Hashtable();

			foreach (string kvp_p in kvp_pairs)
			{
				string[] kvp = kvp_p.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
				// Pairs must split into exactly two non-empty parts, so "a=" and "a=1=2" are
				// dropped; for a repeated key the first value is kept.
				if (kvp.Count() == 2 && !table.ContainsKey(kvp[0]))
				{
					table.Add(kvp[0], kvp[1]);
				}
			}
			return table;
		}

		/// <summary>
		/// Creates every missing parent directory of path, outermost first; the last path component
		/// is treated as a file name and not created, e.g. "a/b/c.txt" creates a and a/b.
		/// </summary>
		public static void MakeDirectories(string path)
		{
			string _path = Path.GetDirectoryName(path);
			while (!Directory.Exists(_path))
			{
				MakeDirectories(_path);
				Directory.CreateDirectory(_path);
			}
		}

		public static string MD5(string p)
		{
			// Encoding.Default is the platform's default encoding, so the bytes hashed for
			// non-ASCII text depend on the platform.
			return MD5(Encoding.Default.GetBytes(p));
		}

		public static string MD5(byte[] bytes)
		{
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] hashBytes = md5.ComputeHash(bytes);
			return HashString(hashBytes, 0, hashBytes.Length);
		}

		/// <summary>
		/// Writes each byte as two lowercase hex digits, stopping at length bytes or the array's
		/// end.
		/// </summary>
		public static string HashString(byte[] hashBytes, int index, int length)
		{
			string hashString = string.Empty;
			for (int i = 0; i + index < hashBytes.Length && i < length; i++)
			{
				hashString += Convert.ToString(hashBytes[i + index], 16).PadLeft(2, '0');
			}
			// A result shorter than 32 characters is padded with leading zeros, matching an MD5
			// string's width.
			return hashString.PadLeft(32, '0');
		}

		/// <summary>
		/// Searches the sorted slice starting at index for length items; returns the match's
		/// position or the bitwise complement of the insertion point, and ~list.Count for an empty
		/// or out-of-range slice.
		/// </summary>
		public static int BinarySearch<T>(this IList<T> list, T value, int index, int length, IComparer<T> comparer)
		{
			if (list == null)
				throw new ArgumentNullException("list");
			if (index >= list.Count) return ~list.Count;
			if (index < 0 || length <= 0) return ~list.Count;
			// A length that runs past the end is cut to the items that exist.
			if (length + index > list.Count) length = list.Count - index;

			int lo = index;
			int hi = index + length - 1;
			while (lo <= hi)
			{
				int i = lo + ((hi - lo) >> 1);
				int order = comparer.Compare(list[i], value);

				if (order == 0) { return i; }
				if (order < 0) { lo = i + 1; } else { hi = i - 1; }
			}

			// lo is where value would be inserted to keep the slice sorted.
			return ~lo;
		}
		/// <summary>
		/// 가운에 포함된 키-값 쌍을 반환합니다.
		/// </summary>
		/// <typeparam name="K">키 자료형.</typeparam>
		/// <typeparam name="V">값 자료형.</typeparam>
		/// <param name="sortedList">SortedList로부터 반환됩니다.</param>
		/// <param name="lower">하위 범위.</param>
		/// <param name="upper">상위 범위.</param>
		public static List<KeyValuePair<K, V>> Range<K, V>(this SortedList<K, V> sortedList, K lower, K upper)
		{
			List<KeyValuePair<K, V>> result = new List<KeyValuePair<K, V>>();

			// search lower.
			int left = BinarySearch(sortedList.Keys, lower, 0, sortedList.Count, sortedList.Comparer);
			// A missing lower bound becomes the first key greater than it, so left is the first
			// key >= lower.
			if (left < 0)
				left = ~left;

			if (left >= sortedList.Count) return result;

			// Searching only from left onward keeps right from landing before left.
			int right = BinarySearch(sortedList.Keys, upper, left, sortedList.Count - left, sortedList.Comparer);
			// If upper would be inserted at left, no key in range is <= upper, e.g. keys {10, 20}
			// with lower 11 and upper 15.
			if (right < 0 && ~right == left) return result;
			// A missing upper bound steps back to the last key below it, e.g. keys {10, 20, 30}
			// with range 15..25 give left 1 and right 1, returning only 20.
			if (right < 0) right = ~right - 1;

			if (right >= sortedList.Count)
				right = sortedList.Count - 1;

			for (int n = left; n <= right; n++)
				result.Add(sortedList.ElementAt(n));

			return result;
		}

		/// <summary>
		/// 가운에 포함된 SortedList의 값을 반환합니다.
		/// </summary>
		/// <typeparam name="K">키 자료형.</typeparam>
		/// <typeparam name="V">값 자료형.</typeparam>
		/// <param name="sortedList">SortedList로부터 반환됩니다.</param>
		/// <param name="lower">하위 범위.</param>
		/// <param name="upper">상위 범위.</param>
		public static List<V> RangeValue<K, V>(this SortedList<K, V> sortedList, K lower, K upper)
		{
			// Same bound search as Range, returning only the values between the bounds, both
			// inclusive.
			int left = BinarySearch(sortedList.Keys, lower, 0, sortedList.Count, sortedList.Comparer);
			if (left < 0)
				left = ~left;

			if (left >= sortedList.Count) return new List<V>();

			int right = BinarySearch(sortedList.Keys, upper, left, sortedList.Count - left, sortedList.Comparer);
			if (right < 0 && ~right == left) return new List<V>();
			if (right < 0) right = ~right - 1;

			if (right >= sortedList.Count)
				right = sortedList.Count - 1;

			List<V> values = new List<V>(right - left + 1);
			for (int n = left; n <= right; n++)
				values.Add(sortedList.Values.ElementAt(n));
			return values;
		}

		/// <summary>
		/// 가운에 포함된 SortedList의 키를 반환합니다.
		/// </summary>
		/// <typeparam name="K">키 자료형.</typeparam>
		/// <typeparam name="V">값 자료형.</typeparam>
		/// <param name="sortedList">SortedList로부터 반환됩니다.</param>
		/// <param name="lower">하위 범위.</param>
		/// <param name="upper">상위 범위.</param>
		public static List<K> RangeKey<K, V>(this SortedList<K, V> sortedList, K lower, K upper)
		{
			// Same bound search as Range, returning only the keys between the bounds, both
			// inclusive.
			int left = BinarySearch(sortedList.Keys, lower, 0, sortedList.Count, sortedList.Comparer);
			if (left < 0)
				left = ~left;

			if (left >= sortedList.Count) return new List<K>();

			int right = BinarySearch(sortedList.Keys, upper, left, sortedList.Count - left, sortedList.Comparer);
			if (right < 0 && ~right == left) return new List<K>();
			if (right < 0) right = ~right - 1;

			if (right >= sortedList.Count)
				right = sortedList.Count - 1;

			List<K> values = new List<K>(right - left + 1);
			for (int n = left; n <= right; n++)
				values.Add(sortedList.Keys.ElementAt(n));
			return values;
		}
	}
}
