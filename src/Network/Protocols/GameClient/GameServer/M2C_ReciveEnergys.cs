/*
 * Carries the reply to a claim-all energy action: the array of sending player ids and a nested
 * resources object. It converts the reply to and from a binary buffer and comma-separated text.
 * Load builds an instance from either form. The array uses PackArray, GetArray_string,
 * ArrayToString and ParseArray, and the nested object is packed with the flag false and braced in
 * text. Both layouts put the array first.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力返回数据
    /// </summary>
    public class M2C_ReciveEnergys : ProtocolBase
    {
        /// 领取体力的id
        public string[] pSenderID = new string[0];
        /// 更新的资源
        public M2C_Resources NewData = new M2C_Resources();
        public M2C_ReciveEnergys()
        {
            // DefaultPack writes this identifier ahead of the fields when packID is true.
            ID = ProtocolID.M2C_ReciveEnergys;
        }

        public static M2C_ReciveEnergys Load(byte[] UnpackData)
        {
            M2C_ReciveEnergys protocol = new M2C_ReciveEnergys();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_ReciveEnergys Load(string p)
        {
            M2C_ReciveEnergys protocol = new M2C_ReciveEnergys();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier is written only on request, and the reading side must match
                // through unpackID.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // The sender array comes before the nested resources object. UnpackMembers must read
            // in the same order with the same false flag.
            base.PackMembers(ref packer);
            packer.PackArray(pSenderID);
            packer.PackProtocolBase(NewData, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex holds the reader position reached after NewData.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pSenderID = Unpacker.GetArray_string();
            // Both fields are replaced by the values the unpacker returns rather than filled in
            // place.
            NewData = Unpacker.GetProtocolBase<M2C_Resources>(false);
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            // The whole array becomes one text field through ArrayToString. The resources text
            // then follows inside braces.
            s += ArrayToString(pSenderID) + ",";
            s += "{" + NewData.ToString() + "},";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true, keeping the default empty array and the existing resources
            // object.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // Only the text that remains after the base parse is searched for the closing
                    // "},".
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // The array is parsed first, then the braced resources object. The method returns
            // false at the first failure.
            if (!ParseArray(ref p, out pSenderID)) return false;
            if (!ParseProtocol<M2C_Resources>(ref p, out NewData)) return false;
            return true;
        }
    };
}
