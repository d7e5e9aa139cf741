/*
 * Defines byte and text forms for messages that fetch guild members, worship a member and refresh
 * an item list, plus the guild member record those messages embed. Every class follows one
 * pattern. The constructor stamps its ProtocolID. DefaultPack optionally writes that ID as 32
 * bits, then PackMembers writes the base fields and then the class's own fields in a fixed order,
 * and DefaultUnpack and UnpackMembers read them back in exactly that order. DefaultToString and
 * DefaultParse mirror the same order in a comma-terminated text form, with the base part wrapped
 * in braces when it is non-empty. A field added to one of these four methods must be added to all
 * four at the same position.
 */
using System;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer {
    /// <summary>
    /// Message carrying a single signed 64-bit login_id after the base fields.
    /// </summary>
    public class M2A_RequestMemberMate : ProtocolBase {
        public long login_id;

        public M2A_RequestMemberMate() {
            // The ID set here is what DefaultPack writes as the 32-bit prefix when packID is true,
            // so each class must keep its own ProtocolID value.
            ID = ProtocolID.M2A_RequestMemberMate;
        }

        #region Base Function

        /// <summary>
        /// Builds a fresh instance and hands the bytes to the inherited Unpack; the instance is
        /// returned as is, since nothing here inspects the outcome of that call.
        /// </summary>
        public static M2A_RequestMemberMate Load(byte[] UnpackData) {
            M2A_RequestMemberMate Data = new M2A_RequestMemberMate();
            Data.Unpack(UnpackData);
            return Data;
        }

        /// <summary>
        /// Text counterpart of the byte Load: the string goes to the inherited Parse, and its
        /// result is not checked, so a failed parse still returns an instance.
        /// </summary>
        public static M2A_RequestMemberMate Load(string p) {
            M2A_RequestMemberMate Data = new M2A_RequestMemberMate();
            Data.Parse(p);
            return Data;
        }

        /// <summary>
        /// packID decides whether the 4-byte ProtocolID leads the buffer; the reader must pass the
        /// same choice as unpackID or every later field shifts by 4 bytes. The finished bytes
        /// replace Data.
        /// </summary>
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Base fields go first so the subclass layout always extends the base layout; login_id
        /// follows as 8 bytes.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
        }

        /// <summary>
        /// Mirror of DefaultPack. For example, bytes packed with packID true but read with unpackID
        /// false would feed the 4 ID bytes into the first half of login_id.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            // Keeps the unpacker position after the last member, so a caller can tell how many
            // bytes this message consumed.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
        }

        #endregion

        #region SToString

        /// <summary>
        /// With an empty base part, login_id 255 renders as "ff,"; a non-empty base part is written
        /// first as "{base},", which DefaultParse detects by the leading brace.
        /// </summary>
        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += login_id.ToString("x") + ",";    //login_id
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// An empty string returns true without touching any field, so the current values stay as
        /// they are.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            // The base part is parsed from the text after the brace. p moves past the first "},"
            // only if the base parse succeeds and that marker is found; otherwise p still begins
            // with '{' when the fields are read.
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // login_id
            if (!ParseLong(ref p, ref login_id)) return false;
            // Reached only when every field parsed; a failing field returns false at once, leaving
            // fields before it already assigned.
            return true;
        }//Deserialize

        #endregion
    }

    /// <summary>
    /// Message with login_id, a result byte and an array of guild member records.
    /// </summary>
    public class A2M_RequestMemberMate : ProtocolBase {
        /// <summary>
        /// Two byte codes, 0 named success and 1 named failed, declared with the same byte type as
        /// cResult.
        /// </summary>
        public const byte REQUESTMEMBERMATE_SUCCESS = 0;
        public const byte REQUESTMEMBERMATE_FAILED = 1;

        public long login_id;
        public byte cResult;
        /// <summary>
        /// Starts as an empty array rather than null, so PackArray and ArrayToString have an array
        /// to work on before anything is unpacked.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];

        public A2M_RequestMemberMate() {
            ID = ProtocolID.A2M_RequestMemberMate;
        }

        #region Base Function

        public static A2M_RequestMemberMate Load(byte[] UnpackData) {
            A2M_RequestMemberMate Data = new A2M_RequestMemberMate();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static A2M_RequestMemberMate Load(string p) {
            A2M_RequestMemberMate Data = new A2M_RequestMemberMate();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Wire order is login_id (8 bytes), cResult (1 byte), then memberList; UnpackMembers reads
        /// in the same order, using GetArray_ProtocolBase for the array.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_byte(cResult);
            packer.PackArray(memberList);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            cResult = Unpacker.Get_byte();
            // Replaces the initial empty array with whatever the unpacker returns for
            // DB_GUILDMEMBER_DATA entries.
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += login_id.ToString("x") + ",";    //login_id
            pString += cResult.ToString("x") + ",";    //cResult
            // The array text comes from the inherited ArrayToString and is closed with a comma
            // like the scalar fields.
            pString += ArrayToString(memberList) + ",";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Consumes fields left to right from p. memberList is an out argument, so it is
        /// overwritten with ParseArray's output whether that call succeeds or not.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // login_id
            if (!ParseLong(ref p, ref login_id)) return false;

            // cResult
            if (!ParseByte(ref p, ref cResult)) return false;

            // memberList
            if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)) return false;
            return true;
        }//Deserialize

        #endregion
    }

    /// <summary>
    /// Message whose only field is lMemberID; it has no login_id.
    /// </summary>
    public class C2M_WorshipMember : ProtocolBase {


        public long lMemberID;

        public C2M_WorshipMember() {
            ID = ProtocolID.C2M_WorshipMember;
        }

        #region Base Function

        public static C2M_WorshipMember Load(byte[] UnpackData) {
            C2M_WorshipMember Data = new C2M_WorshipMember();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static C2M_WorshipMember Load(string p) {
            C2M_WorshipMember Data = new C2M_WorshipMember();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            // Only lMemberID follows the base fields, so beyond the base the payload is exactly 8
            // bytes.
            packer.Pack_int64(lMemberID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            lMemberID = Unpacker.Get_int64();
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            // lMemberID 4096 renders as "1000,"; every numeric field in this text form is written
            // in hex.
            pString += lMemberID.ToString("x") + ",";    //lMemberID
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Reads the optional braced base part, then lMemberID, matching DefaultToString.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // lMemberID
            if (!ParseLong(ref p, ref lMemberID)) return false;
            return true;
        }//Deserialize

        #endregion
    }

    /// <summary>
    /// Carries login_id followed by lMemberID, both signed 64-bit.
    /// </summary>
    public class M2A_WorshipMember : ProtocolBase {


        public long login_id;
        public long lMemberID;

        public M2A_WorshipMember() {
            ID = ProtocolID.M2A_WorshipMember;
        }

        #region Base Function

        public static M2A_WorshipMember Load(byte[] UnpackData) {
            M2A_WorshipMember Data = new M2A_WorshipMember();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static M2A_WorshipMember Load(string p) {
            M2A_WorshipMember Data = new M2A_WorshipMember();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// login_id is packed before lMemberID; both are 64-bit, so swapping the order on only one
        /// side would exchange the two values without any error.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_int64(lMemberID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            lMemberID = Unpacker.Get_int64();
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += login_id.ToString("x") + ",";    //login_id
            pString += lMemberID.ToString("x") + ",";    //lMemberID
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Parses login_id, then lMemberID; if lMemberID fails, login_id has already been replaced
        /// when false is returned.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // login_id
            if (!ParseLong(ref p, ref login_id)) return false;

            // lMemberID
            if (!ParseLong(ref p, ref lMemberID)) return false;
            return true;
        }//Deserialize

        #endregion
    }

    /// <summary>
    /// Message with login_id, a result byte, one target member record, a guild record and the
    /// member list.
    /// </summary>
    public class A2M_WorshipMember : ProtocolBase {
        /// <summary>
        /// Byte codes 0 through 4: success, a generic failure, and failures named OVERTIME, LEVEL
        /// and SAMEGUYINDAY.
        /// </summary>
        public const byte WORSHIP_SUCCESS = 0;
        public const byte WORSHIP_FAILED = 1;
        public const byte WORSHIP_FAILED_OVERTIME = 2;
        public const byte WORSHIP_FAILED_LEVEL = 3;
        public const byte WORSHIP_FAILED_SAMEGUYINDAY = 4;

        public long login_id;
        public byte cResult;
        /// <summary>
        /// Nested records start as new instances rather than null, so DefaultToString can call
        /// ToString on them before any unpack.
        /// </summary>
        public DB_GUILDMEMBER_DATA targetMember = new DB_GUILDMEMBER_DATA();
        public DB_GUILD_DATA guild = new DB_GUILD_DATA();
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];

        public A2M_WorshipMember() {
            ID = ProtocolID.A2M_WorshipMember;
        }

        #region Base Function

        public static A2M_WorshipMember Load(byte[] UnpackData) {
            A2M_WorshipMember Data = new A2M_WorshipMember();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static A2M_WorshipMember Load(string p) {
            A2M_WorshipMember Data = new A2M_WorshipMember();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Wire order is login_id, cResult, targetMember, guild, memberList. Nested records go out
        /// through PackProtocolBase with false and come back through GetProtocolBase with false;
        /// that flag must match on both sides to keep the byte stream aligned.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_byte(cResult);
            packer.PackProtocolBase(targetMember, false);
            packer.PackProtocolBase(guild, false);
            packer.PackArray(memberList);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            cResult = Unpacker.Get_byte();
            // Each nested read replaces the instance the field initializer created.
            targetMember = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
            guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += login_id.ToString("x") + ",";    //login_id
            pString += cResult.ToString("x") + ",";    //cResult
            // Nested records are wrapped as "{...}," so a record whose own text contains commas
            // stays delimited; ParseProtocol reads them back.
            pString += "{" + targetMember.ToString() + "},";
            pString += "{" + guild.ToString() + "},";
            pString += ArrayToString(memberList) + ",";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Any failing step returns false with earlier fields already set. targetMember, guild and
        /// memberList are out arguments, so they are overwritten by whatever ParseProtocol or
        /// ParseArray yields.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // login_id
            if (!ParseLong(ref p, ref login_id)) return false;

            // cResult
            if (!ParseByte(ref p, ref cResult)) return false;

            // targetMember
            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out targetMember)) return false;

            // guild
            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)) return false;

            // memberList
            if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)) return false;
            return true;
        }//Deserialize

        #endregion
    }

    /// <summary>
    /// Carries the guild record, the member list and an item list, with no login_id or result byte.
    /// </summary>
    public class M2C_WorshipMember : ProtocolBase {
        public DB_GUILD_DATA guild = new DB_GUILD_DATA();
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
        /// <summary>
        /// Empty but non-null by default, like memberList.
        /// </summary>
        public DB_ITEM_DATA[] itemList = new DB_ITEM_DATA[0];

        public M2C_WorshipMember() {
            ID = ProtocolID.M2C_WorshipMember;
        }

        #region Base Function

        public static M2C_WorshipMember Load(byte[] UnpackData) {
            M2C_WorshipMember Data = new M2C_WorshipMember();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static M2C_WorshipMember Load(string p) {
            M2C_WorshipMember Data = new M2C_WorshipMember();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Wire order is guild, memberList, itemList. The two arrays have different element types,
        /// so reading them out of order would misread both rather than simply swap them.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.PackProtocolBase(guild, false);
            packer.PackArray(memberList);
            packer.PackArray(itemList);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            // guild is read before the arrays, matching the order in PackMembers.
            guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
            itemList = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
        }

        #endregion

        #region SToString

        /// <summary>
        /// With an empty base part, the output is the guild text in braces followed by the two
        /// array texts, each ending in a comma.
        /// </summary>
        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += "{" + guild.ToString() + "},";
            pString += ArrayToString(memberList) + ",";
            pString += ArrayToString(itemList) + ",";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Parses the optional base part, then guild, memberList and itemList in order; each out
        /// field is overwritten even when its parse fails.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // guild
            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)) return false;

            // memberList
            if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)) return false;

            // itemList
            if (!ParseArray<DB_ITEM_DATA>(ref p, out itemList)) return false;
            return true;
        }//Deserialize

        #endregion
    }


    /// <summary>
    /// Message with no fields of its own: apart from the optional ID, everything in its payload
    /// comes from the base.
    /// </summary>
    public class C2M_RefreshItemList : ProtocolBase {

        public C2M_RefreshItemList() {
            ID = ProtocolID.C2M_RefreshItemList;
        }

        #region Base Function

        public static C2M_RefreshItemList Load(byte[] UnpackData) {
            C2M_RefreshItemList Data = new C2M_RefreshItemList();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static C2M_RefreshItemList Load(string p) {
            C2M_RefreshItemList Data = new C2M_RefreshItemList();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Only the base writes here, so this class adds no bytes of its own.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
        }

        #endregion

        #region SToString

        /// <summary>
        /// Returns "{base}," when the base text is non-empty, and an empty string otherwise.
        /// </summary>
        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// With nothing of its own to read, this returns true for any input. If the base part
        /// fails, p is left unchanged.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            return true;
        }//Deserialize

        #endregion
    }


    /// <summary>
    /// Holds only an item list of DB_ITEM_DATA, the same element type that M2C_WorshipMember packs
    /// last.
    /// </summary>
    public class M2C_RefreshItemList : ProtocolBase {
        public DB_ITEM_DATA[] itemList = new DB_ITEM_DATA[0];

        public M2C_RefreshItemList() {
            ID = ProtocolID.M2C_RefreshItemList;
        }

        #region Base Function

        public static M2C_RefreshItemList Load(byte[] UnpackData) {
            M2C_RefreshItemList Data = new M2C_RefreshItemList();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static M2C_RefreshItemList Load(string p) {
            M2C_RefreshItemList Data = new M2C_RefreshItemList();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            // The array is the whole payload beyond the base fields.
            packer.PackArray(itemList);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            // Replaces the initial empty array with the unpacked DB_ITEM_DATA entries.
            itemList = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += ArrayToString(itemList) + ",";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Reads the optional base part, then the item array into itemList, which is overwritten
        /// even if ParseArray fails.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // itemList
            if (!ParseArray<DB_ITEM_DATA>(ref p, out itemList)) return false;
            return true;
        }//Deserialize

        #endregion
    }


    /// <summary>
    /// Carries login_id, lGuildID and a bGetAll flag.
    /// </summary>
    public class M2A_GetMember : ProtocolBase {

        public long login_id;
        public long lGuildID;
        public bool bGetAll;

        public M2A_GetMember() {
            ID = ProtocolID.M2A_GetMember;
        }

        #region Base Function

        public static M2A_GetMember Load(byte[] UnpackData) {
            M2A_GetMember Data = new M2A_GetMember();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static M2A_GetMember Load(string p) {
            M2A_GetMember Data = new M2A_GetMember();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_int64(lGuildID);
            // bGetAll is the last field; Pack_boolean here and Get_boolean in UnpackMembers must
            // stay paired at this position.
            packer.Pack_boolean(bGetAll);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            // Base members first, then the three fields in pack order.
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
            bGetAll = Unpacker.Get_boolean();
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += login_id.ToString("x") + ",";
            pString += lGuildID.ToString("x") + ",";
            // The flag is written as "1," or "0," rather than in hex, so the text form shows true
            // and false as digits.
            pString += bGetAll ? "1," : "0,";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Same sequence as DefaultToString: optional braced base part, then login_id, lGuildID and
        /// bGetAll.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }

            // login_id
            if (!ParseLong(ref p, ref login_id)) return false;

            // lGuildID
            if (!ParseLong(ref p, ref lGuildID)) return false;

            // bGetAll
            if (!ParseBool(ref p, ref bGetAll)) return false;
            return true;
        }//Deserialize

        #endregion
    }


    /// <summary>
    /// Guild member record: identity, guild and rank byte, title and name strings, contribution
    /// counters, several time values, three worship target IDs and a nested DB_HERO_DATA Leader. It
    /// is itself a ProtocolBase, so the messages above embed it singly and in arrays.
    /// </summary>
    public class DB_GUILDMEMBER_DATA : ProtocolBase {
        /// <summary>
        /// Byte codes 0 through 5, named from MEMBER_WAIT_FOR_JOIN up to MEMBER_PRESIDENT, with
        /// NOTMEMBER as 5; they share the byte type of cType.
        /// </summary>
        public const byte MEMBER_WAIT_FOR_JOIN = 0;
        public const byte MEMBER_COMMON = 1;
        public const byte MEMBER_MANAGER = 2;
        public const byte MEMBER_VICE_PRESIDENT = 3;
        public const byte MEMBER_PRESIDENT = 4;
        public const byte NOTMEMBER = 5;

        public long lUniqueID;
        public long lGuildID;
        public byte cType;
        public string pTitle = string.Empty;
        public long lContribution;
        public long lAllContribution;
        public byte cContributionTimes;
        public byte cPointContributionTimes;
        public long lJoinTime;
        public string pName = string.Empty;
        public byte cLevel;
        public long lLoginTime;
        /// <summary>
        /// Compared against DateTime.Ticks in cWorshipCount, so it is read as a tick count there.
        /// </summary>
        public long lWorshipTime;
        public long lContributionDateTime;
        public long lContributionPointTime;
        /// <summary>
        /// Three worship target slots; cWorshipCount counts a slot as filled only when its value is
        /// above 0, so 0 or a negative value counts as empty.
        /// </summary>
        public long lWorshipTarget01;
        public long lWorshipTarget02;
        public long lWorshipTarget03;
        /// <summary>
        /// Starts as a new record so DefaultToString can call Leader.ToString() before any unpack.
        /// </summary>
        public DB_HERO_DATA Leader = new DB_HERO_DATA();

        public DB_GUILDMEMBER_DATA() {
            ID = ProtocolID.DB_GUILDMEMBER_DATA;
        }

        #region Base Function

        public static DB_GUILDMEMBER_DATA Load(byte[] UnpackData) {
            DB_GUILDMEMBER_DATA Data = new DB_GUILDMEMBER_DATA();
            Data.Unpack(UnpackData);
            return Data;
        }

        public static DB_GUILDMEMBER_DATA Load(string p) {
            DB_GUILDMEMBER_DATA Data = new DB_GUILDMEMBER_DATA();
            Data.Parse(p);
            return Data;
        }

        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Nineteen fields follow the base, in this exact order. The two strings sit between
        /// fixed-width fields, so every later field depends on Get_string consuming exactly what
        /// Pack_string wrote.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(lUniqueID);
            packer.Pack_int64(lGuildID);
            packer.Pack_byte(cType);
            packer.Pack_string(pTitle);
            packer.Pack_int64(lContribution);
            packer.Pack_int64(lAllContribution);
            packer.Pack_byte(cContributionTimes);
            packer.Pack_byte(cPointContributionTimes);
            packer.Pack_int64(lJoinTime);
            packer.Pack_string(pName);
            packer.Pack_byte(cLevel);
            packer.Pack_int64(lLoginTime);
            packer.Pack_int64(lWorshipTime);
            packer.Pack_int64(lContributionDateTime);
            packer.Pack_int64(lContributionPointTime);
            packer.Pack_int64(lWorshipTarget01);
            packer.Pack_int64(lWorshipTarget02);
            packer.Pack_int64(lWorshipTarget03);
            packer.PackProtocolBase(Leader, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;
        }

        /// <summary>
        /// Reads the nineteen fields back in pack order; Leader comes last, with the same false
        /// flag used when packing.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            lUniqueID = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
            cType = Unpacker.Get_byte();
            pTitle = Unpacker.Get_string();
            lContribution = Unpacker.Get_int64();
            lAllContribution = Unpacker.Get_int64();
            cContributionTimes = Unpacker.Get_byte();
            cPointContributionTimes = Unpacker.Get_byte();
            lJoinTime = Unpacker.Get_int64();
            pName = Unpacker.Get_string();
            cLevel = Unpacker.Get_byte();
            lLoginTime = Unpacker.Get_int64();
            lWorshipTime = Unpacker.Get_int64();
            lContributionDateTime = Unpacker.Get_int64();
            lContributionPointTime = Unpacker.Get_int64();
            lWorshipTarget01 = Unpacker.Get_int64();
            lWorshipTarget02 = Unpacker.Get_int64();
            lWorshipTarget03 = Unpacker.Get_int64();
            Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
        }

        #endregion

        #region SToString

        public override string DefaultToString() {
            string pString = base.DefaultToString();
            if (pString != string.Empty)
                pString = "{" + pString + "},";
            pString += lUniqueID.ToString("x") + ",";    //lUniqueID
            pString += lGuildID.ToString("x") + ",";    //lGuildID
            pString += cType.ToString("x") + ",";    //cType
            // Strings are appended as they are, unlike the numeric fields, which are written in
            // hex.
            pString += pTitle + ",";    //pTitle
            pString += lContribution.ToString("x") + ",";    //lContribution
            pString += lAllContribution.ToString("x") + ",";    //lAllContribution
            pString += cContributionTimes.ToString("x") + ",";    //cContributionTimes
            pString += cPointContributionTimes.ToString("x") + ",";    //cPointContributionTimes
            pString += lJoinTime.ToString("x") + ",";    //lJoinTime
            pString += pName + ",";    //pName
            pString += cLevel.ToString("x") + ",";    //cLevel
            pString += lLoginTime.ToString("x") + ",";    //lLoginTime
            pString += lWorshipTime.ToString("x") + ",";    //lWorshipTime
            pString += lContributionDateTime.ToString("x") + ",";    //lContributionDateTime
            pString += lContributionPointTime.ToString("x") + ",";    //lContributionPointTime
            pString += lWorshipTarget01.ToString("x") + ",";    //lWorshipTarget01
            pString += lWorshipTarget02.ToString("x") + ",";    //lWorshipTarget02
            pString += lWorshipTarget03.ToString("x") + ",";    //lWorshipTarget03
            // Leader is wrapped in braces like the nested records in the messages, for
            // ParseProtocol to read back.
            pString += "{" + Leader.ToString() + "},";
            return pString;
        } // Serialize

        #endregion

        #region DefaultParse

        /// <summary>
        /// Parses fields in the same order as DefaultToString; a failure partway through returns
        /// false with earlier fields already replaced, and Leader is overwritten through out.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty)
                return true;
            if (p[0] == '{') {
                string pTmp = p.Substring(1);
                if (base.DefaultParse(ref pTmp)) {
                    int iIndex = pTmp.IndexOf("},");
                    if (iIndex >= 0)
                        p = pTmp.Substring(iIndex + 2);
                }
            }
            // lUniqueID
            if (!ParseLong(ref p, ref lUniqueID)) return false;

            // lGuildID
            if (!ParseLong(ref p, ref lGuildID)) return false;

            // cType
            if (!ParseByte(ref p, ref cType)) return false;

            // pTitle
            if (!ParseString(ref p, ref pTitle)) return false;

            // lContribution
            if (!ParseLong(ref p, ref lContribution)) return false;

            // lAllContribution
            if (!ParseLong(ref p, ref lAllContribution)) return false;

            // cContributionTimes
            if (!ParseByte(ref p, ref cContributionTimes)) return false;

            // cPointContributionTimes
            if (!ParseByte(ref p, ref cPointContributionTimes)) return false;

            // lJoinTime
            if (!ParseLong(ref p, ref lJoinTime)) return false;

            // pName
            if (!ParseString(ref p, ref pName)) return false;

            // cLevel
            if (!ParseByte(ref p, ref cLevel)) return false;

            // lLoginTime
            if (!ParseLong(ref p, ref lLoginTime)) return false;

            // lWorshipTime
            if (!ParseLong(ref p, ref lWorshipTime)) return false;

            // lContributionDateTime
            if (!ParseLong(ref p, ref lContributionDateTime)) return false;

            // lContributionPointTime
            if (!ParseLong(ref p, ref lContributionPointTime)) return false;

            // lWorshipTarget01
            if (!ParseLong(ref p, ref lWorshipTarget01)) return false;

            // lWorshipTarget02
            if (!ParseLong(ref p, ref lWorshipTarget02)) return false;

            // lWorshipTarget03
            if (!ParseLong(ref p, ref lWorshipTarget03)) return false;

            // Leader
            if (!ParseProtocol<DB_HERO_DATA>(ref p, out Leader)) return false;
            return true;
        }//Deserialize

        #endregion


        /// <summary>
        /// Derived and never serialized: counts filled worship target slots, but only when
        /// lWorshipTime is at or after local midnight today.
        /// </summary>
        public byte cWorshipCount
        {
            get
            {
                byte worshipCount = 0;

                // 오늘
                DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                // today is built from DateTime.Now, so it is local midnight; any lWorshipTime
                // before its ticks returns 0 whatever the targets hold. Example: a time from
                // yesterday gives 0, and a time from this morning with targets 12, 0 and 7 gives
                // 2.
                if (lWorshipTime < today.Ticks)
                    return 0;

                if (lWorshipTarget01 > 0)
                    worshipCount++;

                if (lWorshipTarget02 > 0)
                    worshipCount++;

                if (lWorshipTarget03 > 0)
                    worshipCount++;

                // The result ranges from 0 to 3, one for each slot holding a positive value.
                return worshipCount;
            }
        }
    }
}
