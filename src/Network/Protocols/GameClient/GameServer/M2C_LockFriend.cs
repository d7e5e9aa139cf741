/*
 * Converts a message of a friend ID string and an IsLock flag to and from a binary buffer and
 * comma-separated text, using the same member order as C2M_LockFriend: base members first, then
 * FriendID, then IsLock. Load creates an instance and passes the input to Unpack or Parse.
 */
using UnityEngine;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class M2C_LockFriend : ProtocolBase
	{
        public string FriendID = string.Empty;
        public bool IsLock;
        public M2C_LockFriend()
        {
            // DefaultPack writes this ID as the prefix when packID is true, and it sets this
            // message apart from C2M_LockFriend, which has the same fields.
            ID = ProtocolID.M2C_LockFriend;
        }
        public static M2C_LockFriend Load(byte[] UnpackData)
        {
            M2C_LockFriend obj = new M2C_LockFriend();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static M2C_LockFriend Load(string p)
        {
            M2C_LockFriend obj = new M2C_LockFriend();
            obj.Parse(p);
            return obj;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The reader must set unpackID to match, or FriendID is read four bytes early.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // FriendID comes before IsLock, matching UnpackMembers.
            base.PackMembers(ref packer);
            packer.Pack_string(FriendID);
            packer.Pack_boolean(IsLock);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // UnpackedIndex records the unpacker position after IsLock.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            FriendID = Unpacker.Get_string();
            IsLock = Unpacker.Get_boolean();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "},";
            // FriendID is written as it is. IsLock becomes "1," or "0,". For example, "f1" locked
            // gives "f1,1,".
            p += FriendID + ",";
            p += (IsLock == true) ? "1," : "0,";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // An empty string returns true with both fields unchanged.
            if (p == string.Empty)
                return true;
            // p skips past the first "}," after the base block only if the base parse succeeds.
            if (p[0] == '{')
            {
                string tempParseString = p.Substring(1);
                if (base.DefaultParse(ref tempParseString))
                {
                    int ends = tempParseString.IndexOf("},");
                    if (ends >= 0)
                        p = tempParseString.Substring(ends + 2);
                }
            }
            // FriendID is parsed and then IsLock. Either failure returns false.
            if (!ParseString(ref p, ref FriendID))
                return false;
            if (!ParseBool(ref p, ref IsLock))
                return false;
            return true;
        }
    }
}
