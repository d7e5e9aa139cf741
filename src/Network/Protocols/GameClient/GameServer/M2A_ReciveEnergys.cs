/*
 * Carries the result of a claim-all energy action: a session id, the receiving player's id and the
 * array of sending player ids. It converts the result to and from a binary buffer and
 * comma-separated text. Load builds an instance from either form. The sender array is packed with
 * PackArray, read with GetArray_string and rendered with ArrayToString, and it comes last in each
 * layout.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力返回数据
    /// </summary>
    public class M2A_ReciveEnergys : ProtocolBase
    {
        /// <summary>
        /// This field is written first after the base members as a signed 64-bit value, and in
        /// lowercase hex in text.
        /// </summary>
        public long login_id;
        /// 领取体力的id
        public string pReciverID = string.Empty;
        /// 领取体力的id
        public string[] pSenderID = new string[0];
        public M2A_ReciveEnergys()
        {
            // DefaultPack writes this identifier ahead of the fields when packID is true.
            ID = ProtocolID.M2A_ReciveEnergys;
        }

        public static M2A_ReciveEnergys Load(byte[] UnpackData)
        {
            M2A_ReciveEnergys protocol = new M2A_ReciveEnergys();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2A_ReciveEnergys Load(string p)
        {
            M2A_ReciveEnergys protocol = new M2A_ReciveEnergys();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The optional identifier prefix must match the unpackID choice used on the
                // reading side.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The order is int64, string, then the sender array. UnpackMembers reads in the same
            // order.
            packer.Pack_int64(login_id);
            packer.Pack_string(pReciverID);
            packer.PackArray(pSenderID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex holds the reader position reached after the sender array.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            pReciverID = Unpacker.Get_string();
            pSenderID = Unpacker.GetArray_string();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            s += login_id.ToString("x") + ",";
            s += pReciverID + ",";
            // The whole sender array becomes a single text field through ArrayToString, and
            // ParseArray reads that form back.
            s += ArrayToString(pSenderID) + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input succeeds, and pSenderID keeps its default empty array.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The base block is skipped through the first "}," left after the base parse.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseString(ref p, ref pReciverID)) return false;
            // pSenderID is replaced by the parsed array. Parsing stops at the first failure, with
            // earlier fields already set.
            if (!ParseArray(ref p, out pSenderID)) return false;
            return true;
        }
    };
}
