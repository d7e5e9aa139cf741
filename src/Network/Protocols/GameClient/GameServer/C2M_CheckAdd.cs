/*
 * Converts a message of four strings (user and friend IDs and names) plus the IsAgree flag to and
 * from a binary buffer and comma-separated text. Load builds an instance and passes its input to
 * Unpack or Parse. The overrides handle the base members first, then UserID, UserName, FriendID,
 * FriendName and IsAgree, in the same order in both forms.
 */
using UnityEngine;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class C2M_CheckAdd : ProtocolBase
	{
        public string UserID = string.Empty;
        public string UserName = string.Empty;
        public string FriendID = string.Empty;
        public string FriendName = string.Empty;
        public bool IsAgree;
        public C2M_CheckAdd()
        {
            // Setting ID here gives DefaultPack the protocol ID to write when packID is true.
            ID = ProtocolID.C2M_CheckAdd;
        }
        public static C2M_CheckAdd Load(byte[] UnpackData)
        {
            C2M_CheckAdd obj = new C2M_CheckAdd();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static C2M_CheckAdd Load(string p)
        {
            C2M_CheckAdd obj = new C2M_CheckAdd();
            obj.Parse(p);
            return obj;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The reader's unpackID must match this packID, or the four ID bytes shift every field
            // that follows.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // UnpackMembers reads the four strings and the flag back in this same sequence.
            base.PackMembers(ref packer);
            packer.Pack_string(UserID);
            packer.Pack_string(UserName);
            packer.Pack_string(FriendID);
            packer.Pack_string(FriendName);
            packer.Pack_boolean(IsAgree);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // UnpackedIndex keeps the unpacker position reached after IsAgree.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            UserID = Unpacker.Get_string();
            UserName = Unpacker.Get_string();
            FriendID = Unpacker.Get_string();
            FriendName = Unpacker.Get_string();
            IsAgree = Unpacker.Get_boolean();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "},";
            // Strings are written as they are, with no quoting. When the base writes nothing, "a",
            // "b", "c", "d" with IsAgree true give "a,b,c,d,1,".
            p += UserID + ",";
            p += UserName + ",";
            p += FriendID + ",";
            p += FriendName + ",";
            p += (IsAgree == true) ? "1," : "0,";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // An empty string parses as success with no field changed.
            if (p == string.Empty)
                return true;
            // The base block is parsed from the text after the brace. p skips past the first "},"
            // only if that parse succeeds and the marker exists.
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
            // Each step returns false at the first field it cannot read. Earlier fields keep what
            // they were given.
            if (!ParseString(ref p, ref UserID))
                return false;
            if (!ParseString(ref p, ref UserName))
                return false;
            if (!ParseString(ref p, ref FriendID))
                return false;
            if (!ParseString(ref p, ref FriendName))
                return false;
            if (!ParseBool(ref p, ref IsAgree))
                return false;
            return true;
        }
	}
}
