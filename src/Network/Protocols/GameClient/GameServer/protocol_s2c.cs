/*
 * Defines network messages that derive from ProtocolBase, each with two serialised forms: a binary
 * form built with BinaryPacker and BinaryUnpacker, and a comma-separated text form built by
 * DefaultToString and DefaultParse. Every class follows the same path. The constructor stamps its
 * ProtocolID. DefaultPack may write that ID as a 32-bit prefix before calling PackMembers, and
 * DefaultUnpack may read the prefix back before calling UnpackMembers. PackMembers, UnpackMembers,
 * DefaultToString and DefaultParse each handle the base members first and then the class's own
 * fields in one fixed order, so all four must list fields identically for a round trip.
 * DB_RANK_DATA is nested in the rank replies and also tracks an award bit and looks up an award id
 * from a game data table.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// 消息
	/// </summary>
	public class M2C_GetVItemForCardNo : ProtocolBase
    {
        /// <summary>
        /// Result, Reputation, Money, Point, AP and EXP are packed in this order as one byte and
        /// five 32-bit unsigned values. In text they appear in lowercase hex, so Result 10 is
        /// written as "a".
        /// </summary>
        public byte    Result;
        public uint    Reputation;
        public uint    Money;
        public uint    Point;
        public uint    AP;
        public uint    EXP;
        /// <summary>
        /// Starts as an empty array rather than null, so a freshly built message packs and prints
        /// with zero items. UnpackMembers and DefaultParse replace the whole array instead of
        /// filling it.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_ITEM_DATA[] Items = new TELRELIN.Network.Protocols.GameClient.GameServer.DB_ITEM_DATA[0];
        /// <summary>
        /// A new instance is created here so Hero is non-null before any unpack or parse replaces
        /// it. It is packed last, as a nested ProtocolBase.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA Hero = new TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA();
        /// <summary>
        /// Sets the ID that DefaultPack writes as the prefix when packID is true.
        /// </summary>
        public M2C_GetVItemForCardNo()
        {
            ID = ProtocolID.M2C_GetVItemForCardNo;

        }

        /// <summary>
        /// Creates a new message and fills it from bytes through the inherited Unpack. This method
        /// passes on no success indication; the caller just gets the instance back.
        /// </summary>
        public static M2C_GetVItemForCardNo Load(byte[] UnpackData)
        {
            var ret = new M2C_GetVItemForCardNo();
            ret.Unpack(UnpackData);
            return ret;
        }

        /// <summary>
        /// Text counterpart of the byte overload. The string goes through the inherited Parse, and
        /// the instance is returned regardless of how that went.
        /// </summary>
        public static M2C_GetVItemForCardNo Load(string p)
        {
            var ret = new M2C_GetVItemForCardNo();
            ret.Parse(p);
            return ret;
        }
        /// <summary>
        /// With packID true the buffer starts with the 32-bit ID, so the reader must call
        /// DefaultUnpack with unpackID true to stay aligned. With false only the members are
        /// written. The finished bytes are stored in Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// This order is the wire format: base members, Result, the five 32-bit counters, the item
        /// array, then Hero. UnpackMembers reads in exactly this order, so adding or moving a field
        /// here needs the same change there and in both text methods.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_byte(Result);
            packer.Pack_uint32(Reputation);
            packer.Pack_uint32(Money);
            packer.Pack_uint32(Point);
            packer.Pack_uint32(AP);
            packer.Pack_uint32(EXP);
            packer.PackArray(Items);
            packer.PackProtocolBase(Hero);
        }
        /// <summary>
        /// Mirrors DefaultPack. Reading stops after the last member, and UnpackedIndex keeps the
        /// unpacker's position at that point.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                // The prefix overwrites the ID set by the constructor, so the instance takes
                // whatever number the bytes hold.
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            Result = Unpacker.Get_byte();
            Reputation = Unpacker.Get_uint32();
            Money = Unpacker.Get_uint32();
            Point = Unpacker.Get_uint32();
            AP = Unpacker.Get_uint32();
            EXP = Unpacker.Get_uint32();
            // Items and Hero are read as nested ProtocolBase messages. The array call returns a
            // new array that replaces the empty default.
            Items = Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_ITEM_DATA>();
            Hero = Unpacker.GetProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA>();
        }

        /// <summary>
        /// Any non-empty base text is wrapped as "{...}," and each scalar follows in lowercase hex
        /// with a trailing comma. For example, Result 1, Reputation 255 and Money 4096 give
        /// "1,ff,1000," ahead of the remaining fields.
        /// </summary>
        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += (Result).ToString("x") + ",";
            ret += (Reputation).ToString("x") + ",";
            ret += (Money).ToString("x") + ",";
            ret += (Point).ToString("x") + ",";
            ret += (AP).ToString("x") + ",";
            ret += (EXP).ToString("x") + ",";
            ret += (ProtocolBase.ArrayToString(Items)) + ",";
            // Hero uses its own ToString and is wrapped in braces, the same form used for the base
            // text above.
            ret += "{" + (Hero).ToString() + "},";


            return ret;
        }
        /// <summary>
        /// Reverses DefaultToString by consuming p from the front. Each helper gets p by ref, and
        /// the next one continues from what is left, so fields must be read in the order they were
        /// written. An empty string counts as success and changes no field. The first failing
        /// helper makes the whole parse return false, and fields read before it stay overwritten.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            // A leading brace marks base-class text. The base parser works on a copy without the
            // brace. p moves past "}," only when that parse succeeds and the marker is found in
            // what the base call left in s; otherwise p still begins with the brace when field
            // parsing starts.
            if (p[0] == '{')
            {
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            if (!ParseByte(ref p, ref Result)) return false;
            if (!ParseUInt(ref p, ref Reputation)) return false;
            if (!ParseUInt(ref p, ref Money)) return false;
            if (!ParseUInt(ref p, ref Point)) return false;
            if (!ParseUInt(ref p, ref AP)) return false;
            if (!ParseUInt(ref p, ref EXP)) return false;
            // Items is an out argument, so it is reassigned on every return, including a failed
            // one.
            if (!ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_ITEM_DATA>(ref p, out Items)) return false;
            if (!ParseProtocol<TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA>(ref p, out Hero)) return false;


            return true;

        }
    }

	/// <summary>
	/// 取得未读的通知
	/// </summary>
	public class C2M_GetNotifyData : ProtocolBase
    {
        /// <summary>
        /// Request with no fields of its own. Its binary form is only the optional ID prefix plus
        /// what the base class packs.
        /// </summary>
        public C2M_GetNotifyData()
        {
            ID = ProtocolID.C2M_GetNotifyData;

        }

        public static C2M_GetNotifyData Load(byte[] UnpackData)
        {
            var ret = new C2M_GetNotifyData();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static C2M_GetNotifyData Load(string p)
        {
            var ret = new C2M_GetNotifyData();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Only base members are written. A new field here needs matching changes in UnpackMembers,
        /// DefaultToString and DefaultParse.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

        }
        /// <summary>
        /// Same pattern as every other DefaultUnpack. With no own fields, UnpackedIndex ends just
        /// after the prefix and base members.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

        }

        /// <summary>
        /// With no own fields, the text is empty unless the base class produced some, in which case
        /// it is just the wrapped "{...}," form.
        /// </summary>
        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }


            return ret;
        }
        /// <summary>
        /// Returns true on every path, whether or not the base text could be consumed.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }


            return true;

        }
    }

    /// <summary>
    /// 取得未读的通知
    /// </summary>
    public class M2C_GetNotifyData : ProtocolBase
    {
        /// <summary>
        /// Array of 32-bit unsigned values. It starts empty so the message can be packed before any
        /// values are set. It is written with PackArray and read back with GetArray_uint32.
        /// </summary>
        public uint[] uTimeDiffMinute = new uint[0];

        public M2C_GetNotifyData()
        {
            ID = ProtocolID.M2C_GetNotifyData;

        }

        public static M2C_GetNotifyData Load(byte[] UnpackData)
        {
            var ret = new M2C_GetNotifyData();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2C_GetNotifyData Load(string p)
        {
            var ret = new M2C_GetNotifyData();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The array is the only own field, so after the base members the payload is whatever
            // PackArray writes for it.
            packer.PackArray(uTimeDiffMinute);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            // Replaces the array as a whole; the empty default is not reused.
            uTimeDiffMinute = Unpacker.GetArray_uint32();

        }

        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            // ArrayToString supplies the array's text. A comma follows it like every other field,
            // and ParseArray below reads it back.
            ret += (ProtocolBase.ArrayToString(uTimeDiffMinute)) + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // As an out argument uTimeDiffMinute is assigned on every return, so even a failed
            // parse replaces the previous array.
            if (!ParseArray(ref p, out uTimeDiffMinute)) return false;


            return true;

        }
    }

    /// <summary>
    /// 公会数据
    /// </summary>
    public class M2C_DB_GUILD_DATA : ProtocolBase
    {
        /// <summary>
        /// lUniqueID, lCreateTime and lAddContribution are signed 64-bit values packed with
        /// Pack_int64. cLevel is one byte, and the remaining numbers are 32-bit unsigned.
        /// </summary>
        public long lUniqueID;
        /// <summary>
        /// The three string fields start as empty strings rather than null, so a new instance can
        /// be packed or printed without null checks.
        /// </summary>
        public string pName = string.Empty;
        public byte cLevel;
        public uint uPic;
        public string pIntroduction = string.Empty;
        public long lCreateTime;
        public uint uTerritory;
        public string pMasterName = string.Empty;
        public uint uMasterPic;
        public uint uMemberNumber;
        public uint uContribution;
        public long lAddContribution;

        public M2C_DB_GUILD_DATA()
        {
            ID = ProtocolID.M2C_DB_GUILD_DATA;

        }

        public static M2C_DB_GUILD_DATA Load(byte[] UnpackData)
        {
            var ret = new M2C_DB_GUILD_DATA();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2C_DB_GUILD_DATA Load(string p)
        {
            var ret = new M2C_DB_GUILD_DATA();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Wire order is lUniqueID, pName, cLevel, uPic, pIntroduction, lCreateTime, uTerritory,
        /// pMasterName, uMasterPic, uMemberNumber, uContribution, lAddContribution. Strings sit
        /// between fixed-size fields, so a reader reaches later fields only by reading each string
        /// in turn.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(lUniqueID);
            packer.Pack_string(pName);
            packer.Pack_byte(cLevel);
            packer.Pack_uint32(uPic);
            packer.Pack_string(pIntroduction);
            packer.Pack_int64(lCreateTime);
            packer.Pack_uint32(uTerritory);
            packer.Pack_string(pMasterName);
            packer.Pack_uint32(uMasterPic);
            packer.Pack_uint32(uMemberNumber);
            packer.Pack_uint32(uContribution);
            packer.Pack_int64(lAddContribution);

        }
        /// <summary>
        /// The prefix check and member read must match how the bytes were packed. A buffer packed
        /// with packID false has to be read with unpackID false.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            // Same order as PackMembers. Any mismatch shifts every later field, because the
            // strings make offsets depend on content.
            lUniqueID = Unpacker.Get_int64();
            pName = Unpacker.Get_string();
            cLevel = Unpacker.Get_byte();
            uPic = Unpacker.Get_uint32();
            pIntroduction = Unpacker.Get_string();
            lCreateTime = Unpacker.Get_int64();
            uTerritory = Unpacker.Get_uint32();
            pMasterName = Unpacker.Get_string();
            uMasterPic = Unpacker.Get_uint32();
            uMemberNumber = Unpacker.Get_uint32();
            uContribution = Unpacker.Get_uint32();
            lAddContribution = Unpacker.Get_int64();

        }

        /// <summary>
        /// Strings are appended as they are, and numbers in hex. A negative long prints its
        /// two's-complement hex, so -1 becomes "ffffffffffffffff".
        /// </summary>
        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += (lUniqueID).ToString("x") + ",";
            ret += (pName) + ",";
            ret += (cLevel).ToString("x") + ",";
            ret += (uPic).ToString("x") + ",";
            ret += (pIntroduction) + ",";
            ret += (lCreateTime).ToString("x") + ",";
            ret += (uTerritory).ToString("x") + ",";
            ret += (pMasterName) + ",";
            ret += (uMasterPic).ToString("x") + ",";
            ret += (uMemberNumber).ToString("x") + ",";
            ret += (uContribution).ToString("x") + ",";
            ret += (lAddContribution).ToString("x") + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // Field order matches DefaultToString. Each helper gets p by ref, and the next
            // continues from what p holds after it.
            if (!ParseLong(ref p, ref lUniqueID)) return false;
            if (!ParseString(ref p, ref pName)) return false;
            if (!ParseByte(ref p, ref cLevel)) return false;
            if (!ParseUInt(ref p, ref uPic)) return false;
            if (!ParseString(ref p, ref pIntroduction)) return false;
            if (!ParseLong(ref p, ref lCreateTime)) return false;
            if (!ParseUInt(ref p, ref uTerritory)) return false;
            if (!ParseString(ref p, ref pMasterName)) return false;
            if (!ParseUInt(ref p, ref uMasterPic)) return false;
            if (!ParseUInt(ref p, ref uMemberNumber)) return false;
            if (!ParseUInt(ref p, ref uContribution)) return false;
            if (!ParseLong(ref p, ref lAddContribution)) return false;


            return true;

        }
    }

	/// <summary>
	/// Request carrying no fields beyond those of ProtocolBase. Each method only forwards to the
	/// base class or handles the ID prefix.
	/// </summary>
	public class C2M_SelfMember : ProtocolBase
    {
        public C2M_SelfMember()
        {
            ID = ProtocolID.C2M_SelfMember;

        }

        public static C2M_SelfMember Load(byte[] UnpackData)
        {
            var ret = new C2M_SelfMember();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static C2M_SelfMember Load(string p)
        {
            var ret = new C2M_SelfMember();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

        }

        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }


            return ret;
        }
        /// <summary>
        /// Always reports success, so malformed text cannot be detected through this method.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }


            return true;

        }
    }

	/// <summary>
	/// Carries login_id and pInviteCode after the base members, in that order in both the binary
	/// and the text form.
	/// </summary>
	public class M2A_SelfMember : ProtocolBase
    {
        /// <summary>
        /// Signed 64-bit, packed with Pack_int64.
        /// </summary>
        public long login_id;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string pInviteCode = string.Empty;

        public M2A_SelfMember()
        {
            ID = ProtocolID.M2A_SelfMember;

        }

        public static M2A_SelfMember Load(byte[] UnpackData)
        {
            var ret = new M2A_SelfMember();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2A_SelfMember Load(string p)
        {
            var ret = new M2A_SelfMember();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(login_id);
            packer.Pack_string(pInviteCode);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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
            pInviteCode = Unpacker.Get_string();
        }

        /// <summary>
        /// login_id is printed in hex, so 300 is written as "12c". pInviteCode follows as it is.
        /// </summary>
        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += (login_id).ToString("x") + ",";
            ret += (pInviteCode) + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // ParseLong must run before ParseString to match the written order.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseString(ref p, ref pInviteCode)) return false;


            return true;

        }
    }

	/// <summary>
	/// One leaderboard entry, carried in arrays by A2M_GetRank and M2C_GetRank. It also tests and
	/// sets an award bit in flag and looks up an award id from its Rank.
	/// </summary>
	public class DB_RANK_DATA : ProtocolBase
    {
        /// <summary>
        /// Packed first, before Rank, as a nested message. It starts as a new instance so a fresh
        /// entry never holds null here.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA Leader = new TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA();
        /// <summary>
        /// Defaults to 100 on a locally built entry; unpacking or parsing overwrites it. GetAward
        /// compares this value against table ranges.
        /// </summary>
        public uint Rank = 100;
        public string Name = string.Empty;
        public string InviteID = string.Empty;
        public byte Level;
        public uint Count;

        /// <summary>
        /// Stored as a plain uint, so any value read from bytes or text is kept even if it matches
        /// no RankType member.
        /// </summary>
        public uint Type;
        /// <summary>
        /// Bit 0 of flag, value 1.
        /// </summary>
        public const uint FLAG_AWARD = 1 << 0;
        /// <summary>
        /// Bit field packed as a full 32-bit value after Type. Only bit 0 is given meaning in this
        /// class.
        /// </summary>
        public uint flag;

        /// <summary>
        /// 排行榜类型
        /// </summary>
        public enum RankType : uint
        {
            /// <summary>
            /// 等级排行榜（日排行）
            /// </summary>
            LEVEL_DAY = 1,

            /// <summary>
            /// 等级排行榜（周排行）
            /// </summary>
            LEVEL_WEEK = 2,

            /// <summary>
            /// 等级排行榜（月排行）
            /// </summary>
            LEVEL_MONTH = 3,

            /// <summary>
            /// 活跃度排行榜（日排行）
            /// </summary>
            ACTIVITY_DAY = 101,

            /// <summary>
            /// 活跃度排行榜（周排行）
            /// </summary>
            ACTIVITY_WEEK = 102,

            /// <summary>
            /// 活跃度排行榜（月排行）
            /// </summary>
            ACTIVITY_MONTH = 103,

        }

        public DB_RANK_DATA()
        {
            ID = ProtocolID.DB_RANK_DATA;

        }

        public static DB_RANK_DATA Load(byte[] UnpackData)
        {
            var ret = new DB_RANK_DATA();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static DB_RANK_DATA Load(string p)
        {
            var ret = new DB_RANK_DATA();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Order is Leader as a nested message, then Rank, Name, InviteID, Level, Count, Type and
        /// flag. UnpackMembers and DefaultParse read the same sequence.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.PackProtocolBase(Leader);
            packer.Pack_uint32(Rank);
            packer.Pack_string(Name);
            packer.Pack_string(InviteID);
            packer.Pack_byte(Level);
            packer.Pack_uint32(Count);
            packer.Pack_uint32(Type);
            packer.Pack_uint32(flag);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            Leader = Unpacker.GetProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA>();
            Rank = Unpacker.Get_uint32();
            Name = Unpacker.Get_string();
            InviteID = Unpacker.Get_string();
            Level = Unpacker.Get_byte();
            Count = Unpacker.Get_uint32();
            Type = Unpacker.Get_uint32();
            flag = Unpacker.Get_uint32();

        }

        /// <summary>
        /// Type is printed in hex, so ACTIVITY_DAY (101) appears as "65" and LEVEL_DAY as "1".
        /// Leader is wrapped in braces.
        /// </summary>
        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += "{" + (Leader).ToString() + "},";
            ret += (Rank).ToString("x") + ",";
            ret += (Name) + ",";
            ret += (InviteID) + ",";
            ret += (Level).ToString("x") + ",";
            ret += (Count).ToString("x") + ",";
            ret += (Type).ToString("x") + ",";
            ret += (flag).ToString("x") + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // Leader is parsed first to match its position in DefaultToString. As an out argument
            // it is reassigned even when parsing fails.
            if (!ParseProtocol<TELRELIN.Network.Protocols.GameClient.GameServer.DB_HERO_DATA>(ref p, out Leader)) return false;
            if (!ParseUInt(ref p, ref Rank)) return false;
            if (!ParseString(ref p, ref Name)) return false;
            if (!ParseString(ref p, ref InviteID)) return false;
            if (!ParseByte(ref p, ref Level)) return false;
            if (!ParseUInt(ref p, ref Count)) return false;
            if (!ParseUInt(ref p, ref Type)) return false;
            if (!ParseUInt(ref p, ref flag)) return false;


            return true;

        }

        /// <summary>
        /// True when bit 0 of flag is set, whatever the other bits hold. For example, flag 6 gives
        /// false and flag 7 gives true.
        /// </summary>
        public bool IsGet()
        {
            return ((flag & FLAG_AWARD) != 0);
        }

        /// <summary>
        /// Sets only bit 0 with OR, so a second call changes nothing; flag 6 becomes 7. The change
        /// stays on this instance until it is packed again.
        /// </summary>
        public void SetGetAward()
        {
            flag |= FLAG_AWARD;
        }


        /// <summary>
        /// Reads rows of _WORLDBOSSDATA_ from index 0 until GetByIndex returns null, and returns
        /// the id of the first row that qualifies, or 0 when none does. The first match wins, so
        /// row order decides the result when ranges overlap.
        /// </summary>
        public uint GetAward()
        {
            for (int i = 0; ; i++)
            {
                var data = TELRELIN.GameData._WORLDBOSSDATA_.GetByIndex(i);
                if (data == null)
                    break;

                // Rows with an id below 10001 are never candidates, whatever their rank range.
                if (data.id < 10001)
                    continue;

                // A row qualifies only if RankUp is nonzero, RankUp is not above RankDown, and
                // Rank lies within both bounds inclusively. With Rank 5, a row with id 10003,
                // RankUp 1 and RankDown 10 returns 10003. A row with RankUp 11 and RankDown 10 is
                // skipped.
                if (data.RankUp != 0 && data.RankUp <= data.RankDown &&
                    Rank >= data.RankUp && Rank <= data.RankDown)
                    return data.id;

            }

            return 0;
        }
    }


	/// <summary>
	/// 取得自身排名
	/// </summary>
	public class C2M_GetRank : ProtocolBase
    {
        /// <summary>
        /// 排行榜类型
        /// </summary>
        public uint RankType = (uint)DB_RANK_DATA.RankType.LEVEL_DAY;

        /// <summary>
        /// RankType defaults to LEVEL_DAY, which is 1, so an unset request carries 1.
        /// </summary>
        public C2M_GetRank()
        {
            ID = ProtocolID.C2M_GetRank;

        }

        public static C2M_GetRank Load(byte[] UnpackData)
        {
            var ret = new C2M_GetRank();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static C2M_GetRank Load(string p)
        {
            var ret = new C2M_GetRank();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// RankType is the only own field and follows the base members as a 32-bit value.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_uint32(RankType);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            RankType = Unpacker.Get_uint32();

        }

        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += (RankType).ToString("x") + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // ParseUInt overwrites RankType. Nothing here checks that the value matches a RankType
            // member.
            if (!ParseUInt(ref p, ref RankType)) return false;


            return true;

        }
    }

    /// <summary>
    /// 取得自身排名
    /// </summary>
    public class M2A_GetRank : ProtocolBase
    {
        /// <summary>
        /// 排行榜类型
        /// </summary>
        public uint RankType = (uint)DB_RANK_DATA.RankType.LEVEL_DAY;
        /// <summary>
        /// Packed after RankType as a signed 64-bit value. A2M_GetRank also carries LoginID but
        /// puts it before RankType.
        /// </summary>
        public long LoginID;

        public M2A_GetRank()
        {
            ID = ProtocolID.M2A_GetRank;

        }

        public static M2A_GetRank Load(byte[] UnpackData)
        {
            var ret = new M2A_GetRank();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2A_GetRank Load(string p)
        {
            var ret = new M2A_GetRank();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// RankType first, then LoginID. UnpackMembers and DefaultParse keep this order.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_uint32(RankType);
            packer.Pack_int64(LoginID);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            RankType = Unpacker.Get_uint32();
            LoginID = Unpacker.Get_int64();

        }

        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            // Both numbers are in hex; LoginID 4096 is written as "1000".
            ret += (RankType).ToString("x") + ",";
            ret += (LoginID).ToString("x") + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // Order matches DefaultToString: the unsigned RankType, then the signed LoginID.
            if (!ParseUInt(ref p, ref RankType)) return false;
            if (!ParseLong(ref p, ref LoginID)) return false;


            return true;

        }
    }

    /// <summary>
    /// 自身排名
    /// </summary>
    public class A2M_GetRank : ProtocolBase
    {
        /// <summary>
        /// Comes first on the wire here, ahead of RankType, while M2A_GetRank puts RankType first.
        /// The two layouts cannot be read with each other's code.
        /// </summary>
        public long LoginID;

        /// <summary>
        /// 排行榜类型
        /// </summary>
        public uint RankType = (uint)DB_RANK_DATA.RankType.LEVEL_DAY;

        /// <summary>
        /// Empty by default. UnpackMembers and DefaultParse replace it with a new array of
        /// DB_RANK_DATA entries.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA[] Ranks = new TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA[0];

        public A2M_GetRank()
        {
            ID = ProtocolID.A2M_GetRank;

        }

        public static A2M_GetRank Load(byte[] UnpackData)
        {
            var ret = new A2M_GetRank();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static A2M_GetRank Load(string p)
        {
            var ret = new A2M_GetRank();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// LoginID, RankType, then the entry array, each entry as a nested message.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(LoginID);
            packer.Pack_uint32(RankType);
            packer.PackArray(Ranks);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            LoginID = Unpacker.Get_int64();
            RankType = Unpacker.Get_uint32();
            Ranks = Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA>();

        }

        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += (LoginID).ToString("x") + ",";
            ret += (RankType).ToString("x") + ",";
            // ArrayToString produces the entries' text, and ParseArray below must read the same
            // form back.
            ret += (ProtocolBase.ArrayToString(Ranks)) + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            if (!ParseLong(ref p, ref LoginID)) return false;
            if (!ParseUInt(ref p, ref RankType)) return false;
            // Ranks is an out argument, so a failed parse still replaces the previous array.
            if (!ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA>(ref p, out Ranks)) return false;


            return true;

        }
    }

    /// <summary>
    /// 自身排名
    /// </summary>
    public class M2C_GetRank : ProtocolBase
    {
        /// <summary>
        /// 排行榜类型
        /// </summary>
        public uint RankType = (uint)DB_RANK_DATA.RankType.LEVEL_DAY;

        /// <summary>
        /// The same entry array as in A2M_GetRank but without LoginID, so the wire form after the
        /// base members is RankType followed by the array.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA[] Ranks = new TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA[0];

        public M2C_GetRank()
        {
            ID = ProtocolID.M2C_GetRank;

        }

        public static M2C_GetRank Load(byte[] UnpackData)
        {
            var ret = new M2C_GetRank();
            ret.Unpack(UnpackData);
            return ret;
        }

        public static M2C_GetRank Load(string p)
        {
            var ret = new M2C_GetRank();
            ret.Parse(p);
            return ret;
        }
        public override void DefaultPack(bool packID)
        {
            var packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }
        /// <summary>
        /// RankType, then the entries, matching UnpackMembers and the text methods.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_uint32(RankType);
            packer.PackArray(Ranks);

        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            var Unpacker = new BinaryUnpacker(UnpackData);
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

            RankType = Unpacker.Get_uint32();
            Ranks = Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA>();

        }

        /// <summary>
        /// Starts with any wrapped base text, then RankType in hex and the array text, each
        /// followed by a comma.
        /// </summary>
        public override string DefaultToString()
        {
            var ret = base.DefaultToString();

            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += (RankType).ToString("x") + ",";
            ret += (ProtocolBase.ArrayToString(Ranks)) + ",";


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
                var s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    var index = s.IndexOf("},");
                    if (index >= 0)
                    {
                        p = s.Substring(index + 2);
                    }
                }
            }

            // RankType must be read before the array, matching the order DefaultToString writes
            // them.
            if (!ParseUInt(ref p, ref RankType)) return false;
            if (!ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_RANK_DATA>(ref p, out Ranks)) return false;


            return true;

        }
    }
}
