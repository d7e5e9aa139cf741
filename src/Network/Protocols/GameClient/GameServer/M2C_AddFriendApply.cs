/*
 * Defines the reply to a friend request: a success flag and a message string after the base
 * members. Pack and unpack handle IsSucced first and then pMsg. The text form writes the flag as 1
 * or 0 followed by the message, and DefaultParse reads them back in the same order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_AddFriendApply : ProtocolBase
    {
        /// <summary>
        /// False by default until it is unpacked or parsed.
        /// </summary>
        public bool IsSucced;
        public string pMsg = string.Empty;

        public M2C_AddFriendApply()
        {
            ID = ProtocolID.M2C_AddFriendApply;
        }
        public static M2C_AddFriendApply Load(byte[] UnpackData)
        {
            M2C_AddFriendApply protocol = new M2C_AddFriendApply();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_AddFriendApply Load(string p)
        {
            M2C_AddFriendApply protocol = new M2C_AddFriendApply();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((uint)ID);
            }
            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The flag goes before the message, and Get_boolean and Get_string in UnpackMembers
            // follow the same order.
            packer.Pack_boolean(IsSucced);
            packer.Pack_string(pMsg);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            IsSucced = Unpacker.Get_boolean();
            pMsg = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if (res != string.Empty)
            {
                res = "{" + res + "},";
            }
            // Writes "1," for true and "0," for false, not the words True or False.
            res = res + (IsSucced ? "1" : "0") + ",";
            res = res + pMsg + ",";
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;//data parse end
            }
            if (p[0] == '{')
            {
                string p1 = p.Substring(1);
                if (base.DefaultParse(ref p1))
                {
                    int subendindex = p1.IndexOf("},");
                    if (subendindex >= 0)
                    {
                        p = p1.Substring(subendindex + 2);
                    }
                }
            }
            // The flag is read before the message to match the text order. A failure here returns
            // false with pMsg unchanged.
            if (!ProtocolBase.ParseBool(ref p, ref IsSucced))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref pMsg))
            {
                return false;
            }
            return true;
        }
    }
}
