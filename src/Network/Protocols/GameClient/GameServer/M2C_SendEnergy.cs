/*
 * Carries the reply sent to a client after an energy gift, naming only the receiving player's id.
 * It converts the reply to and from a binary buffer and a comma-separated text line. Load builds
 * an instance from either form. The single string follows the base class fields in both layouts.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 赠送体力协议返回给client
    /// </summary>
    public class M2C_SendEnergy : ProtocolBase
    {
        /// 收到赠送体力的id
        public string pReciverID = string.Empty;
        public M2C_SendEnergy()
        {
            // DefaultPack writes this identifier ahead of pReciverID when packID is true.
            ID = ProtocolID.M2C_SendEnergy;
        }

        public static M2C_SendEnergy Load(byte[] UnpackData)
        {
            M2C_SendEnergy protocol = new M2C_SendEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_SendEnergy Load(string p)
        {
            M2C_SendEnergy protocol = new M2C_SendEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The optional identifier prefix must match the unpackID value used when reading.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // After the base members, the only field is this one string.
            base.PackMembers(ref packer);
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
            // UnpackedIndex records the reader position reached after pReciverID.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pReciverID = Unpacker.Get_string();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            // With empty base text and an empty id, the output is just ",".
            s += pReciverID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input counts as success and leaves pReciverID unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The base block is skipped through the first "}," left after the base parse.
                    // If none is found, p stays as given.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // The result depends only on whether this single string parses.
            if (!ParseString(ref p, ref pReciverID)) return false;
            return true;
        }
    };
}
