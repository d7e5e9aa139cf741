/*
 * Carries the reply to a single energy claim: the sending player's id and a nested resources
 * object. It converts the reply to and from a binary buffer and comma-separated text. Load builds
 * an instance from either form. The nested object goes through PackProtocolBase and
 * GetProtocolBase in binary, and through braces plus ParseProtocol in text, so its own layout is
 * part of this message's layout.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 领取体力返回数据
    /// </summary>
    public class M2C_ReciveEnergy : ProtocolBase
    {
        /// 领取体力的id
        public string pSenderID = string.Empty;
        /// 更新的资源
        public M2C_Resources NewData = new M2C_Resources();
        public M2C_ReciveEnergy()
        {
            // DefaultPack writes this identifier ahead of the fields when packID is true.
            ID = ProtocolID.M2C_ReciveEnergy;
        }

        public static M2C_ReciveEnergy Load(byte[] UnpackData)
        {
            M2C_ReciveEnergy protocol = new M2C_ReciveEnergy();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_ReciveEnergy Load(string p)
        {
            M2C_ReciveEnergy protocol = new M2C_ReciveEnergy();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier prefix is optional, and the reader must agree through unpackID.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // The string comes before the nested object, which is packed with the flag false.
            // UnpackMembers passes false too, so both sides frame it the same way.
            base.PackMembers(ref packer);
            packer.Pack_string(pSenderID);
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
            // UnpackedIndex records the read position reached after NewData.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pSenderID = Unpacker.Get_string();
            // NewData is reassigned to the object the unpacker returns, so references to the
            // earlier object no longer reflect this message.
            NewData = Unpacker.GetProtocolBase<M2C_Resources>(false);
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            s += pSenderID + ",";
            // The nested resources text is wrapped in braces so the parser can find where it ends.
            s += "{" + NewData.ToString() + "},";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input succeeds, leaving pSenderID and NewData unchanged.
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
            if (!ParseString(ref p, ref pSenderID)) return false;
            // ParseProtocol replaces NewData through its out parameter. A failure here returns
            // false after pSenderID is already updated.
            if (!ParseProtocol<M2C_Resources>(ref p, out NewData)) return false;
            return true;
        }
    };
}
