/*
 * Carries an energy-claim record made of a session id, an endpoint id and two player id strings,
 * and converts it both to a binary buffer and to a comma-separated text line. Load builds an
 * instance and hands bytes or text to the inherited Unpack or Parse. DefaultPack and DefaultUnpack
 * wrap PackMembers and UnpackMembers, which handle the base class fields first and then the four
 * fields in one fixed order. DefaultToString and DefaultParse keep the same order in text, so each
 * pair must be edited together. The class is partial, so other declarations of it can add members.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力的包返回给Master和gsm
    /// </summary>
    public partial class A2M_ReciveEnergy : ProtocolBase
    {
        /// user的session唯一ID
        public long login_id;
        /// 终端识别ID
        public ulong EndPointID;
        /// 领取体力的id
        public string pReciverID = string.Empty;
        /// 领取体力的id
        public string pSenderID = string.Empty;
        /// <summary>
        /// Setting ID here gives each new instance, including those made by Load, this protocol's
        /// identifier. DefaultUnpack overwrites it only when unpackID is true.
        /// </summary>
        public A2M_ReciveEnergy()
        {
            ID = ProtocolID.A2M_ReciveEnergy;
        }

        public static A2M_ReciveEnergy Load(byte[] UnpackData)
        {
            A2M_ReciveEnergy protocol = new A2M_ReciveEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_ReciveEnergy Load(string p)
        {
            A2M_ReciveEnergy protocol = new A2M_ReciveEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The 32-bit identifier goes ahead of the members only when packID is set. The
                // reader must make the same choice through unpackID, or every later field is read
                // four bytes off.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // Base members come first, then int64, uint64, string, string. UnpackMembers reads in
            // exactly this order, so any reordering here must be mirrored there.
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_uint64(EndPointID);
            packer.Pack_string(pReciverID);
            packer.Pack_string(pSenderID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex keeps the reader position reached after pSenderID, which marks where
            // this message's bytes end.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            EndPointID = Unpacker.Get_uint64();
            pReciverID = Unpacker.Get_string();
            pSenderID = Unpacker.Get_string();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            // Non-empty base text is framed as {base}, so DefaultParse can find and skip it.
            if (s != string.Empty) s = "{" + s + "},";
            // Numbers are written in lowercase hex with a trailing comma: login_id 255 gives "ff,"
            // and -1 gives "ffffffffffffffff,". Strings are appended unchanged.
            s += login_id.ToString("x") + ",";
            s += EndPointID.ToString("x") + ",";
            s += pReciverID + ",";
            s += pSenderID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input counts as success and leaves every field as it was.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The search runs on what the base parse left of ParseSource. If the base
                    // parse returns false, p keeps its leading brace and the field parsers start
                    // from there.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Fields are read back in DefaultToString order. Parsing stops at the first failure,
            // and fields parsed before it keep their new values.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseULong(ref p, ref EndPointID)) return false;
            if (!ParseString(ref p, ref pReciverID)) return false;
            if (!ParseString(ref p, ref pSenderID)) return false;
            return true;
        }
    };
}
