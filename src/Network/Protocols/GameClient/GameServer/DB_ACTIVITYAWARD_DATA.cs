/*
 * Defines the award record attached to activities and the message that asks for activity awards by
 * login. DB_ACTIVITYAWARD_DATA is a flat record holding an ID, two strings, a type byte, four
 * 64-bit values, reward amounts and a lock flag. It is serialized field by field in a fixed order,
 * both to bytes and to comma-separated text. M2A_GetActivityAward holds only a 64-bit login ID.
 * Each class packs an optional 32-bit ID before the base members. Its pack, unpack, print and
 * parse methods must keep the same field order, since neither format carries field names.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class DB_ACTIVITYAWARD_DATA : ProtocolBase
	{
		/// <summary>
		/// These byte codes have the same width as the Type field, but the methods shown copy Type
		/// through unchanged and never check it against them.
		/// </summary>
		public const byte GLOBAL            = 0x00;
		public const byte SOLO = 0x01;
        public const byte DEPOSIT_ACCUMULATION = 0x02;
        public const byte DEPOSIT_DIARY = 0x03;
        public const byte COMSUME_ACCUMULATION = 0x04;
        
		public UInt32 UniqID;
		public String Name = String.Empty;
		public String Condition = String.Empty;
		public Byte Type;
		public Int64 Param;
		public Int64 RegTime;
		public Int64 StartTime;
		public Int64 ExpireTime;
		public UInt32 Reputation;
		public UInt32 Money;
		public UInt32 Point;
		public UInt32 AP;
		public UInt32 Exp;
		public UInt32 Item;
		public UInt32 Hero;
		public Byte Rank;
		public Byte HeroType;
		public Byte Element;
		public UInt32 Peculiarity;
		public UInt32 Skill;
		public Byte Level;
		public Boolean bLock;

		/// <summary>
		/// Setting ID here lets DefaultPack write the right message code when packID is true.
		/// </summary>
		public DB_ACTIVITYAWARD_DATA() { ID = ProtocolID.DB_ACTIVITYAWARD_DATA; }

		public static DB_ACTIVITYAWARD_DATA Load(byte[] UnpackData)
		{
			DB_ACTIVITYAWARD_DATA protocol = new DB_ACTIVITYAWARD_DATA();
			protocol.Unpack(UnpackData);

			return protocol;
		}

		public static DB_ACTIVITYAWARD_DATA Load(string p)
		{
			DB_ACTIVITYAWARD_DATA protocol = new DB_ACTIVITYAWARD_DATA();
			protocol.Parse(p);

			return protocol;
		}

        public override void DefaultPack(bool packID)
        {
		    BinaryPacker pk = new BinaryPacker();

		    if (packID) 
		    {
			    pk.PackU32((UInt32)ID);
		    }

		    PackMembers(ref pk);

		    Data = pk.GetBuffer();
	    }

        /// <summary>
        /// Wire order is UniqID, Name, Condition, Type, the four Int64 values, seven UInt32
        /// amounts, three bytes, Peculiarity, Skill, Level, then bLock. UnpackMembers mirrors this
        /// sequence exactly, so adding or moving a field here without the same change there shifts
        /// every later value.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) 
	    {
            base.PackMembers(ref packer);
            packer.Pack_uint32(UniqID);
            packer.Pack_string(Name);
            packer.Pack_string(Condition);
            packer.Pack_byte(Type);
            packer.Pack_int64(Param);
            packer.Pack_int64(RegTime);
            packer.Pack_int64(StartTime);
            packer.Pack_int64(ExpireTime);
            packer.Pack_uint32(Reputation);
            packer.Pack_uint32(Money);
            packer.Pack_uint32(Point);
            packer.Pack_uint32(AP);
            packer.Pack_uint32(Exp);
            packer.Pack_uint32(Item);
            packer.Pack_uint32(Hero);
            packer.Pack_byte(Rank);
            packer.Pack_byte(HeroType);
            packer.Pack_byte(Element);
            packer.Pack_uint32(Peculiarity);
            packer.Pack_uint32(Skill);
            packer.Pack_byte(Level);
            packer.Pack_boolean(bLock);
        }

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID) 
		{
			BinaryUnpacker up = new BinaryUnpacker(UnpackData);

			if (unpackID) 
			{
				ID = (ProtocolID)up.GetU32();
			}

			UnpackMembers(ref up);

			// Stores how far the unpacker advanced, which is the position just after bLock.
			UnpackedIndex = up.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
			base.UnpackMembers(ref Unpacker);
			UniqID = Unpacker.Get_uint32();
			Name = Unpacker.Get_string();
			Condition = Unpacker.Get_string();
			Type = Unpacker.Get_byte();
			Param = Unpacker.Get_int64();
			RegTime = Unpacker.Get_int64();
			StartTime = Unpacker.Get_int64();
			ExpireTime = Unpacker.Get_int64();
			Reputation = Unpacker.Get_uint32();
			Money = Unpacker.Get_uint32();
			Point = Unpacker.Get_uint32();
			AP = Unpacker.Get_uint32();
			Exp = Unpacker.Get_uint32();
			Item = Unpacker.Get_uint32();
			Hero = Unpacker.Get_uint32();
			Rank = Unpacker.Get_byte();
			HeroType = Unpacker.Get_byte();
			Element = Unpacker.Get_byte();
			Peculiarity = Unpacker.Get_uint32();
			Skill = Unpacker.Get_uint32();
			Level = Unpacker.Get_byte();
			bLock = Unpacker.Get_boolean();
		}

		public override string DefaultToString()
		{
			string s = base.DefaultToString();
			// Base text is wrapped as {base}, so DefaultParse can find its end at the first "},".
			if (s != string.Empty) { s = "{" + s + "},"; }

			s += UniqID.ToString("x") + ",";
			// Name and Condition are written as they are, without quoting, and each is followed by
			// a comma like the other fields.
			s += Name + ",";
			s += Condition + ",";
			// Numeric fields use lower-case hex, so a Money of 1000 is written as 3e8,.
			s += Type.ToString("x") + ",";
			s += Param.ToString("x") + ",";
			s += RegTime.ToString("x") + ",";
			s += StartTime.ToString("x") + ",";
			s += ExpireTime.ToString("x") + ",";
			s += Reputation.ToString("x") + ",";
			s += Money.ToString("x") + ",";
			s += Point.ToString("x") + ",";
			s += AP.ToString("x") + ",";
			s += Exp.ToString("x") + ",";
			s += Item.ToString("x") + ",";
			s += Hero.ToString("x") + ",";
			s += Rank.ToString("x") + ",";
			s += HeroType.ToString("x") + ",";
			s += Element.ToString("x") + ",";
			s += Peculiarity.ToString("x") + ",";
			s += Skill.ToString("x") + ",";
			s += Level.ToString("x") + ",";
			// The flag is written as the digit 1 or 0 rather than the True or False that
			// bool.ToString gives.
			s += bLock ? "1," : "0,";

			return s;
		}

		public override bool DefaultParse(ref string p)
		{
			// Empty text succeeds without changing any field.
			if (p == string.Empty) { return true; }

			if (p[0] == '{')
			{
				string s = p.Substring(1);
				if (base.DefaultParse(ref s)) {
					int pos = s.IndexOf("},");
					if (pos >= 0) { p = s.Substring(pos + 2); }
				}
			}
			// Fields are read back in the order DefaultToString wrote them. The first failure
			// returns false; fields parsed before it stay set, and later ones keep their old
			// values.
			if (!ParseUInt(ref p, ref UniqID)) { return (false); }
			if (!ParseString(ref p, ref Name)) { return (false); }
			if (!ParseString(ref p, ref Condition)) { return (false); }
			if (!ParseByte(ref p, ref Type)) { return (false); }
			if (!ParseLong(ref p, ref Param)) { return (false); }
			if (!ParseLong(ref p, ref RegTime)) { return (false); }
			if (!ParseLong(ref p, ref StartTime)) { return (false); }
			if (!ParseLong(ref p, ref ExpireTime)) { return (false); }
			if (!ParseUInt(ref p, ref Reputation)) { return (false); }
			if (!ParseUInt(ref p, ref Money)) { return (false); }
			if (!ParseUInt(ref p, ref Point)) { return (false); }
			if (!ParseUInt(ref p, ref AP)) { return (false); }
			if (!ParseUInt(ref p, ref Exp)) { return (false); }
			if (!ParseUInt(ref p, ref Item)) { return (false); }
			if (!ParseUInt(ref p, ref Hero)) { return (false); }
			if (!ParseByte(ref p, ref Rank)) { return (false); }
			if (!ParseByte(ref p, ref HeroType)) { return (false); }
			if (!ParseByte(ref p, ref Element)) { return (false); }
			if (!ParseUInt(ref p, ref Peculiarity)) { return (false); }
			if (!ParseUInt(ref p, ref Skill)) { return (false); }
			if (!ParseByte(ref p, ref Level)) { return (false); }
			if (!ParseBool(ref p, ref bLock)) { return (false); }

			return true;
		}
	}

    public class M2A_GetActivityAward : ProtocolBase
    {
        public Int64 lLoginID;

        /// <summary>
        /// Sets the ID that DefaultPack writes ahead of lLoginID when packID is true.
        /// </summary>
        public M2A_GetActivityAward() { ID = ProtocolID.M2A_GetActivityAward; }

        public static M2A_GetActivityAward Load(byte[] UnpackData)
        {
            M2A_GetActivityAward protocol = new M2A_GetActivityAward();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2A_GetActivityAward Load(string p)
        {
            M2A_GetActivityAward protocol = new M2A_GetActivityAward();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker pk = new BinaryPacker();

            if (packID)
            {
                pk.PackU32((UInt32)ID);
            }

            PackMembers(ref pk);

            Data = pk.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // lLoginID is the only field after the base members.
            packer.Pack_int64(lLoginID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker up = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)up.GetU32();
            }

            UnpackMembers(ref up);

            UnpackedIndex = up.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) { s = "{" + s + "},"; }

            // The login ID is written in hex like the other records, so 26 becomes 1a,.
            s += lLoginID.ToString("x") + ",";
            return s;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) { return true; }

            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s)) {
                    int pos = s.IndexOf("},");
                    if (pos >= 0) { p = s.Substring(pos + 2); }
                }
            }
            // Once any leading {base} block is skipped, only the login ID remains to be read.
            if (!ParseLong(ref p, ref lLoginID)) { return (false); }

            return true;
        }
    }
}
