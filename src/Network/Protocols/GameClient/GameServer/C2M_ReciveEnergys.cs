/*
 * Carries a claim-all energy request that names only the receiving player's id. It converts the
 * request to and from a binary buffer and a comma-separated text line. Load builds an instance
 * from either form. The single string follows the base class fields in both the binary and the
 * text layouts.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力的包
    /// </summary>
    public class C2M_ReciveEnergys : ProtocolBase
    {
        /// 领取体力的id
        public string pReciverID = string.Empty;
        public C2M_ReciveEnergys()
        {
            // DefaultPack writes this identifier ahead of pReciverID when packID is true.
            ID = ProtocolID.C2M_ReciveEnergys;
        }

        public static C2M_ReciveEnergys Load(byte[] UnpackData)
        {
            C2M_ReciveEnergys protocol = new C2M_ReciveEnergys();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_ReciveEnergys Load(string p)
        {
            C2M_ReciveEnergys protocol = new C2M_ReciveEnergys();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier prefix must match the unpackID setting used when reading.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // After the base members, the only field is one string.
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
            // UnpackedIndex keeps the reader position reached after pReciverID.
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
            // Empty input is treated as success with pReciverID unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The base block is skipped through the first "}," remaining after the base
                    // parse.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Success depends only on this single string parse.
            if (!ParseString(ref p, ref pReciverID)) return false;
            return true;
        }
    };
}
