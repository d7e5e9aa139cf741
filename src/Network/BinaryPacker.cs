/*
 * Serializes values into a growing in-memory byte buffer for network messages. Each Pack method
 * appends the value's bytes to one shared MemoryStream in call order, and GetBuffer returns a copy
 * of everything written so far. Multi-byte numbers use BitConverter's machine byte order, while
 * strings and arrays carry a 2-byte length or count prefix. The lower-case Pack_ methods are
 * aliases that forward to the typed packers.
 */
using System;
using System.IO;
using System.Text;

namespace TELRELIN.Network
{
	public class BinaryPacker
	{
		/// <summary>
		/// Nothing in this class rewinds or clears the stream, so one packer accumulates a single
		/// growing message.
		/// </summary>
		private MemoryStream m_Stream;

		public BinaryPacker()
		{
			// 16 is only the starting capacity; MemoryStream enlarges itself as writes go past it.
			m_Stream = new MemoryStream(16);
		}
		
		public Byte[] GetBuffer()
		{
            // ToArray copies just the bytes written, unlike MemoryStream.GetBuffer, which also
            // returns unused capacity; later packs don't change an array already returned.
            return m_Stream.ToArray();
		}
		
		public void PackData(Byte[] value)
		{
			PackData(value, value.Length);
		}

		public void PackData(Byte[] value, int length)
		{
            // length may not exceed value.Length or Write throws; the one-byte packers rely on
            // this to write only the first byte of a longer array.
            m_Stream.Write(value, 0, length);//根据参数length写入相应的字节
		}
		
		public void PackBool(Boolean value)
		{
			// GetBytes(bool) yields a single byte, 1 for true and 0 for false.
			PackData(BitConverter.GetBytes(value), 1);//写入一个字节，写入布尔值
		}
		
		public void PackU8(Byte value)
		{
			// Widening to Int16 gives two bytes, and only the first is written. On a little-endian
			// machine that is the low byte, i.e. value itself, so 200 becomes 0xC8.
			PackData(BitConverter.GetBytes((Int16)value), 1);
		}
		
		public void PackU16(UInt16 value)
		{
			// Two bytes in machine order: on little-endian, 0x1234 is written as 34 12.
			PackData(BitConverter.GetBytes(value));
		}

        /// <summary>
        /// 打包无符号32位整型（4个字节）
        /// </summary>
        /// <param name="value"></param>
		public void PackU32(UInt32 value)
		{
			PackData(BitConverter.GetBytes(value));//写入值
		}
		
		public void PackU64(UInt64 value)
		{
			PackData(BitConverter.GetBytes(value));
		}
		
		public void PackS8(SByte value)
		{
			// Sign extension keeps the two's-complement byte. For example, -2 becomes 0xFFFE, and
			// its first byte 0xFE is written on little-endian.
			PackData(BitConverter.GetBytes((Int16)value), 1);//写入一个字节,byte也是一个字节
		}
		
		public void PackS16(Int16 value)
		{
            //写入值,bytes数字值是小端序的：BitConverter.IsLittleEndian=True.默认为：低位字节在前，高位字节在后
			PackData(BitConverter.GetBytes(value));
		}
		
		public void PackS32(Int32 value)
		{
			PackData(BitConverter.GetBytes(value));
		}
		
		public void PackS64(Int64 value)
		{
			PackData(BitConverter.GetBytes(value));
		}
		
		public void PackFloat(float value)
		{
			PackData(BitConverter.GetBytes(value));
		}
		
		public void PackDouble(Double value)
		{
			PackData(BitConverter.GetBytes(value));
		}

        /// <summary>
        /// 打包字符串
        /// </summary>
        /// <param name="value"></param>
		public void PackString(String value)
		{
            //以UTF8编码获取字符串的字节
            Byte[] content = Encoding.UTF8.GetBytes(value);

            // The prefix counts UTF-8 bytes, not characters, so "ab中" packs as length 5 followed
            // by 5 bytes, 7 bytes in all. The cast keeps only the low 16 bits, so a 70000-byte
            // string gets a prefix of 4464. A null value makes GetBytes throw before anything is
            // written.
            PackU16((UInt16)content.Length);//写入字符串的字节长度
			PackData(content);//写入字符
		}
		
		public void PackProtocolBase(ProtocolBase protocol, Boolean packID)
		{
			// Pack is called first so that protocol.Data holds the serialized protocol by the time
			// it is appended.
			protocol.Pack(packID);
			PackData(protocol.Data);
		}
		
		public void PackProtocolBase(ProtocolBase protocol)
		{
			// A protocol packed on its own includes its ID by default.
			PackProtocolBase(protocol, true);
		}
		
		public void PackArray(byte[] values)
		{
			// Count prefix then raw bytes, so a 3-byte array takes 5 bytes.
			PackU16((ushort)values.Length);
			PackData(values);
		}
		
		public void PackArray(UInt16[] values)
		{
			// Every numeric array overload uses this layout: a 2-byte element count, then each
			// element's BitConverter bytes back to back. For example, UInt16 {1, 2} packs as 02 00
			// 01 00 02 00 on little-endian. An empty array writes only the 00 00 count.
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				UInt16 value = values[i];
				PackData(BitConverter.GetBytes(value));
			}
		}

        /// <summary>
        /// 打包uint[]无符号32位整型数组
        /// </summary>
        /// <param name="values"></param>
		public void PackArray(UInt32[] values)
		{
            PackU16((UInt16)values.Length);//先写入数组长度

			for (int i = 0; i < values.Length; ++ i)
			{
                UInt32 value = values[i];//获取每一项值
                PackData(BitConverter.GetBytes(value));//先写入值，再顺序写入下一个数据
			}
		}

        /// <summary>
        /// 打包ulong无符号64位整型
        /// </summary>
        /// <param name="values"></param>
		public void PackArray(UInt64[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				UInt64 value = values[i];
                PackData(BitConverter.GetBytes(value));
			}
		}
		
		public void PackArray(SByte[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				// One byte per element via PackS8, so n elements take 2 + n bytes.
				PackS8(values[i]);
			}
		}
		
		public void PackArray(Int16[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				Int16 value = values[i];
                PackData(BitConverter.GetBytes(value));
			}
		}
		
		public void PackArray(Int32[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				Int32 value = values[i];
                PackData(BitConverter.GetBytes(value));
			}
		}
		
		public void PackArray(Int64[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				Int64 value = values[i];
                PackData(BitConverter.GetBytes(value));
			}
		}
		
		public void PackArray(float[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				float value = values[i];
                PackData(BitConverter.GetBytes(value));
			}
		}

        /// <summary>
        /// 打包Double双精度浮点数组
        /// </summary>
        /// <param name="values"></param>
		public void PackArray(Double[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				Double value = values[i];
                PackData(BitConverter.GetBytes(value));//获取浮点数的byte数值
			}
		}
		
		public void PackArray(String[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				String value = values[i];
				PackString(value);
			}
		}
		
		public void PackArray(ProtocolBase[] values)
		{
			PackU16((UInt16)values.Length);
			for (int i = 0; i < values.Length; ++ i)
			{
				ProtocolBase value = values[i];
				// Protocols inside an array are packed without their ID, unlike the
				// single-protocol overload's default.
				PackProtocolBase(value, false);
			}
		}

        #region 数据
        //打包数据列表

        public void Pack_boolean(bool value)
        {
            // These aliases map schema-style type names onto the typed packers. Pairs such as
            // Pack_ushort and Pack_uint16 produce identical bytes.
            PackBool(value);
        }

        public void Pack_byte(byte value)
        {
            PackU8(value);
        }

        public void Pack_ushort(ushort value)
        {
            PackU16(value);
        }

        public void Pack_uint16(ushort value)
        {
            PackU16(value);
        }

        public void Pack_uint(uint value)
        {
            PackU32(value);
        }

        public void Pack_uint32(uint value)
        {
            PackU32(value);
        }

        public void Pack_ulong(ulong value)
        {
            PackU64(value);
        }

        public void Pack_uint64(ulong value)
        {
            PackU64(value);
        }

        public void Pack_sbyte(sbyte value)
        {
            PackS8(value);
        }

        public void Pack_short(short value)
        {
            PackS16(value);
        }

        public void Pack_int16(short value)
        {
            PackS16(value);
        }

        public void Pack_int(int value)
        {
            PackS32(value);
        }

        public void Pack_int32(int value)
        {
            PackS32(value);
        }

        public void Pack_long(long value)
        {
            PackS64(value);
        }

        public void Pack_int64(long value)
        {
            PackS64(value);
        }

        public void Pack_float(float value)
        {
            PackFloat(value);
        }

        public void Pack_single(float value)
        {
            PackFloat(value);
        }

        public void Pack_double(double value)
        {
            PackDouble(value);
        }

        public void Pack_string(string value)
        {
            PackString(value);
        }
        #endregion
    }
}
