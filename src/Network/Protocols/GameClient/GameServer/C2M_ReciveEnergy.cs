/*
 * Carries a single energy claim naming the receiving and the sending player ids, with no session
 * or endpoint fields. It converts the claim to and from a binary buffer and comma-separated text.
 * Load builds an instance from either form. Both binary methods and both text methods put the
 * receiver before the sender after the base class fields, the same order the A2M and M2A claim
 * messages use for these two strings.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力的包
    /// </summary>
    public class C2M_ReciveEnergy : ProtocolBase
    {
        /// 领取体力的id
        public string pReciverID = string.Empty;
        /// 领取体力的id
        public string pSenderID = string.Empty;
        public C2M_ReciveEnergy()
        {
            // DefaultPack writes this identifier first when packID is true.
            ID = ProtocolID.C2M_ReciveEnergy;
        }

        public static C2M_ReciveEnergy Load(byte[] UnpackData)
        {
            C2M_ReciveEnergy protocol = new C2M_ReciveEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_ReciveEnergy Load(string p)
        {
            C2M_ReciveEnergy protocol = new C2M_ReciveEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // When present, the identifier takes four bytes ahead of the strings. The reader
                // must skip or read it through the matching unpackID value.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // Both fields are strings, so a one-sided swap of these calls would exchange receiver
            // and sender with no read error.
            base.PackMembers(ref packer);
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
            // UnpackedIndex holds the reader position reached after pSenderID.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pReciverID = Unpacker.Get_string();
            pSenderID = Unpacker.Get_string();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            // A non-empty base text is framed as {base}, ahead of the two ids.
            if (s != string.Empty) s = "{" + s + "},";
            s += pReciverID + ",";
            s += pSenderID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds without touching either id.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // After the base parse, p moves just past the first "}," left in ParseSource.
                    // If none is found, p is left as it was.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Returns false at the first id that fails, leaving any earlier id already updated.
            if (!ParseString(ref p, ref pReciverID)) return false;
            if (!ParseString(ref p, ref pSenderID)) return false;
            return true;
        }
    };
}
