/*
 * Defines the arena messages for fetching rivals, placing a hero in a team slot, claiming rewards
 * and reporting a finished fight, each as a ProtocolBase subclass that converts to a binary buffer
 * or a comma-separated text form and back. Every class follows one path: the constructor sets ID,
 * DefaultPack optionally writes that ID as an unsigned 32-bit value, PackMembers writes the base
 * members and then the class's own fields, and DefaultPack stores the bytes in Data; UnpackMembers
 * reads them back in the same order. DefaultToString and DefaultParse form the text pair, wrapping
 * any base text in braces and ending each field with a comma, with integers in lowercase hex and
 * booleans as 1 or 0. The rival and team operations each have C2M, M2A, A2M and M2C classes, the
 * reward operation has no A2M class, and the finish operation has only a C2M class.
 */
using System;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    // 获取竞技场玩家列表
    public class C2M_GetRivals : ProtocolBase
    {
        /// <summary>
        /// Setting ID here lets DefaultPack write the right tag when packID is true; DefaultUnpack
        /// overwrites it only when unpackID is true.
        /// </summary>
        public C2M_GetRivals()
        {
            ID = ProtocolID.C2M_GetRivals;
        }
        
        /// <summary>
        /// Builds an instance from bytes through the inherited Unpack; the buffer must hold the
        /// fields in the order PackMembers writes them.
        /// </summary>
        public static C2M_GetRivals Load(byte[] UnpackData)
        {
            C2M_GetRivals v = new C2M_GetRivals();
            v.Unpack(UnpackData);
            return v;
        }
        
        /// <summary>
        /// Builds an instance from text through the inherited Parse, which expects the layout that
        /// DefaultToString produces.
        /// </summary>
        public static C2M_GetRivals Load(string p)
        {
            C2M_GetRivals v = new C2M_GetRivals();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            // A new packer on each call means a second pack replaces Data instead of appending to
            // the earlier buffer.
            BinaryPacker packer = new BinaryPacker();
            // The ID goes first, cast from the enum to an unsigned 32-bit value; the reader must
            // call DefaultUnpack with the same flag, or the ID would be read as the start of the
            // members.
            if (packID)
                packer.PackU32((uint)ID);
            // PackMembers is virtual, so the override of the runtime type writes the body; here
            // that is only the base members, because this message has no fields of its own.
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            // Mirrors the optional ID written by DefaultPack, and the flag must match the sender's
            // packID.
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            // Records the reader position after the last member, so the caller can see how many
            // bytes this message used.
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            // The base part comes first so that DefaultParse can strip it before reading this
            // class's fields.
            string res = base.DefaultToString();

            // The base text is wrapped only when it is non-empty: base text "ab" becomes "{ab},".
            // An empty base adds nothing, so with no fields here the whole result can be an empty
            // string.
            if (res != string.Empty)
                res = '{' + res + "},";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input counts as success and leaves every field at its current value, including
            // defaults from the field initializers.
            if (p == string.Empty)
                return true;
            // A leading brace marks the base part written by DefaultToString; without it, parsing
            // goes straight to this class's fields.
            if(p[0] == '{')
            {
                // The copy without the brace is passed by ref, so the base parser may advance it
                // before the closing marker is searched for.
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    // The first "}," still left after the base parse ends the base part. For
                    // example, if left is "ab},ff,", the index is 2 and p becomes "ff,".
                    int right_index = left.IndexOf("},");
                    // p moves only when the base parse succeeds and the marker is found; otherwise
                    // p still starts with the brace.
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // This class has no fields of its own, so the result is true whatever happened with
            // the base part.
            return true;
        }
    }

    // 获取竞技场玩家列表
    public class M2A_GetRivals : ProtocolBase
    {
        /// <summary>
        /// Written as a 64-bit integer in binary and as lowercase hex in text.
        /// </summary>
        public long LoginID;
        /// <summary>
        /// Starts as an empty string so that packing and DefaultToString have a value even if the
        /// field is never set.
        /// </summary>
        public string InviteID = string.Empty;
        
        public M2A_GetRivals()
        {
            ID = ProtocolID.M2A_GetRivals;
        }
        
        public static M2A_GetRivals Load(byte[] UnpackData)
        {
            M2A_GetRivals v = new M2A_GetRivals();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2A_GetRivals Load(string p)
        {
            M2A_GetRivals v = new M2A_GetRivals();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // LoginID comes before InviteID, and UnpackMembers and DefaultParse read them in that
            // same order; moving one field means changing all four methods.
            packer.Pack_int64(LoginID);
            packer.Pack_string(InviteID);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Each reader call consumes the value the matching packer call wrote, so the order
            // must stay in step with PackMembers.
            LoginID = Unpacker.Get_int64();
            InviteID = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            // The hex has no prefix: LoginID 255 gives "ff,", and a negative value gives its
            // two's-complement digits, so -1 gives "ffffffffffffffff,".
            res += LoginID.ToString("x") + ",";
            // InviteID is written as it is, followed by a comma, and DefaultParse reads it back
            // with ParseString.
            res += InviteID + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // Fields are parsed in the order they are written; the first failure returns false and
            // leaves every later field untouched.
            if (!ParseLong(ref p, ref LoginID))
                return false;
            
            if (!ParseString(ref p, ref InviteID))
                return false;
            
            return true;
        }
    }

    // 获取竞技场玩家列表
    public class A2M_GetRivals : ProtocolBase
    {
        public long LoginID;
        /// <summary>
        /// Starts as an empty instance so that packing and DefaultToString have an object to work
        /// on before a reply is filled in.
        /// </summary>
        public DB_PVP_DATA Self = new DB_PVP_DATA();
        /// <summary>
        /// Starts as a zero-length array, so an unfilled reply carries no rivals rather than null.
        /// </summary>
        public DB_PVP_DATA[] Rivals = new DB_PVP_DATA[0];
        
        public A2M_GetRivals()
        {
            ID = ProtocolID.A2M_GetRivals;
        }
        
        public static A2M_GetRivals Load(byte[] UnpackData)
        {
            A2M_GetRivals v = new A2M_GetRivals();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static A2M_GetRivals Load(string p)
        {
            A2M_GetRivals v = new A2M_GetRivals();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(LoginID);
            // Self is nested with the false flag, which must match the flag given to
            // GetProtocolBase in UnpackMembers, or the nested layout would not line up.
            packer.PackProtocolBase(Self, false);
            // Rivals is written after Self, so the reader has to take Self first before it reaches
            // the array.
            packer.PackArray(Rivals);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            LoginID = Unpacker.Get_int64();
            // Self is reassigned from the reader, replacing the instance created by the field
            // initializer.
            Self = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
            Rivals = Unpacker.GetArray_ProtocolBase<DB_PVP_DATA>();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            res += LoginID.ToString("x") + ",";
            // The nested object's text is wrapped in braces, so text "x," for Self becomes
            // "{x,},"; ParseProtocol reads this wrapped form.
            res += '{' + Self.ToString() + "},";
            // The array text comes from the inherited ArrayToString, and ParseArray reads it back.
            res += ArrayToString(Rivals) + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            if (!ParseLong(ref p, ref LoginID))
                return false;
            
            // Because Self is an out argument, it is reassigned whenever the call returns, even
            // when the result is false.
            if (!ParseProtocol(ref p, out Self))
                return false;
            
            // Rivals is also an out argument, so the default empty array is replaced whenever the
            // call returns.
            if (!ParseArray(ref p, out Rivals))
                return false;
            
            return true;
        }
    }

    // 获取竞技场玩家列表
    public class M2C_GetRivals : ProtocolBase
    {
        /// <summary>
        /// Initialized so that an unfilled reply still packs and prints an object.
        /// </summary>
        public DB_PVP_DATA Self = new DB_PVP_DATA();
        /// <summary>
        /// A zero-length default keeps packing and ArrayToString working when no rivals are set.
        /// </summary>
        public DB_PVP_DATA[] Rivals = new DB_PVP_DATA[0];
        
        public M2C_GetRivals()
        {
            ID = ProtocolID.M2C_GetRivals;
        }
        
        public static M2C_GetRivals Load(byte[] UnpackData)
        {
            M2C_GetRivals v = new M2C_GetRivals();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_GetRivals Load(string p)
        {
            M2C_GetRivals v = new M2C_GetRivals();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            // This layout has no LoginID in front of Self, so a buffer from A2M_GetRivals does not
            // match this class's reader, even though the two share Self and Rivals.
            base.PackMembers(ref packer);
            packer.PackProtocolBase(Self, false);
            packer.PackArray(Rivals);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Must read Self before Rivals, matching the order in PackMembers.
            Self = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
            Rivals = Unpacker.GetArray_ProtocolBase<DB_PVP_DATA>();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            // Self is wrapped in braces so that ParseProtocol can find where it ends.
            res += '{' + Self.ToString() + "},";
            res += ArrayToString(Rivals) + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // With no fields before it, Self is parsed directly after any base part.
            if (!ParseProtocol(ref p, out Self))
                return false;
            
            if (!ParseArray(ref p, out Rivals))
                return false;
            
            return true;
        }
    }

    // 竞技场布阵
    public class C2M_PVPTeam : ProtocolBase
    {
        /// <summary>
        /// Written as 64-bit and printed in hex.
        /// </summary>
        public long HeroUID;
        /// <summary>
        /// A 32-bit slot value, printed in hex, so slot 10 appears as "a".
        /// </summary>
        public int Pos;
        /// <summary>
        /// Defaults to true, so a new message, or one parsed from empty text, carries true unless
        /// it is set otherwise.
        /// </summary>
        public bool IsDef = true;
        /// <summary>
        /// Defaults to false; it is packed and parsed after IsDef.
        /// </summary>
        public bool IsCancel;
        
        public C2M_PVPTeam()
        {
            ID = ProtocolID.C2M_PVPTeam;
        }
        
        public static C2M_PVPTeam Load(byte[] UnpackData)
        {
            C2M_PVPTeam v = new C2M_PVPTeam();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static C2M_PVPTeam Load(string p)
        {
            C2M_PVPTeam v = new C2M_PVPTeam();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The order is HeroUID, Pos, IsDef, IsCancel, and UnpackMembers and the text methods
            // follow the same order.
            packer.Pack_int64(HeroUID);
            packer.Pack_int32(Pos);
            packer.Pack_boolean(IsDef);
            packer.Pack_boolean(IsCancel);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            HeroUID = Unpacker.Get_int64();
            Pos = Unpacker.Get_int32();
            // A successful unpack overwrites the true default of IsDef with whatever value was
            // sent.
            IsDef = Unpacker.Get_boolean();
            IsCancel = Unpacker.Get_boolean();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            res += HeroUID.ToString("x") + ",";
            // An int in hex: Pos 10 gives "a,", and Pos -1 gives "ffffffff," because Int32 hex
            // uses 8 two's-complement digits.
            res += Pos.ToString("x") + ",";
            // A char plus a string concatenates as text, so IsDef true appends "1," and false
            // appends "0,".
            res += (IsDef ? '1' : '0') + ",";
            res += (IsCancel ? '1' : '0') + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            if (!ParseLong(ref p, ref HeroUID))
                return false;
            
            if (!ParseInt(ref p, ref Pos))
                return false;
            
            // The two flags come last, each read by ParseBool from the 1 or 0 form.
            if (!ParseBool(ref p, ref IsDef))
                return false;
            
            if (!ParseBool(ref p, ref IsCancel))
                return false;
            
            return true;
        }
    }

    // 竞技场布阵
    public class M2A_PVPTeam : ProtocolBase
    {
        /// <summary>
        /// The same fields as C2M_PVPTeam, with LoginID and InviteID added in front.
        /// </summary>
        public long LoginID;
        public string InviteID = string.Empty;
        public long HeroUID;
        public int Pos;
        /// <summary>
        /// Keeps the same true default as C2M_PVPTeam, so both messages agree when the value is
        /// never set.
        /// </summary>
        public bool IsDef = true;
        public bool IsCancel;
        
        public M2A_PVPTeam()
        {
            ID = ProtocolID.M2A_PVPTeam;
        }
        
        public static M2A_PVPTeam Load(byte[] UnpackData)
        {
            M2A_PVPTeam v = new M2A_PVPTeam();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2A_PVPTeam Load(string p)
        {
            M2A_PVPTeam v = new M2A_PVPTeam();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The two added fields are packed first, so the C2M_PVPTeam fields start after them
            // and the two buffers are not interchangeable.
            packer.Pack_int64(LoginID);
            packer.Pack_string(InviteID);
            packer.Pack_int64(HeroUID);
            packer.Pack_int32(Pos);
            packer.Pack_boolean(IsDef);
            packer.Pack_boolean(IsCancel);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Reads in the same six-field order that PackMembers writes.
            LoginID = Unpacker.Get_int64();
            InviteID = Unpacker.Get_string();
            HeroUID = Unpacker.Get_int64();
            Pos = Unpacker.Get_int32();
            IsDef = Unpacker.Get_boolean();
            IsCancel = Unpacker.Get_boolean();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            // For example, LoginID 16, InviteID "a", HeroUID 255, Pos 2, IsDef true and IsCancel
            // false, with no base text, produce "10,a,ff,2,1,0,".
            res += LoginID.ToString("x") + ",";
            res += InviteID + ",";
            res += HeroUID.ToString("x") + ",";
            res += Pos.ToString("x") + ",";
            res += (IsDef ? '1' : '0') + ",";
            res += (IsCancel ? '1' : '0') + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // Each step consumes one comma-ended field from p; a failure returns false at once and
            // leaves the later fields as they were.
            if (!ParseLong(ref p, ref LoginID))
                return false;
            
            if (!ParseString(ref p, ref InviteID))
                return false;
            
            if (!ParseLong(ref p, ref HeroUID))
                return false;
            
            if (!ParseInt(ref p, ref Pos))
                return false;
            
            if (!ParseBool(ref p, ref IsDef))
                return false;
            
            if (!ParseBool(ref p, ref IsCancel))
                return false;
            
            return true;
        }
    }

    // 竞技场布阵
    public class A2M_PVPTeam : ProtocolBase
    {
        /// <summary>
        /// Three 64-bit fields come before the nested Self in both the binary and the text layout.
        /// </summary>
        public long LoginID;
        public long HeroUID;
        /// <summary>
        /// Packed right after HeroUID, with the same type, so swapping the two calls would silently
        /// exchange their values.
        /// </summary>
        public long OldHeroUID;
        /// <summary>
        /// Initialized so that Self can be packed and printed before it is filled in.
        /// </summary>
        public DB_PVP_DATA Self = new DB_PVP_DATA();
        
        public A2M_PVPTeam()
        {
            ID = ProtocolID.A2M_PVPTeam;
        }
        
        public static A2M_PVPTeam Load(byte[] UnpackData)
        {
            A2M_PVPTeam v = new A2M_PVPTeam();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static A2M_PVPTeam Load(string p)
        {
            A2M_PVPTeam v = new A2M_PVPTeam();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The order is LoginID, HeroUID, OldHeroUID, then Self with the false flag, which
            // UnpackMembers mirrors.
            packer.Pack_int64(LoginID);
            packer.Pack_int64(HeroUID);
            packer.Pack_int64(OldHeroUID);
            packer.PackProtocolBase(Self, false);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            LoginID = Unpacker.Get_int64();
            HeroUID = Unpacker.Get_int64();
            OldHeroUID = Unpacker.Get_int64();
            // Self is read last and reassigned from the reader.
            Self = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            res += LoginID.ToString("x") + ",";
            res += HeroUID.ToString("x") + ",";
            // Each long is printed as hex followed by a comma, and then Self is added in braces.
            res += OldHeroUID.ToString("x") + ",";
            res += '{' + Self.ToString() + "},";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            if (!ParseLong(ref p, ref LoginID))
                return false;
            
            if (!ParseLong(ref p, ref HeroUID))
                return false;
            
            if (!ParseLong(ref p, ref OldHeroUID))
                return false;
            
            // ParseProtocol takes Self as an out argument, so the field is replaced whenever the
            // call returns.
            if (!ParseProtocol(ref p, out Self))
                return false;
            
            return true;
        }
    }

    // 竞技场布阵
    public class M2C_PVPTeam : ProtocolBase
    {
        /// <summary>
        /// Starts as a zero-length array, so a reply with no changed heroes packs an empty array.
        /// </summary>
        public DB_HERO_DATA[] ChangeHero = new DB_HERO_DATA[0];
        /// <summary>
        /// Initialized so that Self can be packed and printed before it is set.
        /// </summary>
        public DB_PVP_DATA Self = new DB_PVP_DATA();
        
        public M2C_PVPTeam()
        {
            ID = ProtocolID.M2C_PVPTeam;
        }
        
        public static M2C_PVPTeam Load(byte[] UnpackData)
        {
            M2C_PVPTeam v = new M2C_PVPTeam();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_PVPTeam Load(string p)
        {
            M2C_PVPTeam v = new M2C_PVPTeam();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Here the array is packed before Self, which is the reverse of the GetRivals replies;
            // UnpackMembers and the text methods keep this reversed order.
            packer.PackArray(ChangeHero);
            packer.PackProtocolBase(Self, false);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Reads ChangeHero first to match PackMembers.
            ChangeHero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
            Self = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            // The array text comes first, then Self in braces, in the order DefaultParse expects.
            res += ArrayToString(ChangeHero) + ",";
            res += '{' + Self.ToString() + "},";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // ChangeHero is an out argument, so it is replaced whenever the call returns, and then
            // Self is parsed from what remains of p.
            if (!ParseArray(ref p, out ChangeHero))
                return false;
            
            if (!ParseProtocol(ref p, out Self))
                return false;
            
            return true;
        }
    }

    // 竞技场奖励
    public class C2M_PVPAward : ProtocolBase
    {
        public C2M_PVPAward()
        {
            ID = ProtocolID.C2M_PVPAward;
        }
        
        public static C2M_PVPAward Load(byte[] UnpackData)
        {
            C2M_PVPAward v = new C2M_PVPAward();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static C2M_PVPAward Load(string p)
        {
            C2M_PVPAward v = new C2M_PVPAward();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            // This message has no fields of its own, so only the base members are written.
            base.PackMembers(ref packer);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // Only an optional base part is parsed, and the result is true whatever happened with
            // it.
            return true;
        }
    }

    // 竞技场奖励
    public class M2A_PVPAward : ProtocolBase
    {
        /// <summary>
        /// Starts as a zero-length array so that packing has a value.
        /// </summary>
        public string[] InviteIDs = new string[0];
        /// <summary>
        /// Packed as a separate array after InviteIDs; nothing in this class ties its length to
        /// that of InviteIDs.
        /// </summary>
        public DB_PVP_DATA[] PVPs = new DB_PVP_DATA[0];
        
        public M2A_PVPAward()
        {
            ID = ProtocolID.M2A_PVPAward;
        }
        
        public static M2A_PVPAward Load(byte[] UnpackData)
        {
            M2A_PVPAward v = new M2A_PVPAward();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2A_PVPAward Load(string p)
        {
            M2A_PVPAward v = new M2A_PVPAward();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The string array is written first and the DB_PVP_DATA array second, and the reader
            // follows the same order.
            packer.PackArray(InviteIDs);
            packer.PackArray(PVPs);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The strings are read with GetArray_string, which matches the string element type
            // packed by PackMembers.
            InviteIDs = Unpacker.GetArray_string();
            PVPs = Unpacker.GetArray_ProtocolBase<DB_PVP_DATA>();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            // Both arrays use ArrayToString, each followed by a comma.
            res += ArrayToString(InviteIDs) + ",";
            res += ArrayToString(PVPs) + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // Both arrays are out arguments, so each is replaced whenever its call returns.
            if (!ParseArray(ref p, out InviteIDs))
                return false;
            
            if (!ParseArray(ref p, out PVPs))
                return false;
            
            return true;
        }
    }

    // 竞技场奖励
    public class M2C_PVPAward : ProtocolBase
    {
        /// <summary>
        /// Self comes first, ahead of the five numeric amounts.
        /// </summary>
        public DB_PVP_DATA Self = new DB_PVP_DATA();
        /// <summary>
        /// Reputation, Money, FreePoint, AP and Exp are all 64-bit values, packed in this order.
        /// </summary>
        public long Reputation;
        public long Money;
        public long FreePoint;
        public long AP;
        public long Exp;
        /// <summary>
        /// Starts as a zero-length array, so a reward with no items packs an empty array.
        /// </summary>
        public DB_ITEM_DATA[] Item = new DB_ITEM_DATA[0];
        /// <summary>
        /// Starts as a zero-length array, so a reward with no heroes packs an empty array.
        /// </summary>
        public DB_HERO_DATA[] Hero = new DB_HERO_DATA[0];
        
        public M2C_PVPAward()
        {
            ID = ProtocolID.M2C_PVPAward;
        }
        
        public static M2C_PVPAward Load(byte[] UnpackData)
        {
            M2C_PVPAward v = new M2C_PVPAward();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static M2C_PVPAward Load(string p)
        {
            M2C_PVPAward v = new M2C_PVPAward();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The order is Self, the five longs, then Item and Hero; UnpackMembers,
            // DefaultToString and DefaultParse all use this order.
            packer.PackProtocolBase(Self, false);
            packer.Pack_int64(Reputation);
            packer.Pack_int64(Money);
            packer.Pack_int64(FreePoint);
            packer.Pack_int64(AP);
            packer.Pack_int64(Exp);
            packer.PackArray(Item);
            packer.PackArray(Hero);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            Self = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
            // The five longs have the same type, so a change in their order would not be caught
            // when reading.
            Reputation = Unpacker.Get_int64();
            Money = Unpacker.Get_int64();
            FreePoint = Unpacker.Get_int64();
            AP = Unpacker.Get_int64();
            Exp = Unpacker.Get_int64();
            Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            res += '{' + Self.ToString() + "},";
            // For example, Reputation 100, Money 0, FreePoint 1, AP 20 and Exp 4096 give
            // "64,0,1,14,1000,".
            res += Reputation.ToString("x") + ",";
            res += Money.ToString("x") + ",";
            res += FreePoint.ToString("x") + ",";
            res += AP.ToString("x") + ",";
            res += Exp.ToString("x") + ",";
            // Item and Hero each use ArrayToString, so an empty array gives whatever that method
            // writes for zero elements.
            res += ArrayToString(Item) + ",";
            res += ArrayToString(Hero) + ",";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // Self must be parsed first; a failure at any step returns false and leaves the later
            // amounts and arrays unchanged.
            if (!ParseProtocol(ref p, out Self))
                return false;
            
            if (!ParseLong(ref p, ref Reputation))
                return false;
            
            if (!ParseLong(ref p, ref Money))
                return false;
            
            if (!ParseLong(ref p, ref FreePoint))
                return false;
            
            if (!ParseLong(ref p, ref AP))
                return false;
            
            if (!ParseLong(ref p, ref Exp))
                return false;
            
            if (!ParseArray(ref p, out Item))
                return false;
            
            if (!ParseArray(ref p, out Hero))
                return false;
            
            return true;
        }
    }

    // 竞技场战斗结束
    public class C2M_PVPFinish : ProtocolBase
    {
        /// <summary>
        /// Initialized so that an empty report still packs and prints a nested object.
        /// </summary>
        public DB_PVP_DATA PVP = new DB_PVP_DATA();
        
        public C2M_PVPFinish()
        {
            ID = ProtocolID.C2M_PVPFinish;
        }
        
        public static C2M_PVPFinish Load(byte[] UnpackData)
        {
            C2M_PVPFinish v = new C2M_PVPFinish();
            v.Unpack(UnpackData);
            return v;
        }
        
        public static C2M_PVPFinish Load(string p)
        {
            C2M_PVPFinish v = new C2M_PVPFinish();
            v.Parse(p);
            return v;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The nested object uses the false flag, matching GetProtocolBase in UnpackMembers.
            packer.PackProtocolBase(PVP, false);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // PVP is reassigned from the reader and replaces the default instance.
            PVP = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();

            if (res != string.Empty)
                res = '{' + res + "},";
            
            // PVP is printed inside braces so that ParseProtocol can find where it ends.
            res += '{' + PVP.ToString() + "},";
            
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if(p[0] == '{')
            {
                string left = p.Substring(1);
                if (base.DefaultParse(ref left))
                {
                    int right_index = left.IndexOf("},");
                    if (right_index >= 0)
                        p = left.Substring(right_index + 2);
                }
            }
            
            // PVP is an out argument, so it is replaced whenever the call returns.
            if (!ParseProtocol(ref p, out PVP))
                return false;
            
            return true;
        }
    }
}
