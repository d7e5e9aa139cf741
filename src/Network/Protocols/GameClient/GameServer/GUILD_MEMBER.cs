/*
 * Defines the wire messages for rejecting and adopting guild applications and for kicking members.
 * Each is a ProtocolBase subclass whose constructor fixes its own ProtocolID. Every class follows
 * one pattern. Load builds an instance from bytes or text. DefaultPack writes an optional ID, then
 * base fields, then the class's fields, and DefaultUnpack reads them back in that same order.
 * DefaultToString and DefaultParse give a positional, comma-terminated hex text form. The reject
 * group has M2A, A2M and M2C classes; the adopt and kick groups add a C2M class carrying only a
 * member ID.
 */
using System;
using TELRELIN;
using TELRELIN.Network.Protocols;



namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//\u62D2\u7EDD\u52A0\u5165\u516C\u4F1A
	public class M2A_RejectGuildApply : ProtocolBase
	{
		/// <summary>
		/// Present in the M2A and A2M classes but never in the M2C ones, which start straight with
		/// their result byte.
		/// </summary>
		public Int64 login_id;
        public Int64 lMemberID;

		public M2A_RejectGuildApply()
		{
			// Each constructor fixes ID to its own ProtocolID; DefaultPack writes this value first
			// when packID is true, and DefaultUnpack overwrites it with whatever the stream holds
			// when unpackID is true.
			ID=ProtocolID.M2A_RejectGuildApply;
		}

        /// <summary>
        /// Builds an empty instance and fills it through Unpack; the caller gets the instance
        /// itself back, with no separate success flag.
        /// </summary>
        public static M2A_RejectGuildApply Load(byte[] UnpackData)
        {
            M2A_RejectGuildApply ret = new M2A_RejectGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        /// <summary>
        /// Text counterpart of the byte Load: fills a fresh instance through Parse, and again
        /// returns the instance rather than any status.
        /// </summary>
        public static M2A_RejectGuildApply Load(string p)
        {
            M2A_RejectGuildApply ret = new M2A_RejectGuildApply();
            ret.Parse(p);
            return ret;
        }

        /// <summary>
        /// Uses a new packer on each call, so Data is replaced rather than appended to. Layout: ID
        /// as UInt32 when packID is true, then base fields, then this class's fields. The reader
        /// must pass an unpackID equal to this packID; otherwise the ID is read as a field, or a
        /// field is read as the ID.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            // Data holds only the latest packed result; after changing a field, pack again before
            // Data reflects it.
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Base fields go first, and the order of the calls here is the wire order. Both values are
        /// Int64, so swapping the order on only one side would not fail but would silently exchange
        /// login_id and lMemberID.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			packer.Pack_int64(login_id);
			packer.Pack_int64(lMemberID);
		}

        /// <summary>
        /// Always reads from the start of UnpackData with its own unpacker. The ID read is cast to
        /// ProtocolID and stored as is; nothing here compares it with the value the constructor
        /// set.
        /// </summary>
        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            // Records the unpacker's position after the last field read, that is, how far into
            // UnpackData this message reached.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            // The base fields come first, mirroring PackMembers.
            base.UnpackMembers(ref Unpacker);
            
			login_id = Unpacker.Get_int64();
			lMemberID = Unpacker.Get_int64();
		}

        /// <summary>
        /// Builds comma-terminated text: non-empty base text is wrapped as {base}, and then each
        /// field follows in lowercase hex. Example: login_id 255 and lMemberID 16 with empty base
        /// text give "ff,10,". A negative Int64 such as -1 prints as ffffffffffffffff, because .NET
        /// hex formatting uses two's complement.
        /// </summary>
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			// Skipping empty base text keeps a bare "{}," out of the output, and DefaultParse
			// relies on the leading '{' to detect base text.
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			ret += (login_id).ToString("x")+",";
			ret += (lMemberID).ToString("x")+",";
			return ret;
        }

        /// <summary>
        /// Consumes p from the front and leaves any unread tail in p. Empty input returns true at
        /// once and leaves every field at its current value.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            // A leading '{' marks base-class text. When base parsing succeeds, p jumps past the
            // first "}," in what base parsing left. If base parsing fails or no "}," remains, p
            // keeps its original value, leading '{' included.
            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Fields are read in the order DefaultToString wrote them. The first failure returns
            // false, and any later field is not touched.
            if (!ParseLong(ref p, ref login_id)) { return false; }
			if (!ParseLong(ref p, ref lMemberID)){ return false; }
			return true;
        }
	}



	//[ a -> m ]
	public class A2M_RejectGuildApply : ProtocolBase
	{
		/// <summary>
		/// Codes for cResult in this reply: 0 for success and 1 for failure.
		/// </summary>
		public const byte REJECT_MEMBER_APPLY_SUCCESS = 0;				//\u62D2\u7EDD\u6210\u529F
		public const byte REJECT_MEMBER_APPLY_FAILED = 1;				//\u62D2\u7EDD\u5931\u8D25

		public Int64 login_id;
		/// <summary>
		/// Declared as a plain byte, so any value from 0 to 255 unpacks; nothing limits it to the
		/// two constants above.
		/// </summary>
		public Byte	 cResult;
		/// <summary>
		/// Starts as a zero-length array rather than null, so a freshly constructed reply packs and
		/// prints an empty list.
		/// </summary>
		public DB_GUILDMEMBER_DATA[] waitApplyList = new DB_GUILDMEMBER_DATA[0];
		/// <summary>
		/// Starts as a new record because DefaultToString calls guild.ToString(), which would throw
		/// a NullReferenceException on null, and PackMembers hands it to the packer
		/// unconditionally.
		/// </summary>
		public DB_GUILD_DATA guild = new DB_GUILD_DATA();

		public A2M_RejectGuildApply()
		{
			ID=ProtocolID.A2M_RejectGuildApply;
		}

        public static A2M_RejectGuildApply Load(byte[] UnpackData)
        {
            A2M_RejectGuildApply ret = new A2M_RejectGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static A2M_RejectGuildApply Load(string p)
        {
            A2M_RejectGuildApply ret = new A2M_RejectGuildApply();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// Wire order: login_id, cResult, waitApplyList, guild. The list goes before the guild
			// record, and UnpackMembers and DefaultParse follow the same sequence.
			packer.Pack_int64(login_id);
			packer.Pack_byte(cResult);
			packer.PackArray(waitApplyList);
			// The false flag must match the one passed to GetProtocolBase in UnpackMembers, so
			// both sides lay out the nested record the same way.
			packer.PackProtocolBase(guild, false);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			login_id = Unpacker.Get_int64();
			cResult = Unpacker.Get_byte();
			// Replaces the default empty array with the one read from the stream, and the next
			// line does the same for the guild record.
			waitApplyList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
			guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			ret += (login_id).ToString("x")+",";
			ret += (cResult).ToString("x")+",";
			// The list text sits unwrapped, while guild is wrapped in braces. So a reply with
			// empty base text, login_id 10 and cResult 1 starts "a,1," and ends with "{guild
			// text},".
			ret += ProtocolBase.ArrayToString(waitApplyList)+",";
			ret += "{" + guild.ToString() + "},";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            if (!ParseLong(ref p, ref login_id)) { return false; }
			if (!ParseByte(ref p, ref cResult)) { return false; }
			// ParseArray and ParseProtocol take out parameters, so the language makes them assign
			// waitApplyList and guild whenever they are called, on failure as well as success.
			if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out waitApplyList)){ return false; }
			if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)){ return false; }
			return true;
        }
	}



	//[ m -> c ]
	public class M2C_RejectGuildApply : ProtocolBase
	{
		/// <summary>
		/// Carries the same payload as A2M_RejectGuildApply minus login_id. No result constants are
		/// declared in this class.
		/// </summary>
		public Byte cResult;
		public DB_GUILDMEMBER_DATA[] waitApplyList = new DB_GUILDMEMBER_DATA[0];
		public DB_GUILD_DATA guild = new DB_GUILD_DATA();

		public M2C_RejectGuildApply()
		{
			ID=ProtocolID.M2C_RejectGuildApply;
		}

        public static M2C_RejectGuildApply Load(byte[] UnpackData)
        {
            M2C_RejectGuildApply ret = new M2C_RejectGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2C_RejectGuildApply Load(string p)
        {
            M2C_RejectGuildApply ret = new M2C_RejectGuildApply();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// Starts directly with cResult. Bytes packed by A2M_RejectGuildApply therefore cannot
			// be unpacked as this type, because their leading Int64 would be read as the result
			// byte and what follows it.
			packer.Pack_byte(cResult);
			packer.PackArray(waitApplyList);
			packer.PackProtocolBase(guild, false);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			// Must mirror PackMembers exactly: byte, array, then guild with the same false flag.
			cResult = Unpacker.Get_byte();
			waitApplyList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
			guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// A cResult of 0 prints as "0,"; the list and the braced guild text follow.
			ret += (cResult).ToString("x")+",";
			ret += ProtocolBase.ArrayToString(waitApplyList)+",";
			ret += "{" + guild.ToString() + "},";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Without login_id, text parsing starts with the result byte; this mirrors
            // DefaultToString.
            if (!ParseByte(ref p, ref cResult)) { return false; }
			if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out waitApplyList)){ return false; }
			if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)){ return false; }
			return true;
        }
	}



	//\u540C\u610F\u52A0\u5165\u516C\u4F1A
	// [ c -> m ]
	public class C2M_AdoptGuildApply : ProtocolBase
	{
		/// <summary>
		/// The only payload field; the matching M2A message puts a login id in front of it.
		/// </summary>
		public Int64 lMemberID;

		public C2M_AdoptGuildApply()
		{
			ID=ProtocolID.C2M_AdoptGuildApply;
		}

        public static C2M_AdoptGuildApply Load(byte[] UnpackData)
        {
            C2M_AdoptGuildApply ret = new C2M_AdoptGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static C2M_AdoptGuildApply Load(string p)
        {
            C2M_AdoptGuildApply ret = new C2M_AdoptGuildApply();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// After the optional ID and the base fields, the body is just this one Int64.
			packer.Pack_int64(lMemberID);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			// Reads a single Int64; a shorter buffer is left to BinaryUnpacker to handle.
			lMemberID = Unpacker.Get_int64();
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// For example, lMemberID 4096 prints as "1000,".
			ret += (lMemberID).ToString("x")+",";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Parses the one hex field written above; any text after it stays in p.
            if (!ParseLong(ref p, ref lMemberID)) { return false; }
			return true;
        }
	}



	//[ m -> a ]
    public class M2A_AdoptGuildApply : ProtocolBase
	{
		/// <summary>
		/// Named longin_id here, while the sibling classes use login_id. Both the binary and text
		/// formats are positional, so the name has no effect on what is sent, only on code that
		/// refers to the field.
		/// </summary>
		public Int64 longin_id;
        public Int64 lMemberID;

		public M2A_AdoptGuildApply()
		{
			ID=ProtocolID.M2A_AdoptGuildApply;
		}

        public static M2A_AdoptGuildApply Load(byte[] UnpackData)
        {
            M2A_AdoptGuildApply ret = new M2A_AdoptGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2A_AdoptGuildApply Load(string p)
        {
            M2A_AdoptGuildApply ret = new M2A_AdoptGuildApply();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// Same two-Int64 layout as M2A_RejectGuildApply and M2A_KickMember, so only the ID
			// written by DefaultPack tells these bodies apart.
			packer.Pack_int64(longin_id);
			packer.Pack_int64(lMemberID);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			// Read order must stay longin_id then lMemberID, matching PackMembers.
			longin_id = Unpacker.Get_int64();
			lMemberID = Unpacker.Get_int64();
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// For example, longin_id 1 and lMemberID 2 give "1,2," after any braced base text.
			ret += (longin_id).ToString("x")+",";
			ret += (lMemberID).ToString("x")+",";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Mirrors DefaultToString: two hex Int64 values in order.
            if (!ParseLong(ref p, ref longin_id)) { return false; }
			if (!ParseLong(ref p, ref lMemberID)){ return false; }
			return true;
        }
	}



    // [ a -> m  ]
    public class A2M_AdoptGuildApply : ProtocolBase
	{
		/// <summary>
		/// Four result codes, 0 to 3: 0 is success, and 1, 2 and 3 are distinct failure reasons.
		/// </summary>
		public const byte ADOPTMEMBER_SUCCESS = 0;						//\u5355\u65B9\u9762\u6DFB\u52A0\u6210\u529F
		public const byte ADOPTMEMBER_FAILED_NOT_INWAITLIST = 1;		//\u4E0D\u5728\u7533\u8BF7\u5217\u8868
		public const byte ADOPTMEMBER_FAILED_GUILDMAXAPPLY = 2;			//\u7533\u8BF7\u8FBE\u5230\u4E0A\u9650
		public const byte ADOPTMEMBER_FAILED = 3;						//\u64CD\u4F5C\u5931\u8D25

		public Int64 login_id;
		public Byte cResult;
		/// <summary>
		/// guild is declared before memberList, but the wire and text order below puts memberList
		/// first. Declaration order has no effect; only the pack, unpack, print and parse methods
		/// set the order.
		/// </summary>
		public DB_GUILD_DATA guild = new DB_GUILD_DATA();
		public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];

		public A2M_AdoptGuildApply()
		{
			ID=ProtocolID.A2M_AdoptGuildApply;
		}

        public static A2M_AdoptGuildApply Load(byte[] UnpackData)
        {
            A2M_AdoptGuildApply ret = new A2M_AdoptGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static A2M_AdoptGuildApply Load(string p)
        {
            A2M_AdoptGuildApply ret = new A2M_AdoptGuildApply();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			packer.Pack_int64(login_id);
			packer.Pack_byte(cResult);
			// memberList is packed before guild here, although the fields are declared the other
			// way round; UnpackMembers must keep this order.
			packer.PackArray(memberList);
			packer.PackProtocolBase(guild, false);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			login_id = Unpacker.Get_int64();
			cResult = Unpacker.Get_byte();
			// Reads the list and then the guild record, the reverse of their declaration order,
			// matching PackMembers.
			memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
			guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			ret += (login_id).ToString("x")+",";
			ret += (cResult).ToString("x")+",";
			// The text order likewise puts the list before the braced guild.
			ret += ProtocolBase.ArrayToString(memberList)+",";
			ret += "{" + guild.ToString() + "},";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            if (!ParseLong(ref p, ref login_id)) { return false; }
			if (!ParseByte(ref p, ref cResult)) { return false; }
			// Parses memberList before guild, the order DefaultToString printed them in; both out
			// calls always overwrite their fields once reached.
			if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)){ return false; }
			if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)){ return false; }
			return true;
        }
	}



    // [ m -> c ]
    public class M2C_AdoptGuildApply : ProtocolBase
	{
		/// <summary>
		/// Same payload as A2M_AdoptGuildApply without login_id; its result constants are declared
		/// only on A2M_AdoptGuildApply.
		/// </summary>
		public Byte cResult;
		public DB_GUILD_DATA guild = new DB_GUILD_DATA();
		public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];

		public M2C_AdoptGuildApply()
		{
			ID=ProtocolID.M2C_AdoptGuildApply;
		}

        public static M2C_AdoptGuildApply Load(byte[] UnpackData)
        {
            M2C_AdoptGuildApply ret = new M2C_AdoptGuildApply();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2C_AdoptGuildApply Load(string p)
        {
            M2C_AdoptGuildApply ret = new M2C_AdoptGuildApply();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// Like the A2M form, this packs the list before the guild record despite the
			// declaration order.
			packer.Pack_byte(cResult);
			packer.PackArray(memberList);
			packer.PackProtocolBase(guild, false);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			// Begins with cResult because no login id precedes it here.
			cResult = Unpacker.Get_byte();
			memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
			guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// For example, cResult 2 prints as "2,"; the list and the braced guild text follow.
			ret += (cResult).ToString("x")+",";
			ret += ProtocolBase.ArrayToString(memberList)+",";
			ret += "{" + guild.ToString() + "},";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Three steps, each stopping the parse with false on failure.
            if (!ParseByte(ref p, ref cResult)) { return false; }
			if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)){ return false; }
			if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)){ return false; }
			return true;
        }
	}



	//\u8E22\u51FA\u4F1A\u5458
	// [ c -> m]
	public class C2M_KickMember : ProtocolBase
	{
		/// <summary>
		/// The single payload field for a kick request.
		/// </summary>
		public Int64 lMemberID;

		public C2M_KickMember()
		{
			ID=ProtocolID.C2M_KickMember;
		}

        public static C2M_KickMember Load(byte[] UnpackData)
        {
            C2M_KickMember ret = new C2M_KickMember();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static C2M_KickMember Load(string p)
        {
            C2M_KickMember ret = new C2M_KickMember();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// The body after the optional ID and base fields is one Int64.
			packer.Pack_int64(lMemberID);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			// Mirrors PackMembers with a single Int64 read.
			lMemberID = Unpacker.Get_int64();
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// For example, lMemberID 255 prints as "ff,".
			ret += (lMemberID).ToString("x")+",";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Only one field follows any braced base text.
            if (!ParseLong(ref p, ref lMemberID)) { return false; }
			return true;
        }
	}



	//[ m -> a ]
	public class M2A_KickMember : ProtocolBase
	{
		/// <summary>
		/// Same shape as M2A_RejectGuildApply: a login id followed by the member ID.
		/// </summary>
		public Int64 login_id;
        public Int64 lMemberID;

		public M2A_KickMember()
		{
			ID=ProtocolID.M2A_KickMember;
		}

        public static M2A_KickMember Load(byte[] UnpackData)
        {
            M2A_KickMember ret = new M2A_KickMember();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2A_KickMember Load(string p)
        {
            M2A_KickMember ret = new M2A_KickMember();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// The order login_id then lMemberID is the wire order; both are Int64, so a mismatch
			// with UnpackMembers would not be detected.
			packer.Pack_int64(login_id);
			packer.Pack_int64(lMemberID);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			login_id = Unpacker.Get_int64();
			// Read in the same order as written above.
			lMemberID = Unpacker.Get_int64();
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// Each value prints in hex followed by a comma, so two zeros give "0,0,".
			ret += (login_id).ToString("x")+",";
			ret += (lMemberID).ToString("x")+",";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Fields are parsed positionally, in the order they were printed.
            if (!ParseLong(ref p, ref login_id)) { return false; }
			if (!ParseLong(ref p, ref lMemberID)){ return false; }
			return true;
        }
	}



	//[ a -> m ]
	public class A2M_KickMember : ProtocolBase
	{
		/// <summary>
		/// Five result codes, 0 to 4: 0 is success, and each of 1 to 4 names a different failure.
		/// </summary>
		public const byte KICKMEMBER_SUCCESS = 0;
		public const byte KICKMEMBER_FAILED = 1;						//\u8E22\u51FA\u5931\u8D25
		public const byte KICKMEMBER_FAILED_MEMBER_NOT_EXIST = 2;		//\u4F1A\u5458\u4E0D\u5B58\u5728
		public const byte KICKMEMBER_FAILED_GUILD_NOT_EXIST = 3;		//\u516C\u4F1A\u4E0D\u5B58\u5728
		public const byte KICKMEMBER_FAILED_COMPETENCE = 4;				//\u6743\u9650\u4E0D\u8DB3

		public Int64 login_id;
		/// <summary>
		/// A plain byte, so any value unpacks, including ones outside the five constants.
		/// </summary>
		public Byte	 cResult;
		/// <summary>
		/// Zero-length by default, so packing or printing before the list is filled works on an
		/// empty array rather than null.
		/// </summary>
		public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
		public DB_GUILD_DATA guild = new DB_GUILD_DATA();

		public A2M_KickMember()
		{
			ID=ProtocolID.A2M_KickMember;
		}

        public static A2M_KickMember Load(byte[] UnpackData)
        {
            A2M_KickMember ret = new A2M_KickMember();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static A2M_KickMember Load(string p)
        {
            A2M_KickMember ret = new A2M_KickMember();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			packer.Pack_int64(login_id);
			packer.Pack_byte(cResult);
			// Wire order: login_id, cResult, memberList, guild, the same sequence as
			// A2M_RejectGuildApply.
			packer.PackArray(memberList);
			packer.PackProtocolBase(guild, false);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			login_id = Unpacker.Get_int64();
			cResult = Unpacker.Get_byte();
			// The array and the guild record are read with the same element type and false flag
			// that PackMembers used.
			memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
			guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			ret += (login_id).ToString("x")+",";
			// cResult prints as one or two hex digits; a failure code of 4 gives "4,".
			ret += (cResult).ToString("x")+",";
			ret += ProtocolBase.ArrayToString(memberList)+",";
			ret += "{" + guild.ToString() + "},";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            if (!ParseLong(ref p, ref login_id)) { return false; }
			if (!ParseByte(ref p, ref cResult)) { return false; }
			// Parsing the list and then guild repeats the field order of DefaultToString; changing
			// one without the other breaks round trips.
			if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)){ return false; }
			if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)){ return false; }
			return true;
        }
	}



	//[ m -> c ]
	public class M2C_KickMember : ProtocolBase
	{
		/// <summary>
		/// Same payload as A2M_KickMember without login_id; its result constants are declared only
		/// on A2M_KickMember.
		/// </summary>
		public Byte	 cResult;
		public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
		public DB_GUILD_DATA guild = new DB_GUILD_DATA();

		public M2C_KickMember()
		{
			ID=ProtocolID.M2C_KickMember;
		}

        public static M2C_KickMember Load(byte[] UnpackData)
        {
            M2C_KickMember ret = new M2C_KickMember();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2C_KickMember Load(string p)
        {
            M2C_KickMember ret = new M2C_KickMember();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            
			// Packed as byte, array, then guild with the false flag, mirrored in UnpackMembers.
			packer.Pack_byte(cResult);
			packer.PackArray(memberList);
			packer.PackProtocolBase(guild, false);
		}

        public override void DefaultUnpack(Byte[] UnpackData, Boolean unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
			// Reads the result byte first, since no login id is sent in this form.
			cResult = Unpacker.Get_byte();
			memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
			guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
		}

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
			if (ret != string.Empty)
                ret = "{" + ret + "},";
			// Text layout: the result byte, the list text, then the braced guild record, each
			// ending in a comma.
			ret += (cResult).ToString("x")+",";
			ret += ProtocolBase.ArrayToString(memberList)+",";
			ret += "{" + guild.ToString() + "},";
			return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string subp = p.Substring(1);
                if (base.DefaultParse(ref subp))
                {
                    int index = subp.IndexOf("},");
                    if (index >= 0)
                    {
                        p = subp.Substring(index + 2);
                    }
                }
            }

            // Stops at the first field that fails to parse and returns false; later fields keep
            // their prior values.
            if (!ParseByte(ref p, ref cResult)) { return false; }
			if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)){ return false; }
			if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)){ return false; }
			return true;
        }
	}
}
