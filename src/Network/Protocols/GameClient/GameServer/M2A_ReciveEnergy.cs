/*
 * Carries an energy-claim record with a session id, an endpoint id and the receiving and sending
 * player ids. It converts the record to and from a binary buffer and comma-separated text. Its
 * field layout matches A2M_ReciveEnergy field for field, and only the identifier set in the
 * constructor differs. Load builds an instance from either form, and each binary or text method
 * pair must keep the same order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力返回Master数据
    /// </summary>
    public class M2A_ReciveEnergy : ProtocolBase
    {
        /// user的session唯一ID
        public long login_id;
        /// 终端识别ID
        public ulong EndPointID;
        /// 领取体力的id
        public string pReciverID = string.Empty;
        /// 领取体力的id
        public string pSenderID = string.Empty;
        public M2A_ReciveEnergy()
        {
            // This identifier is the only thing that tells this message apart from
            // A2M_ReciveEnergy, whose fields are identical.
            ID = ProtocolID.M2A_ReciveEnergy;
        }

        public static M2A_ReciveEnergy Load(byte[] UnpackData)
        {
            M2A_ReciveEnergy protocol = new M2A_ReciveEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2A_ReciveEnergy Load(string p)
        {
            M2A_ReciveEnergy protocol = new M2A_ReciveEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier is written only when packID is true, and the reader must match
                // through unpackID.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // The order is base members, int64, uint64, then receiver and sender strings.
            // UnpackMembers must read in this order.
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
            // UnpackedIndex records the position reached after pSenderID.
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
            if (s != string.Empty) s = "{" + s + "},";
            // The two ids are written in lowercase hex; for example, login_id 16 gives "10,".
            s += login_id.ToString("x") + ",";
            s += EndPointID.ToString("x") + ",";
            s += pReciverID + ",";
            s += pSenderID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true with no field changed.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The search covers only what the base parse left. If the base parse fails, p
                    // still begins with the brace.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Parsing follows the DefaultToString order and stops at the first failing field.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseULong(ref p, ref EndPointID)) return false;
            if (!ParseString(ref p, ref pReciverID)) return false;
            if (!ParseString(ref p, ref pSenderID)) return false;
            return true;
        }
    };
}
