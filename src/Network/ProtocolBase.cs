/*
 * Provides the base for protocol messages and a comma-separated text format for their fields.
 * Binary packing and unpacking go through virtual Pack and Unpack overloads that forward to
 * DefaultPack and DefaultUnpack. Text goes through ToString/DefaultToString and
 * Parse/DefaultParse. In this class every one of these hooks does nothing or returns an empty or
 * false result, so the real work lies in overrides. The static ArrayToString helpers write values
 * with a comma after each one. The Parse helpers read that text back, each consuming one field
 * from the front of a string passed by ref, so a subclass must parse its fields in the same order
 * it writes them.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.Network
{
	public class ProtocolBase
	{
		/// <summary>
		/// Reads one 32-bit unsigned value with GetU32 from a new unpacker over the buffer and
		/// casts it to ProtocolID. It needs no instance, so the ID can be read before any subclass
		/// object exists.
		/// </summary>
		static public ProtocolID UnpackProtocolID(byte[] UnpackData)
		{
			BinaryUnpacker bu = new BinaryUnpacker(UnpackData);
			return (ProtocolID)bu.GetU32();
		}

        public ProtocolBase() { }

        public ProtocolID ID { get; set; }

        public int UnpackedIndex { get; set; }

		/// <summary>
		/// The parameterless form always asks for the ID to be packed as well. In this class the
		/// chain ends in an empty DefaultPack, so nothing is written unless a subclass overrides
		/// it.
		/// </summary>
		public void Pack() { Pack(true); }
		public virtual void Pack(bool packID) { DefaultPack(packID); }
        public virtual void DefaultPack(bool packID)
		{
		}

		public virtual void PackMembers(ref BinaryPacker packer)
		{
		}

        public byte[] Data;

        public NetworkError SendResult;

        /// <summary>
        /// Mirrors Pack: the one-argument form expects the ID in the data, and the base chain ends
        /// in an empty DefaultUnpack.
        /// </summary>
        public void Unpack(byte[] UnpackData) { Unpack(UnpackData, true); }
		public virtual void Unpack(byte[] UnpackData, bool unpackID) { DefaultUnpack(UnpackData, unpackID); }
        public virtual void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
		}

		public virtual void UnpackMembers(ref BinaryUnpacker unpacker)
		{
		}

		/// <summary>
		/// This offset overload is a separate virtual with an empty body, and it does not forward
		/// to DefaultUnpack.
		/// </summary>
		public virtual void Unpack(byte[] UnpackData, uint offset)
		{
		}

		/// <summary>
		/// The text comes from DefaultToString, which returns an empty string here. A plain
		/// ProtocolBase therefore prints as nothing, and ArrayToString renders it as "{},".
		/// </summary>
		public override string ToString()
		{
			return DefaultToString();
		}
		public virtual string DefaultToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// p is passed by value, so DefaultParse consumes a local copy and the caller's string is
		/// unchanged. With the base DefaultParse the result is always false.
		/// </summary>
		public virtual bool Parse(string p)
		{
			return DefaultParse(ref p);
		}

		/// <summary>
		/// A direct subclass calls this when its text starts with '{' and skips a base block only
		/// on true. ProtocolBase writes no text, so that '{' opens the subclass's first field.
		/// </summary>
		public virtual bool DefaultParse(ref string p)
		{
			return false;
		}

		/// <summary>
		/// Each element is written in lowercase hex followed by a comma, including the last one.
		/// For example, {10, 255} gives "[a,ff,]", and an empty array gives "[]". The ParseArray
		/// overloads need that comma after every element.
		/// </summary>
		public static string ArrayToString(byte[] values)
		{
			string str = "[";
			foreach (byte value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		public static string ArrayToString(ushort[] values)
		{
			string str = "[";
			foreach (ushort value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		public static string ArrayToString(uint[] values)
		{
			string str = "[";
			foreach (uint value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		public static string ArrayToString(ulong[] values)
		{
			string str = "[";
			foreach (ulong value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		/// <summary>
		/// Negative values come out in two's-complement hex of their own width, so (sbyte)-1 gives
		/// "ff". ParseArray reads "ff" as 255, and the cast back to sbyte yields -1 again.
		/// </summary>
		public static string ArrayToString(sbyte[] values)
		{
			string str = "[";
			foreach (sbyte value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		public static string ArrayToString(short[] values)
		{
			string str = "[";
			foreach (short value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		public static string ArrayToString(int[] values)
		{
			string str = "[";
			foreach (int value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		public static string ArrayToString(long[] values)
		{
			string str = "[";
			foreach (long value in values) str += value.ToString("x") + ",";
			return str + "]";
		}
		/// <summary>
		/// Floats and doubles are written in decimal with the invariant culture, so the decimal mark
		/// is always '.'.
		/// </summary>
		public static string ArrayToString(float[] values)
		{
			string str = "[";
			foreach (float value in values) str += value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
			return str + "]";
		}
        public static string ArrayToString(double[] values)
        {
            string str = "[";
            foreach (double value in values) str += value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
            return str + "]";
        }
		/// <summary>
		/// Strings are written as they are, with no quoting or escaping, each followed by a comma.
		/// </summary>
		public static string ArrayToString(string[] values)
		{
			string str = "[";
			foreach (string value in values) str += value + ",";
			return str + "]";
		}
        /// <summary>
        /// Each element is wrapped as "{text},", which is the shape ParseProtocol reads back.
        /// </summary>
        public static string ArrayToString(ProtocolBase[] values)
        {
            string str = "[";
            foreach (ProtocolBase value in values) str += "{" + value.ToString() + "},";
            return str + "]";
        }

		/// <summary>
		/// Every scalar parser here follows one pattern. Empty text or a leading '}' means the
		/// enclosing block has ended, so it returns true and leaves both value and p untouched,
		/// which keeps later fields at their existing values. Otherwise the token runs up to the
		/// first comma, and a missing comma or empty token fails. For bool, any nonzero hex number
		/// counts as true.
		/// </summary>
		protected static bool ParseBool(ref string p, ref bool value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (temp != 0);
            p = p.Substring(pos + 1);
            return true;
		}
		/// <summary>
		/// Unlike the numeric parsers, this accepts an empty token (pos 0), so ",rest" yields an
		/// empty string. Because the token ends at the first comma, the value itself cannot contain
		/// a comma.
		/// </summary>
		protected static bool ParseString(ref string p, ref string value)
        {
			if ((p == string.Empty) || (p[0] == '}')) return true;
			int pos = p.IndexOf(',');
			if (pos < 0) return false;
			value = p.Substring(0, pos);
			p = p.Substring(pos + 1);
			return true;
		}
		/// <summary>
		/// When the parse fails, TryParse still writes its out value, so value is set to 0 even
		/// though false is returned. ParseDouble and ParseLong behave the same way.
		/// </summary>
		protected static bool ParseFloat(ref string p, ref float value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            // Parses with the invariant culture, matching the output of ArrayToString.
            if (!System.Single.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) return false;
            p = p.Substring(pos + 1);
            return true;
		}
        protected static bool ParseDouble(ref string p, ref double value)
        {
            if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            if (!System.Double.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) return false;
            p = p.Substring(pos + 1);
            return true;
        }
		/// <summary>
		/// The token is read as a 64-bit hex number and then cast, so in the default unchecked
		/// context out-of-range input is truncated rather than rejected. For example, "1ff" gives
		/// 0xff.
		/// </summary>
		protected static bool ParseByte(ref string p, ref byte value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            // HexNumber accepts hex digits only, with no sign or 0x prefix, so "-1" fails.
            // Negative values must arrive as two's-complement hex.
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (byte)temp;
            p = p.Substring(pos + 1);
            return true;
		}
		protected static bool ParseSByte(ref string p, ref sbyte value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (sbyte)temp;
            p = p.Substring(pos + 1);
            return true;
        }
		protected static bool ParseUShort(ref string p, ref ushort value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (ushort)temp;
            p = p.Substring(pos + 1);
            return true;
		}
		protected static bool ParseShort(ref string p, ref short value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (short)temp;
            p = p.Substring(pos + 1);
            return true;
		}
		protected static bool ParseUInt(ref string p, ref uint value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (uint)temp;
            p = p.Substring(pos + 1);
            return true;
		}
		protected static bool ParseInt(ref string p, ref int value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            long temp;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = (int)temp;
            p = p.Substring(pos + 1);
            return true;
		}
		/// <summary>
		/// Uses UInt64 rather than Int64, so the full unsigned range parses directly. For example,
		/// "ffffffffffffffff" becomes ulong.MaxValue, while ParseLong reads the same text as -1.
		/// </summary>
		protected static bool ParseULong(ref string p, ref ulong value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            ulong temp;
            if (!System.UInt64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out temp)) return false;
            value = temp;
            p = p.Substring(pos + 1);
            return true;
		}
		protected static bool ParseLong(ref string p, ref long value)
		{
			if ((p == string.Empty) || (p[0] == '}')) return true;
            int pos = p.IndexOf(',');
            if (pos < 1) return false;
            if (!System.Int64.TryParse(p.Substring(0, pos), System.Globalization.NumberStyles.HexNumber, null, out value)) return false;
            p = p.Substring(pos + 1);
            return true;
		}

        /// <summary>
        /// A new T is created before any check, so even the early-true path for an ended block
        /// hands back a default object, never null. After the '{' is stripped, the subclass's
        /// DefaultParse reads the fields, then everything up to and including the next "}," is
        /// skipped. If no "}," remains, p stays where DefaultParse stopped. With the base
        /// DefaultParse the call fails.
        /// </summary>
        public static bool ParseProtocol<T>(ref string p, out T value) where T : ProtocolBase, new()
        {
            value = new T();
            if ((p == string.Empty) || (p[0] == '}')) return true;
            if (p[0] != '{') return false;
            p = p.Substring(1);
            if (!value.DefaultParse(ref p)) return false;
            int pos = p.IndexOf("},");
            if (pos >= 0) p = p.Substring(pos + 2);
            return true;
        }

		/// <summary>
		/// Every ParseArray overload shares this shape. Empty text or '}' gives an empty array and
		/// true; otherwise the text must open with '['. Elements are read until ']' or the end of
		/// the text, so a missing closing bracket at the very end is accepted. After that, the ']'
		/// and one following ',' are consumed. On failure, values stays the empty array set at the
		/// start, while p may be partly consumed. For example, "[1,0,],x" yields {true,false} and
		/// leaves "x".
		/// </summary>
		public static bool ParseArray(ref string p, out bool[] values)
		{
			values = new bool[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<bool> list = new List<bool>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				// ParseLong returns true without consuming anything when the text starts with '}'.
				// This check is what stops the loop from repeating forever when a block ends
				// inside the array.
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add(value != 0);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		/// <summary>
		/// The text here is a local copy, so whatever follows the array is discarded.
		/// </summary>
		public static bool ParseArray(string p, out bool[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out string[] values)
		{
			values = new string[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<string> list = new List<string>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				string value = string.Empty;
				if (p[0] == '}') return false;
				// ParseString stops only at a comma, so ']' ends the array only when it begins a
				// token. For example, "[a,b,]" yields {"a","b"}.
				if (!ParseString(ref p, ref value)) return false;
				list.Add(value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out string[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out float[] values)
		{
			values = new float[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<float> list = new List<float>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				float value = 0;
				if (p[0] == '}') return false;
				if (!ParseFloat(ref p, ref value)) return false;
				list.Add(value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out float[] values)
		{
			return ParseArray(ref p, out values);
		}

        public static bool ParseArray(ref string p, out double[] values)
        {
            values = new double[0];
            if ((p == string.Empty) || (p[0] == '}')) return true;
            if (p[0] != '[') return false;
            List<double> list = new List<double>();
            p = p.Substring(1);
            while ((p != string.Empty) && (p[0] != ']'))
            {
                double value = 0;
                if (p[0] == '}') return false;
                if (!ParseDouble(ref p, ref value)) return false;
                list.Add(value);
            }
            values = list.ToArray();
            if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
            if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
            return true;
        }
        public static bool ParseArray(string p, out double[] values)
        {
            return ParseArray(ref p, out values);
        }

		public static bool ParseArray(ref string p, out byte[] values)
		{
			values = new byte[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<byte> list = new List<byte>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				// Elements are read as Int64 and cast down, so each one is truncated to the
				// element width rather than range-checked.
				list.Add((byte)value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out byte[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out sbyte[] values)
		{
			values = new sbyte[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<sbyte> list = new List<sbyte>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add((sbyte)value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out sbyte[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out ushort[] values)
		{
			values = new ushort[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<ushort> list = new List<ushort>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add((ushort)value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out ushort[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out short[] values)
		{
			values = new short[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<short> list = new List<short>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add((short)value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out short[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out uint[] values)
		{
			values = new uint[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<uint> list = new List<uint>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add((uint)value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out uint[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out int[] values)
		{
			values = new int[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<int> list = new List<int>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add((int)value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out int[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out ulong[] values)
		{
			values = new ulong[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<ulong> list = new List<ulong>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				// Elements are read with ParseULong and stored without a narrowing cast.
				ulong value = 0;
				if (p[0] == '}') return false;
				if (!ParseULong(ref p, ref value)) return false;
				list.Add(value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out ulong[] values)
		{
			return ParseArray(ref p, out values);
		}

		public static bool ParseArray(ref string p, out long[] values)
		{
			values = new long[0];
			if ((p == string.Empty) || (p[0] == '}')) return true;
			if (p[0] != '[') return false;
			List<long> list = new List<long>();
			p = p.Substring(1);
			while ((p != string.Empty) && (p[0] != ']'))
			{
				long value = 0;
				if (p[0] == '}') return false;
				if (!ParseLong(ref p, ref value)) return false;
				list.Add(value);
			}
			values = list.ToArray();
			if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
			if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
			return true;
		}
		public static bool ParseArray(string p, out long[] values)
		{
			return ParseArray(ref p, out values);
		}

        /// <summary>
        /// Elements are "{...}," blocks read by ParseProtocol, with a new T created for each. For
        /// example, "[{..},{..},]" yields two objects.
        /// </summary>
        public static bool ParseArray<T>(ref string p, out T[] values) where T : ProtocolBase, new()
        {
            values = new T[0];
            if ((p == string.Empty) || (p[0] == '}')) return true;
            if (p[0] != '[') return false;
            List<T> list = new List<T>();
            p = p.Substring(1);
            while ((p != string.Empty) && (p[0] != ']'))
            {
                T value;
                if (p[0] == '}') return false;
                if (!ParseProtocol(ref p, out value)) return false;
                list.Add(value);
            }
            values = list.ToArray();
            if ((p != string.Empty) && (p[0] == ']')) p = p.Substring(1);
            if ((p != string.Empty) && (p[0] == ',')) p = p.Substring(1);
            return true;
        }
        public static bool ParseArray<T>(string p, out T[] values) where T : ProtocolBase, new()
        {
            return ParseArray<T>(ref p, out values);
        }

	}
}
