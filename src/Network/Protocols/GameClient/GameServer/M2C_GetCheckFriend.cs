/*
 * Converts a message carrying an array of M2C_DB_CHECKFRIEND_DATA records to and from a binary
 * buffer and comma-separated text. Load builds an instance and hands the input to Unpack or Parse.
 * Each override handles the base members first and then the whole array, which PackArray,
 * GetArray_ProtocolBase, ArrayToString and ParseArray treat as one field.
 */
using UnityEngine;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class M2C_GetCheckFriend : ProtocolBase
	{
        /// <summary>
        /// The array starts empty rather than null, so that a new instance can be packed or turned
        /// into text. Unpacking or parsing replaces it with a new array.
        /// </summary>
        public M2C_DB_CHECKFRIEND_DATA[] CheckFriends=new M2C_DB_CHECKFRIEND_DATA[0];
        public M2C_GetCheckFriend()
        {
            ID = ProtocolID.M2C_GetCheckFriend;
        }
        public static M2C_GetCheckFriend Load(byte[] UnpackData)
        {
            M2C_GetCheckFriend obj = new M2C_GetCheckFriend();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static M2C_GetCheckFriend Load(string p)
        {
            M2C_GetCheckFriend obj = new M2C_GetCheckFriend();
            obj.Parse(p);
            return obj;
		}
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The reader's unpackID must match packID, or the array is read from the wrong offset.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Each element uses the member order that M2C_DB_CHECKFRIEND_DATA defines, so changing
            // that class changes this message's layout too.
            packer.PackArray(CheckFriends);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // UnpackedIndex holds the position after the last array element.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The array field is replaced by a newly read array.
            CheckFriends = Unpacker.GetArray_ProtocolBase<M2C_DB_CHECKFRIEND_DATA>();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "},";
            // The array's text form is followed by a comma, which ParseArray must consume.
            p += ProtocolBase.ArrayToString(CheckFriends) + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text returns true and leaves CheckFriends as it was.
            if (p == string.Empty)
                return true;
            // p moves past the first "}," after the base block, but only if the base parse
            // succeeds.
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
            // ParseArray assigns CheckFriends through its out parameter. A failure returns false.
            if (!ParseArray<M2C_DB_CHECKFRIEND_DATA>(ref p,out CheckFriends))
				return false;
			return true;
		}
	}
}
