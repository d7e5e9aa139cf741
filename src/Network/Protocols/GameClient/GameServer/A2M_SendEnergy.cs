/*
 * Carries an energy-gift record made of a session id, an endpoint id, the giving player's id and
 * the receiving player's id. It converts the record to a binary buffer or a comma-separated text
 * line and back. Load creates an instance and passes bytes or text to the inherited Unpack or
 * Parse. PackMembers and UnpackMembers share one field order with the sender before the receiver,
 * unlike the claim messages, which put the receiver first. DefaultToString and DefaultParse use
 * the same order in text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 赠送体力协议返回给Master和gsm
    /// </summary>
    public class A2M_SendEnergy : ProtocolBase
    {
        /// user的session唯一ID
        public long login_id;
        /// 终端识别ID
        public ulong EndPointID;
        /// 赠送体力的id
        public string pSenderID = string.Empty;
        /// 收到赠送体力的id
        public string pReciverID = string.Empty;
        /// <summary>
        /// Stores this message's protocol identifier, which DefaultPack writes ahead of the fields
        /// when asked.
        /// </summary>
        public A2M_SendEnergy()
        {
            ID = ProtocolID.A2M_SendEnergy;
        }

        public static A2M_SendEnergy Load(byte[] UnpackData)
        {
            A2M_SendEnergy protocol = new A2M_SendEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_SendEnergy Load(string p)
        {
            A2M_SendEnergy protocol = new A2M_SendEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier is written only when packID is true. A reader that expects it
                // when it is absent would take its four bytes from login_id.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // Both ids are strings, so swapping these two calls on one side only would cause no
            // read error. It would silently exchange the sender and the receiver.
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
            // Base text, when there is any, is framed as {base}, ahead of the fields.
            if (s != string.Empty) s = "{" + s + "},";
            // login_id and EndPointID are written in lowercase hex; for example, EndPointID 4096
            // becomes "1000,".
            s += login_id.ToString("x") + ",";
            s += EndPointID.ToString("x") + ",";
            s += pSenderID + ",";
            s += pReciverID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // With no text there is nothing to parse, and this counts as success.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The search covers only the remainder left by the base parse. If no "}," is
                    // found, p stays as given.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Fields are consumed left to right, and parsing stops at the first one that fails.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseULong(ref p, ref EndPointID)) return false;
            if (!ParseString(ref p, ref pSenderID)) return false;
            if (!ParseString(ref p, ref pReciverID)) return false;
            return true;
        }
    };
}
