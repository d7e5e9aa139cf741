/*
 * Defines binary and text serialisation for a set of messages and one shop entry, each derived
 * from ProtocolBase and tagged with its own ProtocolID in the constructor. Every class follows the
 * same path. Load builds an instance from bytes or a string. DefaultPack writes an optional 32-bit
 * ID and then PackMembers, and DefaultUnpack reads the same layout back and records how far it
 * got. DefaultToString and DefaultParse use a comma-terminated text form in that same member
 * order. Nested messages go through PackProtocolBase/GetProtocolBase and lists through
 * PackArray/GetArray_ProtocolBase. DB_SHOP_DATA also holds local state that is never serialised:
 * start and end ticks, plus a lazily built hero and item.
 */
using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols.GameClient;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Message holding a login id and a PVP data block. Its binary and text forms both put LoginID
    /// before PVP, and A2M_PVPFinish below has the identical member layout under a different ID.
    /// </summary>
    public class M2A_PVPFinish : ProtocolBase
    {
        /// <summary>
        /// Written in lowercase hex by DefaultToString: 255 becomes "ff", and -1 becomes sixteen f
        /// characters because Int64 hex formatting shows the two's complement bits.
        /// </summary>
        public Int64 LoginID;
        /// <summary>
        /// Starts as an empty instance so that DefaultToString can call PVP.ToString() on a freshly
        /// built message. Unpacking and parsing replace this object rather than filling it in.
        /// </summary>
        public DB_PVP_DATA PVP = new DB_PVP_DATA();
        
        /// <summary>
        /// The ID set here is the value DefaultPack writes as the 32-bit prefix when packID is
        /// true.
        /// </summary>
        public M2A_PVPFinish()
        {
            ID = ProtocolID.M2A_PVPFinish;
        }
        
        /// <summary>
        /// Returns a new instance filled from the bytes by the inherited Unpack. Nothing here
        /// catches a failure inside that call.
        /// </summary>
        public static M2A_PVPFinish Load(Byte[] UnpackData)
        {
            M2A_PVPFinish v = new M2A_PVPFinish(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        /// <summary>
        /// Nothing returned by Parse is checked here, so a string that fails to parse still yields
        /// an instance.
        /// </summary>
        public static M2A_PVPFinish Load(String p)
        {
            M2A_PVPFinish v = new M2A_PVPFinish();
            v.Parse(p);
            return v;
        }
        
        /// <summary>
        /// Rebuilds the whole payload into Data on each call, replacing any earlier buffer rather
        /// than appending to it.
        /// </summary>
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            // With packID false the buffer starts directly with the members. The reader must then
            // call DefaultUnpack with unpackID false, or every field is read from the wrong
            // offset.
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// This order is the wire format: base members first, then LoginID, then PVP. UnpackMembers
        /// must read in exactly this sequence, so any new field has to be added at the same
        /// position in both methods.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack class/struct, class/struct name is : Int64
            packer.Pack_int64(LoginID);
            // Start Pack class/struct, class/struct name is : DB_PVP_DATA
            packer.PackProtocolBase(PVP, false);
        }
        
        /// <summary>
        /// Mirror of DefaultPack. The unpackID flag must match the packID used when the bytes were
        /// built, since the optional ID is the first four bytes of the buffer.
        /// </summary>
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            // Stores the reader position after the last member, which shows how much of UnpackData
            // this message consumed. Trailing bytes are left unread and are not reported as an
            // error.
            UnpackedIndex = _unpacker.Index;
        }

        /// <summary>
        /// Reads base members, then LoginID, then PVP, matching PackMembers step for step.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack class/struct start, class/struct name is : Int64
            LoginID = Unpacker.Get_int64();
            // Start Unpack class/struct start, class/struct name is : DB_PVP_DATA
            PVP = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
        }
        
        /// <summary>
        /// Produces the text form that DefaultParse reads back. With no base text and LoginID 26,
        /// the result is "1a,{" plus the PVP text plus "},".
        /// </summary>
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            // Empty base text adds nothing, so the text then begins with the first member.
            // DefaultParse uses a leading '{' to tell these two shapes apart.
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            _s += LoginID.ToString("x") + ",";
            _s += "{" + PVP.ToString() + "},";
            return _s;
        }
        
        /// <summary>
        /// Consumes p from the front in the order DefaultToString writes. It returns false at the
        /// first member that fails, and members parsed before that point keep their new values.
        /// </summary>
        public override bool DefaultParse(ref String p)
        {
            // An empty string counts as success and leaves every member unchanged.
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    // The base section is taken to end at the first "}," after the opening brace,
                    // so base text must not itself contain that pair. p moves past it only when
                    // base parsing succeeds and the pair is found; otherwise p still starts with
                    // '{' when the member parsers run.
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            if(!ParseLong(ref p, ref LoginID))
                return false;
            // The out parameter replaces the PVP object, so references to the old instance held
            // elsewhere no longer track this message.
            if(!ParseProtocol<DB_PVP_DATA>(ref p, out PVP))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Same members, order, binary layout and text layout as M2A_PVPFinish. Only the ProtocolID
    /// differs, so a change to one usually needs the same change here to keep the pair aligned.
    /// </summary>
    public class A2M_PVPFinish : ProtocolBase
    {
        public Int64 LoginID;
        public DB_PVP_DATA PVP = new DB_PVP_DATA();
        
        public A2M_PVPFinish()
        {
            ID = ProtocolID.A2M_PVPFinish;
        }
        
        public static A2M_PVPFinish Load(Byte[] UnpackData)
        {
            A2M_PVPFinish v = new A2M_PVPFinish(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static A2M_PVPFinish Load(String p)
        {
            A2M_PVPFinish v = new A2M_PVPFinish();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// Keep this order identical to M2A_PVPFinish.PackMembers: base members, LoginID, then PVP
        /// without its own ID.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack class/struct, class/struct name is : Int64
            packer.Pack_int64(LoginID);
            // Start Pack class/struct, class/struct name is : DB_PVP_DATA
            packer.PackProtocolBase(PVP, false);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack class/struct start, class/struct name is : Int64
            LoginID = Unpacker.Get_int64();
            // Start Unpack class/struct start, class/struct name is : DB_PVP_DATA
            PVP = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            _s += LoginID.ToString("x") + ",";
            _s += "{" + PVP.ToString() + "},";
            return _s;
        }
        
        /// <summary>
        /// Same parsing steps as M2A_PVPFinish.DefaultParse. A base section ends at the first "},"
        /// and is skipped only when base parsing succeeds.
        /// </summary>
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            if(!ParseLong(ref p, ref LoginID))
                return false;
            if(!ParseProtocol<DB_PVP_DATA>(ref p, out PVP))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Message carrying a PVP data block and a flag. On the wire and in text, PVP comes before flag
    /// even though flag is declared first.
    /// </summary>
    public class M2C_PVPFinish : ProtocolBase
    {
        /// <summary>
        /// Written in lowercase hex in the text form, so a flag of 10 appears as "a".
        /// </summary>
        public UInt32 flag;
        public DB_PVP_DATA PVP = new DB_PVP_DATA();
        
        public M2C_PVPFinish()
        {
            ID = ProtocolID.M2C_PVPFinish;
        }
        
        public static M2C_PVPFinish Load(Byte[] UnpackData)
        {
            M2C_PVPFinish v = new M2C_PVPFinish(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_PVPFinish Load(String p)
        {
            M2C_PVPFinish v = new M2C_PVPFinish();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// PVP is packed before flag. UnpackMembers, DefaultToString and DefaultParse all follow
        /// the same order, and swapping it in only one place misreads both fields.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack class/struct, class/struct name is : DB_PVP_DATA
            packer.PackProtocolBase(PVP, false);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(flag);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack class/struct start, class/struct name is : DB_PVP_DATA
            PVP = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
            // Start Unpack class/struct start, class/struct name is : UInt32
            flag = Unpacker.Get_uint32();
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            // The nested text is wrapped in braces here, and ParseProtocol reads it back at the
            // same position.
            _s += "{" + PVP.ToString() + "},";
            _s += flag.ToString("x") + ",";
            return _s;
        }
        
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            // The PVP block must be parsed first, matching DefaultToString; flag follows.
            if(!ParseProtocol<DB_PVP_DATA>(ref p, out PVP))
                return false;
            if(!ParseUInt(ref p, ref flag))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Request with no members of its own. Its packed body holds only the base members, and its
    /// text is empty unless the base produces text.
    /// </summary>
    public class C2M_PVPRecord : ProtocolBase
    {
        public C2M_PVPRecord()
        {
            ID = ProtocolID.C2M_PVPRecord;
        }
        
        public static C2M_PVPRecord Load(Byte[] UnpackData)
        {
            C2M_PVPRecord v = new C2M_PVPRecord(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static C2M_PVPRecord Load(String p)
        {
            C2M_PVPRecord v = new C2M_PVPRecord();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// Only base members are packed, so with packID false and no base members the buffer can be
        /// empty.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            return _s;
        }
        
        /// <summary>
        /// With no own members, this returns true on every path. That includes when the base
        /// section fails to parse or when text remains in p afterwards.
        /// </summary>
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Reply holding a variable-length list of DB_PVP_RECORD entries.
    /// </summary>
    public class M2C_PVPRecord : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a freshly built message packs and prints
        /// with no records.
        /// </summary>
        public DB_PVP_RECORD[] Records = new DB_PVP_RECORD[0];
        
        public M2C_PVPRecord()
        {
            ID = ProtocolID.M2C_PVPRecord;
        }
        
        public static M2C_PVPRecord Load(Byte[] UnpackData)
        {
            M2C_PVPRecord v = new M2C_PVPRecord(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_PVPRecord Load(String p)
        {
            M2C_PVPRecord v = new M2C_PVPRecord();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack array, array size is : dynamic, element class/struct name is : DB_PVP_RECORD
            packer.PackArray(Records);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack array start, array size is : dynamic, element class/struct name is : DB_PVP_RECORD
            Records = Unpacker.GetArray_ProtocolBase<DB_PVP_RECORD>();
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            // The array text is followed by a comma, and ParseArray must read back this same shape
            // at this position.
            _s += ArrayToString(Records) + ",";
            return _s;
        }
        
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            // The out parameter replaces Records with whatever ParseArray produced, even when it
            // returns false.
            if(!ParseArray<DB_PVP_RECORD>(ref p, out Records))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Shop entry. UID, Name and then the twelve UInt32 fields are serialised in a fixed order.
    /// Start, End, Hero and Item live only in memory and are never packed, unpacked, printed or
    /// parsed.
    /// </summary>
    public class DB_SHOP_DATA : ProtocolBase
    {
        public Int64 UID;                           // 编号
        public UInt32 SellCount;                      // 上架数量
        public UInt32 NeedReputation;                 // 声望
        public UInt32 NeedMoney;                      // 金钱
        public UInt32 NeedPoint;                      // 荣誉
        public UInt32 ItemID;                         // 物品
        public UInt32 HeroID;                         // 英雄
        /// <summary>
        /// GetHero narrows HeroRank, HeroElement, HeroType and HeroLevel to byte without a check,
        /// so only 0 to 255 survive; with the default unchecked arithmetic, a value of 257 becomes
        /// 1.
        /// </summary>
        public UInt32 HeroRank;                       // 英雄星级
        public UInt32 HeroElement;
        public UInt32 HeroType;
        public UInt32 HeroLevel;
        public UInt32 HeroPeculiarity;
        public UInt32 HeroSkill;
		/// <summary>
		/// Start and End are DateTime tick counts behind StartTime and EndTime. Because they are
		/// not serialised, an entry built by Load keeps both at 0 unless they are set locally.
		/// </summary>
		private System.Int64 Start;                     // 上架时间
		private System.Int64 End;                       // 下架时间
		/// <summary>
		/// Cache slots filled on first read of GetHero and GetItem. Nothing in this class clears
		/// them.
		/// </summary>
		private DB_HERO_DATA Hero;
		private DB_ITEM_DATA Item;
        /// <summary>
        /// Name is declared last but is packed, unpacked, printed and parsed second, right after
        /// UID.
        /// </summary>
        public string Name = string.Empty;                      // 名称

        public DB_SHOP_DATA()
        {
            ID = ProtocolID.DB_SHOP_DATA;
        }
        
        public static DB_SHOP_DATA Load(Byte[] UnpackData)
        {
            DB_SHOP_DATA v = new DB_SHOP_DATA(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static DB_SHOP_DATA Load(String p)
        {
            DB_SHOP_DATA v = new DB_SHOP_DATA();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// Wire order is UID, Name, SellCount, NeedReputation, NeedMoney, NeedPoint, ItemID, then
        /// the six Hero fields. UnpackMembers, DefaultToString and DefaultParse must keep this
        /// exact sequence.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack class/struct, class/struct name is : Int64
            packer.Pack_int64(UID);
            // Start Pack class/struct, class/struct name is : String
            packer.Pack_string(Name);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(SellCount);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(NeedReputation);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(NeedMoney);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(NeedPoint);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(ItemID);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroID);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroRank);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroElement);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroType);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroLevel);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroPeculiarity);
            // Start Pack class/struct, class/struct name is : UInt32
            packer.Pack_uint32(HeroSkill);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack class/struct start, class/struct name is : Int64
            UID = Unpacker.Get_int64();
            // Start Unpack class/struct start, class/struct name is : String
            Name = Unpacker.Get_string();
            // Start Unpack class/struct start, class/struct name is : UInt32
            SellCount = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            NeedReputation = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            NeedMoney = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            NeedPoint = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            ItemID = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroID = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroRank = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroElement = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroType = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroLevel = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroPeculiarity = Unpacker.Get_uint32();
            // Start Unpack class/struct start, class/struct name is : UInt32
            HeroSkill = Unpacker.Get_uint32();
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            _s += UID.ToString("x") + ",";
            // Name goes into the text unescaped, between UID and SellCount.
            _s += Name + ",";
            _s += SellCount.ToString("x") + ",";
            _s += NeedReputation.ToString("x") + ",";
            _s += NeedMoney.ToString("x") + ",";
            _s += NeedPoint.ToString("x") + ",";
            _s += ItemID.ToString("x") + ",";
            _s += HeroID.ToString("x") + ",";
            _s += HeroRank.ToString("x") + ",";
            _s += HeroElement.ToString("x") + ",";
            _s += HeroType.ToString("x") + ",";
            _s += HeroLevel.ToString("x") + ",";
            _s += HeroPeculiarity.ToString("x") + ",";
            _s += HeroSkill.ToString("x") + ",";
            return _s;
        }
        
        /// <summary>
        /// Parses the fourteen serialised members in the order DefaultToString writes them. Start
        /// and End are untouched, so parsing leaves the current time window as it was.
        /// </summary>
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            if(!ParseLong(ref p, ref UID))
                return false;
            if(!ParseString(ref p, ref Name))
                return false;
            if(!ParseUInt(ref p, ref SellCount))
                return false;
            if(!ParseUInt(ref p, ref NeedReputation))
                return false;
            if(!ParseUInt(ref p, ref NeedMoney))
                return false;
            if(!ParseUInt(ref p, ref NeedPoint))
                return false;
            if(!ParseUInt(ref p, ref ItemID))
                return false;
            if(!ParseUInt(ref p, ref HeroID))
                return false;
            if(!ParseUInt(ref p, ref HeroRank))
                return false;
            if(!ParseUInt(ref p, ref HeroElement))
                return false;
            if(!ParseUInt(ref p, ref HeroType))
                return false;
            if(!ParseUInt(ref p, ref HeroLevel))
                return false;
            if(!ParseUInt(ref p, ref HeroPeculiarity))
                return false;
            if(!ParseUInt(ref p, ref HeroSkill))
                return false;
            return true;
        }
		#region 公共接口
		/// <summary>
		/// 上架时间。
		/// </summary>
		public System.DateTime StartTime
		{
			// Start is only ever written from a DateTime's Ticks, so the DateTime constructor's
			// range check cannot fail. The Kind of the value that was set is not kept: reading
			// back gives the same ticks with an unspecified Kind.
			get { return new System.DateTime(Start); }
			set { Start = value.Ticks; }
		}
		
		/// <summary>
		/// 下架时间。
		/// </summary>
		public System.DateTime EndTime
		{
			// Same round trip as StartTime, using End.
			get { return new System.DateTime(End); }
			set { End = value.Ticks; }
		}
		
		/// <summary>
		/// Builds the hero on first access from the Hero fields, then keeps returning that same
		/// object.
		/// </summary>
		public DB_HERO_DATA GetHero
		{
			get
			{
				if (Hero == null)
				{
					// HeroRank is cut down to a byte before being passed in, so ranks above 255
					// wrap.
					Hero = DB_HERO_DATA.CreateHero(HeroID, (System.Byte)HeroRank, 0);
					// In each of the next four checks, zero means "keep what CreateHero produced".
					// A field can therefore never be forced to 0 this way.
					if ( HeroElement != 0 ) {
						Hero.element = (byte)HeroElement;
					}
					if ( HeroType != 0 ) {
						Hero.type = (byte)HeroType;
					}
					if ( HeroPeculiarity != 0 ) {
						Hero.peculiarity = HeroPeculiarity;
					}
					if ( HeroSkill != 0 ) {
						Hero.skill = HeroSkill;
					}
					// Levels 0 and 1 keep CreateHero's defaults. Above 1, level is narrowed to
					// byte and exp is looked up for that level, so HeroLevel 5 sets level 5 and
					// exp to GetExp(5).
					if ( HeroLevel > 1 )
					{
						Hero.level = (byte)HeroLevel;
						Hero.exp	= TELRELIN.GameData._EXPDATA_.g_HeroExp.GetExp((byte)HeroLevel);
					}
				}
				
				// Because the cache is never reset, changing HeroID or the other Hero fields after
				// the first read does not change the returned hero.
				return Hero;
			}
		}
		
		/// <summary>
		/// Cached the same way as GetHero, and built from ItemID alone. Later changes to ItemID do
		/// not reach an item that has already been built.
		/// </summary>
		public DB_ITEM_DATA GetItem
		{
			get
			{
				if (Item == null)
				{
					Item = DB_ITEM_DATA.CreateItem(ItemID, 1, 0);
				}
				
				return Item;
			}
		}
		
		/// <summary>
		/// 是否已经上架。
		/// </summary>
		public bool IsSell(System.DateTime NowTime)
		{
			// The window is half-open. With Start 100 and End 200, times at 100 and 199 ticks are
			// inside, but 200 is not. When End is not greater than Start, this is false for every
			// time.
			return (NowTime.Ticks >= Start && NowTime.Ticks < End);
		}
		#endregion
    }

    /// <summary>
    /// Request with no members of its own. It packs and prints only base content, like
    /// C2M_PVPRecord.
    /// </summary>
    public class C2M_GetItemShop : ProtocolBase
    {
        public C2M_GetItemShop()
        {
            ID = ProtocolID.C2M_GetItemShop;
        }
        
        public static C2M_GetItemShop Load(Byte[] UnpackData)
        {
            C2M_GetItemShop v = new C2M_GetItemShop(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static C2M_GetItemShop Load(String p)
        {
            C2M_GetItemShop v = new C2M_GetItemShop();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            return _s;
        }
        
        /// <summary>
        /// Returns true on every path, whether or not a base section was found or parsed.
        /// </summary>
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Reply carrying a list of shop entries and a NextTime value. The array is packed before
    /// NextTime even though NextTime is declared first.
    /// </summary>
    public class M2C_GetItemShop : ProtocolBase
    {
        public Int64 NextTime;
        /// <summary>
        /// Starts empty rather than null, so a fresh reply packs and prints as zero entries.
        /// </summary>
        public DB_SHOP_DATA[] ItemShops = new DB_SHOP_DATA[0];
        public M2C_GetItemShop()
        {
            ID = ProtocolID.M2C_GetItemShop;
        }
        
        public static M2C_GetItemShop Load(Byte[] UnpackData)
        {
            M2C_GetItemShop v = new M2C_GetItemShop(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_GetItemShop Load(String p)
        {
            M2C_GetItemShop v = new M2C_GetItemShop();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// Array first, then NextTime. UnpackMembers, DefaultToString and DefaultParse must follow
        /// the same order.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack array, array size is : dynamic, element class/struct name is : DB_SHOP_DATA
            packer.PackArray(ItemShops);
            // Start Pack class/struct, class/struct name is : Int64
            packer.Pack_int64(NextTime);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack array start, array size is : dynamic, element class/struct name is : DB_SHOP_DATA
            ItemShops = Unpacker.GetArray_ProtocolBase<DB_SHOP_DATA>();
            // Start Unpack class/struct start, class/struct name is : Int64
            NextTime = Unpacker.Get_int64();
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            _s += ArrayToString(ItemShops) + ",";
            // NextTime appears in lowercase hex, so 4096 is written as "1000".
            _s += NextTime.ToString("x") + ",";
            return _s;
        }
        
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            // Parsed in DefaultToString's order. A failure in the array stops parsing before
            // NextTime is reached.
            if(!ParseArray<DB_SHOP_DATA>(ref p, out ItemShops))
                return false;
            if(!ParseLong(ref p, ref NextTime))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Request naming one shop entry by a 64-bit id. This is its only member after the base
    /// members.
    /// </summary>
    public class C2M_BuyItemShop : ProtocolBase
    {
        public Int64 ItemShopUID;
        
        public C2M_BuyItemShop()
        {
            ID = ProtocolID.C2M_BuyItemShop;
        }
        
        public static C2M_BuyItemShop Load(Byte[] UnpackData)
        {
            C2M_BuyItemShop v = new C2M_BuyItemShop(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static C2M_BuyItemShop Load(String p)
        {
            C2M_BuyItemShop v = new C2M_BuyItemShop();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack class/struct, class/struct name is : Int64
            packer.Pack_int64(ItemShopUID);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Start Unpack class/struct start, class/struct name is : Int64
            ItemShopUID = Unpacker.Get_int64();
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            // Written in lowercase hex, and DefaultParse reads it back with ParseLong at the same
            // position.
            _s += ItemShopUID.ToString("x") + ",";
            return _s;
        }
        
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            if(!ParseLong(ref p, ref ItemShopUID))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Reply with five members in a fixed order: a shop entry, a resources message and a points
    /// message, each packed through PackProtocolBase with false, then an item array and a hero
    /// array.
    /// </summary>
    public class M2C_BuyItemShop : ProtocolBase
    {
        /// <summary>
        /// Every member starts non-null, so DefaultToString can call ToString on the nested
        /// messages of a freshly built reply. Unpacking and parsing replace these objects.
        /// </summary>
        public DB_SHOP_DATA ShopData = new DB_SHOP_DATA();
        public M2C_Resources Resource = new M2C_Resources();
        public M2C_UpdatePoint Points = new M2C_UpdatePoint();
        public DB_ITEM_DATA[] Items = new DB_ITEM_DATA[0];
        public DB_HERO_DATA[] Heros = new DB_HERO_DATA[0];
        
        public M2C_BuyItemShop()
        {
            ID = ProtocolID.M2C_BuyItemShop;
        }
        
        public static M2C_BuyItemShop Load(Byte[] UnpackData)
        {
            M2C_BuyItemShop v = new M2C_BuyItemShop(); 
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_BuyItemShop Load(String p)
        {
            M2C_BuyItemShop v = new M2C_BuyItemShop();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID) 
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        /// <summary>
        /// The order ShopData, Resource, Points, Items, Heros is the wire format. Each later member
        /// is read from wherever the previous one stopped, so the five members must stay in the
        /// same sequence in UnpackMembers.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Start Pack class/struct, class/struct name is : DB_SHOP_DATA
            packer.PackProtocolBase(ShopData, false);
            // Start Pack class/struct, class/struct name is : M2C_Resources
            packer.PackProtocolBase(Resource, false);
            // Start Pack class/struct, class/struct name is : M2C_UpdatePoint
            packer.PackProtocolBase(Points, false);
            // Start Pack array, array size is : dynamic, element class/struct name is : DB_ITEM_DATA
            packer.PackArray(Items);
            // Start Pack array, array size is : dynamic, element class/struct name is : DB_HERO_DATA
            packer.PackArray(Heros);
        }
        
        public override void DefaultUnpack(Byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker _unpacker = new BinaryUnpacker(UnpackData);
            if(unpackID)
                ID = (ProtocolID)_unpacker.GetU32();
            UnpackMembers(ref _unpacker);
            UnpackedIndex = _unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            // Reads the three nested messages with false, matching how PackMembers wrote them,
            // then the two arrays.
            base.UnpackMembers(ref Unpacker);
            // Start Unpack class/struct start, class/struct name is : DB_SHOP_DATA
            ShopData = Unpacker.GetProtocolBase<DB_SHOP_DATA>(false);
            // Start Unpack class/struct start, class/struct name is : M2C_Resources
            Resource = Unpacker.GetProtocolBase<M2C_Resources>(false);
            // Start Unpack class/struct start, class/struct name is : M2C_UpdatePoint
            Points = Unpacker.GetProtocolBase<M2C_UpdatePoint>(false);
            // Start Unpack array start, array size is : dynamic, element class/struct name is : DB_ITEM_DATA
            Items = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            // Start Unpack array start, array size is : dynamic, element class/struct name is : DB_HERO_DATA
            Heros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }
        
        public override String DefaultToString()
        {
            String _s = base.DefaultToString();
            if(_s != String.Empty)
                _s = "{" + _s + "},";
            // Each nested message's text is wrapped in braces and followed by a comma. The arrays
            // that follow carry no added braces.
            _s += "{" + ShopData.ToString() + "},";
            _s += "{" + Resource.ToString() + "},";
            _s += "{" + Points.ToString() + "},";
            _s += ArrayToString(Items) + ",";
            _s += ArrayToString(Heros) + ",";
            return _s;
        }
        
        public override bool DefaultParse(ref String p)
        {
            if(p == String.Empty)
                return true;
            if(p[0] == '{')
            {
                String np = p.Substring(1);
                if(base.DefaultParse(ref np))
                {
                    int _index = np.IndexOf("},");
                    if(_index >= 0)
                    {
                        p = np.Substring(_index + 2);
                    }
                }
            }
            // Parses in the same five-step order as DefaultToString and stops at the first
            // failure. Members parsed before that point already hold their new objects.
            if(!ParseProtocol<DB_SHOP_DATA>(ref p, out ShopData))
                return false;
            if(!ParseProtocol<M2C_Resources>(ref p, out Resource))
                return false;
            if(!ParseProtocol<M2C_UpdatePoint>(ref p, out Points))
                return false;
            if(!ParseArray<DB_ITEM_DATA>(ref p, out Items))
                return false;
            if(!ParseArray<DB_HERO_DATA>(ref p, out Heros))
                return false;
            return true;
        }
    }
}
