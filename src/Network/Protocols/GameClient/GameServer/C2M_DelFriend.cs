/*
 * Holds a friend-removal request that names the requesting player and the friend to remove, both
 * as strings. It converts the request to and from a binary buffer and a comma-separated text form.
 * Load builds an instance from either form. PackMembers with UnpackMembers, and DefaultToString
 * with DefaultParse, each keep the order user id then friend id after the base class fields.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 删除好友
    /// </summary>
    public class C2M_DelFriend : ProtocolBase
    {
        /// 玩家ID
        public string pUserID = string.Empty;
        /// 删除对象ID
        public string pFriendID = string.Empty;
        public C2M_DelFriend()
        {
            // Each new instance starts with this identifier, which DefaultPack writes first when
            // packID is true.
            ID = ProtocolID.C2M_DelFriend;
        }

        public static C2M_DelFriend Load(byte[] UnpackData)
        {
            C2M_DelFriend protocol = new C2M_DelFriend();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_DelFriend Load(string p)
        {
            C2M_DelFriend protocol = new C2M_DelFriend();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The 32-bit identifier is optional. If it is left out here, the reader must also
                // pass unpackID as false.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The two fields have the same type, so changing the order on one side only would
            // exchange the ids without any read error.
            packer.Pack_string(pUserID);
            packer.Pack_string(pFriendID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex keeps the reader position reached after pFriendID.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pUserID = Unpacker.Get_string();
            pFriendID = Unpacker.Get_string();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            // A non-empty base text is wrapped in braces so DefaultParse can skip it. With empty
            // base text and default empty ids, the result is ",,".
            if (s != string.Empty) s = "{" + s + "},";
            s += pUserID + ",";
            s += pFriendID + ",";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input is accepted and changes nothing.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The base block is skipped up to the first "}," left after the base parse.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            // Returns false as soon as either string fails to parse.
            if (!ParseString(ref p, ref pUserID)) return false;
            if (!ParseString(ref p, ref pFriendID)) return false;
            return true;
        }
    };
}
