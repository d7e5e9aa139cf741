/*
 * Defines guild messages that each convert their fields to and from two encodings: a binary stream
 * built with BinaryPacker and read with BinaryUnpacker, and a comma-separated text form. Every
 * class sets its ProtocolID in the constructor, offers two static Load factories, and overrides
 * the same six hooks: DefaultPack and DefaultUnpack wrap PackMembers and UnpackMembers around an
 * optional leading 32-bit ID, while DefaultToString and DefaultParse handle text. Each hook calls
 * the base class first, so inherited fields come before the class's own in both encodings, and in
 * text the base part is wrapped in braces when it is non-empty. These methods write no field names
 * or tags, so within one class the pack, unpack, to-string and parse methods must keep the same
 * field order. Four messages come in pairs where the second variant carries the same fields plus a
 * leading login_id.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
    /// <summary>
    /// Carries a guild ID, a one-byte cType and an invite code. Both encodings put pInviteCode
    /// first, then lGuildID, then cType, which is not the order the fields are declared in.
    /// </summary>
    public class C2M_MemberTypeSet : ProtocolBase {
        public long lGuildID;
        public byte cType;
        /// <summary>
        /// Starts as an empty string rather than null, so a freshly constructed instance has a
        /// defined value to pack or print before anything is loaded into it.
        /// </summary>
        public string pInviteCode = string.Empty;
        /// <summary>
        /// Presets ID so that DefaultPack writes the right identifier when packID is true, and so
        /// that each Load factory returns an instance already tagged with this message type.
        /// </summary>
        public C2M_MemberTypeSet() {
            ID = ProtocolID.C2M_MemberTypeSet;
        }
        /// <summary>
        /// Builds a new instance, so the constructor has already set ID, then fills it from the
        /// byte array through the inherited Unpack.
        /// </summary>
        public static C2M_MemberTypeSet Load(byte[] UnpackData) {
            C2M_MemberTypeSet protocol = new C2M_MemberTypeSet();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        /// <summary>
        /// Text counterpart of the binary factory: builds a new instance and fills it from the
        /// string through the inherited Parse.
        /// </summary>
        public static C2M_MemberTypeSet Load(string p) {
            C2M_MemberTypeSet protocol = new C2M_MemberTypeSet();
            protocol.Parse(p);
            return protocol;
        }
        /// <summary>
        /// Creates a fresh packer on every call and stores the finished bytes in Data, replacing
        /// any earlier result. With packID true the stream starts with ID as an unsigned 32-bit
        /// value. DefaultUnpack reads that value back only when its own unpackID flag is true, so
        /// the writer and the reader must pass matching flags or every field read afterward shifts.
        /// </summary>
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            // Member fields follow the optional ID. PackMembers is virtual, so an override in a
            // derived class would run here as well.
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Writes the base class's fields first, then pInviteCode, lGuildID and cType.
        /// UnpackMembers reads them back in exactly this order, so reordering, adding or removing a
        /// field on one side only misaligns every later read.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_string(pInviteCode);
            packer.Pack_int64(lGuildID);
            packer.Pack_byte(cType);
        }
        /// <summary>
        /// Mirrors DefaultPack. After the members are read, UnpackedIndex holds the reader's
        /// position, which records how far into UnpackData this message extended.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                // The ID read from the data overwrites the value the constructor set, and nothing
                // here compares it with the expected message type.
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Reads in the same order PackMembers writes: base fields, then pInviteCode, lGuildID and
        /// cType.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            pInviteCode = Unpacker.Get_string();
            lGuildID = Unpacker.Get_int64();
            cType = Unpacker.Get_byte();
        }
        /// <summary>
        /// Produces a comma-terminated list: the base text in braces followed by a comma if the
        /// base yields any text, then each field followed by a comma, with numbers in lowercase
        /// hex. For example, with an empty base string, invite code "AB", lGuildID 255 and cType
        /// 10, the result is "AB,ff,a,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + pInviteCode + ",";
            str = str + lGuildID.ToString("x") + ",";
            str = str + cType.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Consumes fields from the front of p in the order DefaultToString writes them, passing p
        /// by ref so that the caller sees the remaining text. An empty string returns true at once
        /// and leaves every field at its current value.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            // A leading brace marks base-class text. The base parses a copy that starts just after
            // the brace. p is advanced past the first "}," only when that parse succeeds and the
            // marker is found; otherwise p still begins with the brace when this class's own
            // fields are read.
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            // Each field parser returning false ends the whole parse with false. Fields read
            // before the failing one keep their newly parsed values.
            if (!ProtocolBase.ParseString(ref p, ref pInviteCode)) {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            if (!ProtocolBase.ParseByte(ref p, ref cType)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Carries the same payload as C2M_MemberTypeSet plus login_id. login_id is the first of this
    /// class's own fields in both encodings, ahead of pInviteCode, lGuildID and cType.
    /// </summary>
    public class M2A_MemberTypeSet : ProtocolBase {
        public long login_id;
        public long lGuildID;
        public byte cType;
        public string pInviteCode = string.Empty;
        /// <summary>
        /// Presets ID to this class's own identifier, which is distinct from the one
        /// C2M_MemberTypeSet uses even though the two share most fields.
        /// </summary>
        public M2A_MemberTypeSet() {
            ID = ProtocolID.M2A_MemberTypeSet;
        }
        public static M2A_MemberTypeSet Load(byte[] UnpackData) {
            M2A_MemberTypeSet protocol = new M2A_MemberTypeSet();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_MemberTypeSet Load(string p) {
            M2A_MemberTypeSet protocol = new M2A_MemberTypeSet();
            protocol.Parse(p);
            return protocol;
        }
        /// <summary>
        /// Same packing steps as the other messages here: an optional 32-bit ID, then the members,
        /// and the result is stored in Data.
        /// </summary>
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Because login_id is written before the shared fields, this byte layout cannot be read as
        /// C2M_MemberTypeSet even though the remaining fields follow in the same relative order.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_string(pInviteCode);
            packer.Pack_int64(lGuildID);
            packer.Pack_byte(cType);
        }
        /// <summary>
        /// UnpackedIndex ends up after cType, the last field read.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Read order is base fields, login_id, pInviteCode, lGuildID, cType, matching PackMembers.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            pInviteCode = Unpacker.Get_string();
            lGuildID = Unpacker.Get_int64();
            cType = Unpacker.Get_byte();
        }
        /// <summary>
        /// For example, with an empty base string, login_id 16, invite code "X", lGuildID 1 and
        /// cType 2, the result is "10,X,1,2,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + login_id.ToString("x") + ",";
            str = str + pInviteCode + ",";
            str = str + lGuildID.ToString("x") + ",";
            str = str + cType.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Uses the same base-brace handling and stop-at-first-failure rule as the other parsers
        /// here. login_id must come first in the text, matching DefaultToString.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref pInviteCode)) {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            if (!ProtocolBase.ParseByte(ref p, ref cType)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Carries a guild ID, a title string and an invite code. The wire and text order is
    /// pInviteCode, lGuildID, pTitle, so two strings sit on either side of the integer.
    /// </summary>
    public class C2M_MemberEditTitle : ProtocolBase {
        public long lGuildID;
        /// <summary>
        /// Both strings start out empty rather than null.
        /// </summary>
        public string pTitle = string.Empty;
        public string pInviteCode = string.Empty;
        public C2M_MemberEditTitle() {
            ID = ProtocolID.C2M_MemberEditTitle;
        }
        public static C2M_MemberEditTitle Load(byte[] UnpackData) {
            C2M_MemberEditTitle protocol = new C2M_MemberEditTitle();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_MemberEditTitle Load(string p) {
            C2M_MemberEditTitle protocol = new C2M_MemberEditTitle();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// The order pInviteCode, lGuildID, pTitle must match UnpackMembers. Swapping the two
        /// strings on one side only would not shift the integer's position, but it would silently
        /// exchange the invite code and the title.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_string(pInviteCode);
            packer.Pack_int64(lGuildID);
            packer.Pack_string(pTitle);
        }
        /// <summary>
        /// Same unpack steps as the other messages; UnpackedIndex ends up after pTitle.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            pInviteCode = Unpacker.Get_string();
            lGuildID = Unpacker.Get_int64();
            pTitle = Unpacker.Get_string();
        }
        /// <summary>
        /// An empty string still takes up a slot. For example, with an empty base, an empty invite
        /// code, lGuildID 4096 and title "Lead", the result is ",1000,Lead,". The leading comma
        /// marks the empty invite code.
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + pInviteCode + ",";
            str = str + lGuildID.ToString("x") + ",";
            str = str + pTitle + ",";
            return str;
        }
        /// <summary>
        /// Parses pInviteCode, lGuildID and pTitle in that order, returning false at the first
        /// field that fails.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseString(ref p, ref pInviteCode)) {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref pTitle)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Adds login_id in front of the C2M_MemberEditTitle payload. The field order is login_id,
    /// pInviteCode, lGuildID, pTitle.
    /// </summary>
    public class M2A_MemberEditTitle : ProtocolBase {
        public long login_id;
        public long lGuildID;
        public string pTitle = string.Empty;
        public string pInviteCode = string.Empty;
        public M2A_MemberEditTitle() {
            ID = ProtocolID.M2A_MemberEditTitle;
        }
        public static M2A_MemberEditTitle Load(byte[] UnpackData) {
            M2A_MemberEditTitle protocol = new M2A_MemberEditTitle();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_MemberEditTitle Load(string p) {
            M2A_MemberEditTitle protocol = new M2A_MemberEditTitle();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// login_id goes first, then the shared fields in the same relative order that
        /// C2M_MemberEditTitle uses.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_string(pInviteCode);
            packer.Pack_int64(lGuildID);
            packer.Pack_string(pTitle);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Must stay in step with PackMembers: base fields, login_id, pInviteCode, lGuildID,
        /// pTitle.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            pInviteCode = Unpacker.Get_string();
            lGuildID = Unpacker.Get_int64();
            pTitle = Unpacker.Get_string();
        }
        /// <summary>
        /// For example, with an empty base, login_id 1, invite code "K", lGuildID 2 and title "T",
        /// the result is "1,K,2,T,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + login_id.ToString("x") + ",";
            str = str + pInviteCode + ",";
            str = str + lGuildID.ToString("x") + ",";
            str = str + pTitle + ",";
            return str;
        }
        /// <summary>
        /// Reads login_id first, then the same three fields as C2M_MemberEditTitle, stopping at the
        /// first failure.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref pInviteCode)) {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref pTitle)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Holds only lGuildID. After the optional ID and the base fields, its body is a single int64
    /// value.
    /// </summary>
    public class C2M_GetGuildMsg : ProtocolBase {
        public long lGuildID;
        public C2M_GetGuildMsg() {
            ID = ProtocolID.C2M_GetGuildMsg;
        }
        public static C2M_GetGuildMsg Load(byte[] UnpackData) {
            C2M_GetGuildMsg protocol = new C2M_GetGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_GetGuildMsg Load(string p) {
            C2M_GetGuildMsg protocol = new C2M_GetGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        /// <summary>
        /// Packing is the same as for the other messages; with packID false, Data holds only the
        /// base fields and lGuildID.
        /// </summary>
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(lGuildID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// A single read follows the base fields.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            lGuildID = Unpacker.Get_int64();
        }
        /// <summary>
        /// For example, with an empty base and lGuildID 255, the result is "ff,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + lGuildID.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Returns true for an empty string without touching lGuildID; otherwise it parses the one
        /// long.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Adds login_id ahead of lGuildID; both are int64 values in that order.
    /// </summary>
    public class M2A_GetGuildMsg : ProtocolBase {
        public long login_id;
        public long lGuildID;
        public M2A_GetGuildMsg() {
            ID = ProtocolID.M2A_GetGuildMsg;
        }
        public static M2A_GetGuildMsg Load(byte[] UnpackData) {
            M2A_GetGuildMsg protocol = new M2A_GetGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_GetGuildMsg Load(string p) {
            M2A_GetGuildMsg protocol = new M2A_GetGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// login_id, then lGuildID; UnpackMembers reads the same two values in the same order.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_int64(lGuildID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
        }
        /// <summary>
        /// For example, with an empty base, login_id 26 and lGuildID 3, the result is "1a,3,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + login_id.ToString("x") + ",";
            str = str + lGuildID.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Parses login_id and then lGuildID, stopping at the first one that fails.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Reply carrying a result byte and two arrays of nested protocol objects: guild messages and
    /// guild members.
    /// </summary>
    public class M2C_GetGuildMsg : ProtocolBase {
        public byte cResult;
        /// <summary>
        /// Both arrays start with zero elements instead of null, so an unfilled instance has empty
        /// collections to pack or print.
        /// </summary>
        public M2C_DB_GUILDMSG_DATA[] GuildMsgs = new M2C_DB_GUILDMSG_DATA[0];
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
        public M2C_GetGuildMsg() {
            ID = ProtocolID.M2C_GetGuildMsg;
        }
        public static M2C_GetGuildMsg Load(byte[] UnpackData) {
            M2C_GetGuildMsg protocol = new M2C_GetGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_GetGuildMsg Load(string p) {
            M2C_GetGuildMsg protocol = new M2C_GetGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// cResult comes first, then the two arrays. They are passed as ProtocolBase[] through
        /// array covariance, so each element is packed through its own overrides. The element types
        /// are restored on unpack only by the generic arguments to GetArray_ProtocolBase, which
        /// must name the same classes as the fields here.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_byte(cResult);
            packer.PackArray((ProtocolBase[])GuildMsgs);
            packer.PackArray((ProtocolBase[])memberList);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Assigns newly read arrays to both fields rather than filling the existing ones, so any
        /// array reference obtained before the call keeps its old contents.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            cResult = Unpacker.Get_byte();
            GuildMsgs = Unpacker.GetArray_ProtocolBase<M2C_DB_GUILDMSG_DATA>();
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        /// <summary>
        /// Each array is rendered by ArrayToString and followed by a comma, after the hex result
        /// byte. For example, a cResult of 1 starts the own-field text with "1,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + cResult.ToString("x") + ",";
            str = str + ProtocolBase.ArrayToString((ProtocolBase[])GuildMsgs) + ",";
            str = str + ProtocolBase.ArrayToString((ProtocolBase[])memberList) + ",";
            return str;
        }
        /// <summary>
        /// Reads cResult and then both arrays, in DefaultToString's order.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseByte(ref p, ref cResult)) {
                return false;
            }
            // ParseArray takes the field as an out argument, so on any normal return it assigns
            // GuildMsgs, whether or not it reports success. The earlier array is not kept in
            // either case.
            if (!ProtocolBase.ParseArray<M2C_DB_GUILDMSG_DATA>(ref p, out GuildMsgs)) {
                return false;
            }
            // The member list is parsed only after the message array succeeds; if that earlier
            // step fails, memberList keeps its previous value.
            if (!ProtocolBase.ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Holds only lGuildID, with the same layout as C2M_GetGuildMsg under a different message ID.
    /// </summary>
    public class C2M_GuildLevelUp : ProtocolBase {
        public long lGuildID;
        public C2M_GuildLevelUp() {
            ID = ProtocolID.C2M_GuildLevelUp;
        }
        public static C2M_GuildLevelUp Load(byte[] UnpackData) {
            C2M_GuildLevelUp protocol = new C2M_GuildLevelUp();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_GuildLevelUp Load(string p) {
            C2M_GuildLevelUp protocol = new C2M_GuildLevelUp();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// One int64 after the base fields.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(lGuildID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            lGuildID = Unpacker.Get_int64();
        }
        /// <summary>
        /// For example, with an empty base and lGuildID 16, the result is "10,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + lGuildID.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Parses the single long after the optional base block.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// login_id followed by lGuildID, both int64, in that order in both encodings.
    /// </summary>
    public class M2A_GuildLevelUp : ProtocolBase {
        public long login_id;
        public long lGuildID;
        public M2A_GuildLevelUp() {
            ID = ProtocolID.M2A_GuildLevelUp;
        }
        public static M2A_GuildLevelUp Load(byte[] UnpackData) {
            M2A_GuildLevelUp protocol = new M2A_GuildLevelUp();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_GuildLevelUp Load(string p) {
            M2A_GuildLevelUp protocol = new M2A_GuildLevelUp();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Order login_id, lGuildID, which UnpackMembers mirrors.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_int64(lGuildID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
        }
        /// <summary>
        /// For example, with an empty base, login_id 255 and lGuildID 1, the result is "ff,1,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + login_id.ToString("x") + ",";
            str = str + lGuildID.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Parses the two longs in order, returning false at the first one that fails.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref lGuildID)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Pairs login_id with a nested M2C_DB_GUILD_DATA record that is packed and printed as part of
    /// this message.
    /// </summary>
    public class A2M_GuildLevelUp : ProtocolBase {
        public long login_id;
        /// <summary>
        /// Preallocated so that a new instance has a non-null Guild to pack or print before
        /// anything is loaded into it.
        /// </summary>
        public M2C_DB_GUILD_DATA Guild = new M2C_DB_GUILD_DATA();
        public A2M_GuildLevelUp() {
            ID = ProtocolID.A2M_GuildLevelUp;
        }
        public static A2M_GuildLevelUp Load(byte[] UnpackData) {
            A2M_GuildLevelUp protocol = new A2M_GuildLevelUp();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static A2M_GuildLevelUp Load(string p) {
            A2M_GuildLevelUp protocol = new A2M_GuildLevelUp();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// The nested record is written with the same false flag that UnpackMembers passes to
        /// GetProtocolBase. The two flags must stay equal, or the writer and the reader disagree on
        /// the nested layout.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.PackProtocolBase((ProtocolBase)Guild, false);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Reads login_id, then replaces Guild with a newly read object instead of filling the
        /// preallocated one.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            Guild = Unpacker.GetProtocolBase<M2C_DB_GUILD_DATA>(false);
        }
        /// <summary>
        /// The nested record's text is produced by its own ToString and wrapped in a further pair
        /// of braces, followed by a comma, after the hex login_id.
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + login_id.ToString("x") + ",";
            str = str + "{" + Guild.ToString() + "},";
            return str;
        }
        /// <summary>
        /// login_id is parsed first, then the nested record.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) {
                return false;
            }
            // ParseProtocol assigns Guild through its out parameter on any normal return, so the
            // preallocated object is replaced even when the call reports failure.
            if (!ProtocolBase.ParseProtocol<M2C_DB_GUILD_DATA>(ref p, out Guild)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Carries only the nested guild record. It is packed, unpacked, printed and parsed the same
    /// way as in A2M_GuildLevelUp, just without login_id.
    /// </summary>
    public class M2C_GuildLevelUp : ProtocolBase {
        public M2C_DB_GUILD_DATA Guild = new M2C_DB_GUILD_DATA();
        public M2C_GuildLevelUp() {
            ID = ProtocolID.M2C_GuildLevelUp;
        }
        public static M2C_GuildLevelUp Load(byte[] UnpackData) {
            M2C_GuildLevelUp protocol = new M2C_GuildLevelUp();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_GuildLevelUp Load(string p) {
            M2C_GuildLevelUp protocol = new M2C_GuildLevelUp();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// The false flag must match the one GetProtocolBase receives in UnpackMembers.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.PackProtocolBase((ProtocolBase)Guild, false);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Replaces Guild with the newly read record.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            Guild = Unpacker.GetProtocolBase<M2C_DB_GUILD_DATA>(false);
        }
        /// <summary>
        /// With an empty base string, the result is just the nested text in braces followed by a
        /// comma.
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + "{" + Guild.ToString() + "},";
            return str;
        }
        /// <summary>
        /// Returns true for an empty string and keeps the preallocated Guild; otherwise the field
        /// is reassigned through ParseProtocol's out parameter.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseProtocol<M2C_DB_GUILD_DATA>(ref p, out Guild)) {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Carries an invite code, a one-byte cLevel and a uint32 uPic. Unlike the other M2A classes
    /// here, it has neither login_id nor lGuildID.
    /// </summary>
    public class M2A_SaveMember : ProtocolBase {
        public string pInviteCode = string.Empty;
        public byte cLevel;
        public uint uPic;
        public M2A_SaveMember() {
            ID = ProtocolID.M2A_SaveMember;
        }
        public static M2A_SaveMember Load(byte[] UnpackData) {
            M2A_SaveMember protocol = new M2A_SaveMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_SaveMember Load(string p) {
            M2A_SaveMember protocol = new M2A_SaveMember();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID) {
            BinaryPacker packer = new BinaryPacker();
            if (packID) {
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// Order pInviteCode, cLevel, uPic; UnpackMembers must read the same sequence, and uPic
        /// uses the unsigned 32-bit pair Pack_uint32/Get_uint32.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer) {
            base.PackMembers(ref packer);
            packer.Pack_string(pInviteCode);
            packer.Pack_byte(cLevel);
            packer.Pack_uint32(uPic);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        /// <summary>
        /// Reads the string, then the byte, then the unsigned 32-bit value.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
            base.UnpackMembers(ref Unpacker);
            pInviteCode = Unpacker.Get_string();
            cLevel = Unpacker.Get_byte();
            uPic = Unpacker.Get_uint32();
        }
        /// <summary>
        /// For example, with an empty base, invite code "Q", cLevel 20 and uPic 300, the result is
        /// "Q,14,12c,".
        /// </summary>
        public override string DefaultToString() {
            string str = base.DefaultToString();
            if (str != string.Empty) {
                str = "{" + str + "},";
            }
            str = str + pInviteCode + ",";
            str = str + cLevel.ToString("x") + ",";
            str = str + uPic.ToString("x") + ",";
            return str;
        }
        /// <summary>
        /// Parses the invite code, cLevel and uPic in DefaultToString's order, returning false at
        /// the first field that fails.
        /// </summary>
        public override bool DefaultParse(ref string p) {
            if (p == string.Empty) {
                return true;
            }
            if (p[0] == '{') {
                string inner = p.Substring(1);
                if (base.DefaultParse(ref inner)) {
                    int end = inner.IndexOf("},");
                    if (end >= 0) {
                        p = inner.Substring(end + 2);
                    }
                }
            }
            if (!ProtocolBase.ParseString(ref p, ref pInviteCode)) {
                return false;
            }
            if (!ProtocolBase.ParseByte(ref p, ref cLevel)) {
                return false;
            }
            // uPic is unsigned, so it goes through ParseUInt rather than the long or byte parsers
            // used for the other fields.
            if (!ProtocolBase.ParseUInt(ref p, ref uPic)) {
                return false;
            }
            return true;
        }
    }
}
