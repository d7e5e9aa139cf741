/*
 * Turns rows into typed table objects. For each row, Load points the shared m_Table at that row
 * and sets the key, then new T() runs T's field initializers, which read the row through the Get
 * helpers, and the base constructor writes the key into id. Rows live in one SortedList per closed
 * generic type, so lookups by key, by range and by index all read the same data. A reload swaps in
 * a new list and flags the previous objects as not valid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TELRELIN.GameData
{
	/// <summary>
	/// Base of every data table. m_Table is the row being loaded; the Get helpers read its cells
	/// from the field initializers of the row object. A missing column or an empty cell gives
	/// 0, "" or an empty array.
	/// </summary>
	public class _GAMEDATA_
	{
		public enum AtkType : byte { }

		public enum Race : byte { }

		/// <summary>
		/// Shared by all tables and set to one row at a time by Load; outside a load it is null, so
		/// every getter gives its default.
		/// </summary>
		protected static Dictionary<string, string> m_Table;

		public bool m_Valid = true;

		public bool Valid { get { return m_Valid; } }

		/// <summary>
		/// Gives the trimmed cell text, or "" when there is no row, no such column or a null cell;
		/// a cell of only spaces therefore counts as empty.
		/// </summary>
		static string Cell(string name)
		{
			string value;
			if (m_Table == null || !m_Table.TryGetValue(name, out value) || value == null) return string.Empty;
			return value.Trim();
		}

		/// <summary>
		/// Turns a comma list into an array and trims each piece: "1, 2,3" gives [1, 2, 3], and an
		/// empty cell gives a zero-length array rather than one empty element.
		/// </summary>
		static T[] Split<T>(string cell, Func<string, T> parse)
		{
			if (cell == string.Empty) return new T[0];
			return Array.ConvertAll(cell.Split(','), s => parse(s.Trim()));
		}

		/// <summary>
		/// Reads numbered columns starting at 1: name "elem" with count 3 reads elem1, elem2 and
		/// elem3 through read, so absent columns take read's default.
		/// </summary>
		static T[] Columns<T>(string name, int count, Func<string, T> read)
		{
			T[] values = new T[count];
			for (int i = 0; i < count; i++)
				values[i] = read(name + (i + 1));
			return values;
		}

		public static string GetString(string name, string def = "")
		{
			string cell = Cell(name);
			return cell == string.Empty ? def : cell;
		}

		public static int GetInt(string name)
		{
			string cell = Cell(name);
			return cell == string.Empty ? 0 : int.Parse(cell, CultureInfo.InvariantCulture);
		}

		public static byte GetByte(string name)
		{
			string cell = Cell(name);
			return cell == string.Empty ? (byte)0 : byte.Parse(cell, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// def applies only to an empty or absent cell; a 0 written in the cell stays 0.
		/// </summary>
		public static uint GetUInt(string name, uint def = 0)
		{
			string cell = Cell(name);
			return cell == string.Empty ? def : uint.Parse(cell, CultureInfo.InvariantCulture);
		}

		public static ushort GetUShort(string name)
		{
			string cell = Cell(name);
			return cell == string.Empty ? (ushort)0 : ushort.Parse(cell, CultureInfo.InvariantCulture);
		}

		public static long GetLong(string name)
		{
			string cell = Cell(name);
			return cell == string.Empty ? 0 : long.Parse(cell, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Parsing uses the invariant culture, so "1.5" reads the same on every machine; a cell
		/// that is not a number makes Parse throw, as in every numeric getter here.
		/// </summary>
		public static float GetFloat(string name, float def = 0)
		{
			string cell = Cell(name);
			return cell == string.Empty ? def : float.Parse(cell, CultureInfo.InvariantCulture);
		}

		public static uint[] GetUIntArray(string name)
		{
			return Split(Cell(name), s => uint.Parse(s, CultureInfo.InvariantCulture));
		}

		public static int[] GetIntArray(string name)
		{
			return Split(Cell(name), s => int.Parse(s, CultureInfo.InvariantCulture));
		}

		public static string[] GetStringArray(string name)
		{
			return Split(Cell(name), s => s);
		}

		public static byte[] GetByteToArray(string name)
		{
			return Split(Cell(name), s => byte.Parse(s, CultureInfo.InvariantCulture));
		}

		public static uint[] GetUIntToArray(string name, int count)
		{
			return Columns(name, count, n => GetUInt(n));
		}

		public static int[] GetintToArray(string name, int count)
		{
			return Columns(name, count, GetInt);
		}

		public static string[] GetStringToArray(string name, int count)
		{
			return Columns(name, count, n => GetString(n));
		}

		/// <summary>Reads the columns string.Format(format, i, j) for i in 1..count1, j in 1..count2.</summary>
		public static int[,] GetIntToArray2(string format, int count1, int count2)
		{
			int[,] values = new int[count1, count2];
			for (int i = 0; i < count1; i++)
				for (int j = 0; j < count2; j++)
					values[i, j] = GetInt(string.Format(format, i + 1, j + 1));
			return values;
		}
	}

	/// <summary>
	/// A table of rows of type T sorted by key K. Load makes one T a row; the key comes from the
	/// "id" column or the table's KeyFunc.
	/// </summary>
	public class _GAMEDATA_<K, T> : _GAMEDATA_ where T : _GAMEDATA_<K, T>, new()
	{
		/// <summary>
		/// Reads the key of the row now in m_Table; returning false skips that row.
		/// </summary>
		public delegate bool KeyFunc(out K key);

		/// <summary>
		/// Static per closed type, and _GAMEDATA_&lt;T&gt; adds no fields, so _POINTDATA_.GetData
		/// and _GAMEDATA_&lt;uint, _POINTDATA_&gt;.GetData read this same list; it is null until
		/// the first Load.
		/// </summary>
		public static SortedList<K, T> m_datas;

		static K s_LoadingKey;

		public K id;

		/// <summary>
		/// C# runs T's field initializers before this base constructor, so id is set last, from the
		/// key Load has just made.
		/// </summary>
		protected _GAMEDATA_()
		{
			id = s_LoadingKey;
		}

		public static T GetData(K key)
		{
			T data;
			if (m_datas == null || !m_datas.TryGetValue(key, out data)) return null;
			return data;
		}

		public static List<T> RangeData(K lower, K upper)
		{
			if (m_datas == null) return new List<T>();
			return m_datas.RangeValue(lower, upper);
		}

		/// <summary>
		/// The index follows key order, so 0 is the row with the smallest key.
		/// </summary>
		public static T GetByIndex(int index)
		{
			if (m_datas == null || index < 0 || index >= m_datas.Count) return null;
			return m_datas.Values[index];
		}

		public static void Load(List<Dictionary<string, string>> Data_list)
		{
			// The default key is the id column converted to K; a row with an empty id is skipped.
			Load(Data_list, delegate(out K key)
			{
				string cell = GetString("id");
				key = cell == string.Empty ? default(K) : (K)Convert.ChangeType(cell, typeof(K), CultureInfo.InvariantCulture);
				return cell != string.Empty;
			});
		}

		public static void Load(List<Dictionary<string, string>> Data_list, KeyFunc keyFunc)
		{
			// A null list keeps the current rows and their Valid flags unchanged.
			if (Data_list == null) return;

			// Objects from the last load that are still held elsewhere now report Valid false.
			if (m_datas != null)
				foreach (T data in m_datas.Values)
					data.m_Valid = false;

			SortedList<K, T> pList = new SortedList<K, T>();
			foreach (Dictionary<string, string> Item in Data_list)
			{
				m_Table = Item;
				// The key must be in s_LoadingKey before new T(), so that the constructor can copy
				// it into id.
				if (!keyFunc(out s_LoadingKey)) continue;
				// On a duplicate key the later row replaces the earlier one.
				pList[s_LoadingKey] = new T();
			}
			// Cleared so that Get calls made outside a load give defaults instead of reading the
			// last row.
			m_Table = null;
			m_datas = pList;
		}
	}

	/// <summary>A table keyed by uint; it shares its rows with _GAMEDATA_&lt;uint, T&gt;.</summary>
	public class _GAMEDATA_<T> : _GAMEDATA_<uint, T> where T : _GAMEDATA_<uint, T>, new()
	{
	}
}
