/*
 * Reads typed values in sequence from a byte array, using a single cursor that each getter
 * advances by the size of what it read. Fixed-size numbers come from BitConverter, so they follow
 * the machine's byte order. Strings and arrays are prefixed by a 16-bit count. Nested ProtocolBase
 * messages unpack from a copy of the remaining bytes and report how far they read, which moves the
 * cursor past them. The Get_ and GetArray_ methods named after value types forward to the core
 * getters, so reads must follow the exact field order the sender wrote.
 */
using System;
using System.Text;

namespace TELRELIN.Network
{
    public class BinaryUnpacker
    {
        private int index;
        /// <summary>
        /// Held by reference, not copied, so changes the caller makes to the array after Attach
        /// show up in later reads.
        /// </summary>
        private byte[] BinaryData;

        public BinaryUnpacker(byte[] data)
        {
            Attach(data);
        }

        /// <summary>
        /// Settable so callers can skip ahead or rewind; no range check happens here, so a bad
        /// value only surfaces at the next read.
        /// </summary>
        public int Index { get { return index; } set { index = value; } }

        public int Length { get { return BinaryData.Length; } }

        /// <summary>
        /// Replaces the buffer and rewinds to the start, which lets one unpacker be reused for a
        /// new message.
        /// </summary>
        public void Attach(byte[] data)
        {
            BinaryData = data;
            index = 0;
        }

        public bool GetBool()
        {
            // Any nonzero byte reads as true.
            return BinaryData[index++] != 0;
        }

        public byte GetU8()
        {
            return BinaryData[index++];
        }

        public UInt16 GetU16()
        {
            // If fewer bytes remain than the value needs, BitConverter throws before the cursor
            // moves.
            UInt16 value = BitConverter.ToUInt16(BinaryData, index);
            index += 2;
            return value;
        }

        public UInt32 GetU32()
        {
            // Example: on a little-endian machine the bytes 01 00 00 00 read as 1.
            UInt32 value = BitConverter.ToUInt32(BinaryData, index);
            index += 4;
            return value;
        }

        public UInt64 GetU64()
        {
            UInt64 value = BitConverter.ToUInt64(BinaryData, index);
            index += 8;
            return value;
        }

        public sbyte GetS8()
        {
            // Reinterprets the byte as two's complement, so 0xFF becomes -1.
            sbyte value = (sbyte)BinaryData[index];
            index += 1;
            return value;
        }

        public Int16 GetS16()
        {
            Int16 value = BitConverter.ToInt16(BinaryData, index);
            index += 2;
            return value;
        }

        public Int32 GetS32()
        {
            Int32 value = BitConverter.ToInt32(BinaryData, index);
            index += 4;
            return value;
        }

        public Int64 GetS64()
        {
            Int64 value = BitConverter.ToInt64(BinaryData, index);
            index += 8;
            return value;
        }

        public float GetFloat()
        {
            // Four bytes are reinterpreted as an IEEE single, again in machine byte order.
            Single value = BitConverter.ToSingle(BinaryData, index);
            index += 4;
            return value;
        }

        public Double GetDouble()
        {
            Double value = BitConverter.ToDouble(BinaryData, index);
            index += 8;
            return value;
        }

        public string GetString()
        {
            // Example: the bytes 03 00 61 62 63 on a little-endian machine give length 3 and the
            // string "abc", and the cursor moves 5 bytes.
            UInt16 length = GetU16();
            return UTF8Encoding.UTF8.GetString(GetData(length));
        }

        public T GetProtocolBase<T>(bool unpackID) where T : ProtocolBase, new()
        {
            // 直接解包
            int size = Length - index;
            // Copies everything from the cursor to the end, because Unpack starts at offset 0 of
            // its own array; UnpackedIndex then tells how many of those bytes the message used.
            byte[] data = new byte[size];
            Array.Copy(BinaryData, index, data, 0, size);
            T p = new T();
            // unpackID is passed through unchanged: the array reader passes false for each
            // element, and the parameterless overload passes true.
            p.Unpack(data, unpackID);
            // The cursor moves by what the nested message consumed rather than by size, so
            // trailing bytes stay available for the fields after it.
            index += p.UnpackedIndex;
            return p;
        }

        public T GetProtocolBase<T>() where T : ProtocolBase, new()
        {
            return GetProtocolBase<T>(true);

        }
        public byte[] GetData(int length)
        {
            byte[] data = new byte[length];
            // If fewer than length bytes remain, the returned array stays zero-filled, yet the
            // cursor still advances by length, so later reads start past that point.
            if (BinaryData.Length - index >= length)
            {
                Buffer.BlockCopy(BinaryData, index, data, 0, length);
            }
            index += length;
            return data;
        }

        /// <summary>
        /// 解析出bool数组
        /// </summary>
        public bool[] GetArray_bool()
        {
            // Every array uses one layout: a 16-bit element count, then that many elements, each
            // read with the matching single-value getter. A count of 0 yields an empty array.
            UInt16 length = GetU16();
            bool[] values = new bool[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_boolean();
            }
            return values;
        }
        /// <summary>
        /// 解析出byte数组
        /// </summary>
        public byte[] GetArray_byte()
        {
            // Byte arrays are copied in one block through GetData rather than element by element,
            // so a short buffer yields zeros instead of an exception.
            UInt16 length = GetU16();
            return GetData(length);
        }
        public UInt16[] GetArray_ushort()
        {
            UInt16 length = GetU16();
            UInt16[] values = new UInt16[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_ushort();
            }
            return values;
        }
        public UInt32[] GetArray_uint()
        {
            UInt16 length = GetU16();
            UInt32[] values = new UInt32[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_uint();
            }
            return values;
        }
        public UInt64[] GetArray_ulong()
        {
            UInt16 length = GetU16();
            UInt64[] values = new UInt64[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_ulong();
            }
            return values;
        }
        public sbyte[] GetArray_sbyte()
        {
            UInt16 length = GetU16();
            sbyte[] values = new sbyte[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_sbyte();
            }
            return values;
        }
        public Int16[] GetArray_int16()
        {
            UInt16 length = GetU16();
            Int16[] values = new Int16[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_short();
            }
            return values;
        }
        public Int32[] GetArray_int()
        {
            UInt16 length = GetU16();
            Int32[] values = new Int32[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_int();
            }
            return values;
        }
        public Int64[] GetArray_long()
        {
            // The count is widened to Int64 here, but the 16-bit prefix still limits it to 65535.
            Int64 length = GetU16();
            Int64[] values = new Int64[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_long();
            }
            return values;
        }

        public float[] GetArray_float()
        {
            UInt16 length = GetU16();
            float[] values = new float[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_float();
            }
            return values;
        }
        public Double[] GetArray_double()
        {
            UInt16 length = GetU16();
            Double[] values = new Double[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_double();
            }
            return values;
        }
        public string[] GetArray_string()
        {
            UInt16 length = GetU16();
            string[] values = new string[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = Get_string();
            }
            return values;
        }
        public T[] GetArray_ProtocolBase<T>() where T : ProtocolBase, new()
        {
            // Elements are read back to back; each one sees the rest of the buffer and advances
            // the cursor by its own UnpackedIndex.
            UInt16 length = GetU16();
            T[] values = new T[length];
            for (UInt16 i = 0; i < length; i++)
            {
                values[i] = GetProtocolBase<T>(false);
            }
            return values;
        }
        /// <summary>
        /// 解析出bool值
        /// </summary>
        public bool Get_boolean() { return GetBool(); }

        /// <summary>
        /// 解析出字节
        /// </summary>
        public byte Get_byte() { return GetU8(); }

        /// <summary>
        /// 解析出无符号字节
        /// </summary>
        public byte Get_uint8() { return GetU8(); }

        /// <summary>
        /// 解析出无符号16位整数
        /// </summary>
        public UInt16 Get_ushort() { return GetU16(); }

        /// <summary>
        /// 解析出无符号16位整数
        /// </summary>
        public UInt16 Get_uint16() { return GetU16(); }

        /// <summary>
        /// 解析出无符号32位整数
        /// </summary>
        public UInt32 Get_uint() { return GetU32(); }

        /// <summary>
        /// 解析出无符号32位整数
        /// </summary>
        public UInt32 Get_uint32() { return GetU32(); }

        /// <summary>
        /// 解析出无符号64位整数
        /// </summary>
        public UInt64 Get_ulong() { return GetU64(); }

        /// <summary>
        /// 解析出8位有符号整数
        /// </summary>
        public sbyte Get_sbyte() { return GetS8(); }

        /// <summary>
        /// 解析出16位有符号整数
        /// </summary>
        public Int16 Get_short() { return GetS16(); }

        /// <summary>
        /// 解析出16位有符号整数
        /// </summary>
        public Int16 Get_short16() { return GetS16(); }

        /// <summary>
        /// 解析出32位有符号整数
        /// </summary>
        public Int32 Get_int() { return GetS32(); }

        /// <summary>
        /// 解析出32位有符号整数
        /// </summary>
        public Int32 Get_int32() { return GetS32(); }

        /// <summary>
        /// 解析出64位有符号整数
        /// </summary>
        public Int64 Get_long() { return GetS64(); }

        /// <summary>
        /// 解析出64位有符号整数
        /// </summary>
        public Int64 Get_int64() { return GetS64(); }

        /// <summary>
        /// 解析出浮点数
        /// </summary>
        public float Get_float() { return GetFloat(); }

        /// <summary>
        /// 解析出浮点数
        /// </summary>
        public float Get_single() { return GetFloat(); }

        /// <summary>
        /// 解析出浮点数
        /// </summary>
        public Double Get_double() { return GetDouble(); }

        /// <summary>
        /// 解析出字符串
        /// </summary>
        public string Get_string() { return GetString(); }

        /// <summary>
        /// 解析出8位有符号整数
        /// </summary>
        public sbyte Get_int8() { return GetS8(); }

        /// <summary>
        /// 解析出16位有符号整数
        /// </summary>
        public Int16 Get_int16() { return GetS16(); }

        /// <summary>
        /// 解析出64位无符号整数
        /// </summary>
        public UInt64 Get_uint64() { return GetU64(); }

        /// <summary>
        /// 解析出32位有符号整数数组
        /// </summary>
        public Int32[] GetArray_int32() { return GetArray_int(); }

        /// <summary>
        /// Like the public aliases above, these internal ones only forward to the core array
        /// readers.
        /// </summary>
        internal Int64[] GetArray_int64()
        {
            return GetArray_long();
        }

        internal UInt32[] GetArray_uint32()
        {
            return GetArray_uint();
        }

        internal UInt64[] GetArray_uint64()
        {
            return GetArray_ulong();
        }

        internal UInt16[] GetArray_uint16()
        {
            return GetArray_ushort();
        }
    }// END CLASS
}
