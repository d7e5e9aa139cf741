/*
 * Carries an energy-gift record with a session id, an endpoint id, the giving player's id and the
 * receiving player's id. It converts the record to and from a binary buffer and comma-separated
 * text. Its field layout matches A2M_SendEnergy, with the sender before the receiver, and only the
 * identifier differs. Load builds an instance from either form, and each binary or text method
 * pair shares one field order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_SendEnergy : ProtocolBase
    {
        /// user的session唯一ID
        public long login_id;
        /// 终端识别ID
        public ulong EndPointID;
        /// 赠送体力的id
        public string pSenderID = string.Empty;
        /// 收到赠送体力的id
        public string pReciverID = string.Empty;
        public M2A_SendEnergy()
        {
            // This identifier alone separates this message from A2M_SendEnergy, whose fields are
            // the same.
            ID = ProtocolID.M2A_SendEnergy;
        }

        public static M2A_SendEnergy Load(byte[] UnpackData)
        {
            M2A_SendEnergy protocol = new M2A_SendEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2A_SendEnergy Load(string p)
        {
            M2A_SendEnergy protocol = new M2A_SendEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // When packID is false, no identifier is written and the reader must pass unpackID
                // as false.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // The order is base members, int64, uint64, sender string, receiver string.
            // UnpackMembers mirrors it exactly.
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_uint64(EndPointID);
            packer.Pack_string(pSenderID);
            packer.Pack_string(pReciverID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex records the read position reached after pReciverID.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            EndPointID = Unpacker.Get_uint64();
            pSenderID = Unpacker.Get_string();
            pReciverID = Unpacker.Get_string();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            // Both numeric ids are written in lowercase hex; for example, 255 becomes "ff,".
            s += login_id.ToString("x") + ",";
            s += EndPointID.ToString("x") + ",";
            s += pSenderID + ",";
            s += pReciverID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true and leaves the fields as they were.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // Only the text left after the base parse is searched for the closing "},".
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Fields are read left to right, and parsing returns false at the first failing one.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseULong(ref p, ref EndPointID)) return false;
            if (!ParseString(ref p, ref pSenderID)) return false;
            if (!ParseString(ref p, ref pReciverID)) return false;
            return true;
        }
    };
}
