/*
 * Converts a message of a nested M2C_DB_FRIEND_DATA record followed by the IsAgree and IsAdd flags
 * to and from a binary buffer and comma-separated text. Load builds an instance and passes its
 * input to Unpack or Parse. The overrides handle the base members first, then Friend, IsAgree and
 * IsAdd.
 */
using UnityEngine;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class M2C_CheckAdd : ProtocolBase
	{
        /// <summary>
        /// Friend starts as a new record so that DefaultToString works on a new instance. Unpacking
        /// or parsing replaces it with a new object.
        /// </summary>
        public M2C_DB_FRIEND_DATA Friend = new M2C_DB_FRIEND_DATA();
        public bool IsAgree;
        public bool IsAdd;
        public M2C_CheckAdd()
        {
            ID = ProtocolID.M2C_CheckAdd;
        }
        public static M2C_CheckAdd Load(byte[] UnpackData)
        {
            M2C_CheckAdd obj = new M2C_CheckAdd();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static M2C_CheckAdd Load(string p)
        {
            M2C_CheckAdd obj = new M2C_CheckAdd();
            obj.Parse(p);
            return obj;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The reader must pass the same choice as unpackID, or the nested record is read from
            // the wrong offset.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The nested record is packed with the false flag that
            // GetProtocolBase<M2C_DB_FRIEND_DATA>(false) uses on read. After it come the two
            // flags, in the order UnpackMembers expects.
            packer.PackProtocolBase(Friend, false);
            packer.Pack_boolean(IsAgree);
            packer.Pack_boolean(IsAdd);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // UnpackedIndex holds the position after IsAdd, past the whole nested record.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            Friend = Unpacker.GetProtocolBase<M2C_DB_FRIEND_DATA>(false);
            IsAgree = Unpacker.Get_boolean();
            IsAdd = Unpacker.Get_boolean();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "},";
            // The nested record's text is wrapped in braces so the parser can take it as one
            // field. Then each flag is written as "1," or "0,".
            p += "{" + Friend.ToString() + "},";
            p += (IsAgree== true) ? "1," : "0,";
            p += (IsAdd == true) ? "1," : "0,";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // An empty string returns true with Friend and both flags unchanged.
            if (p == string.Empty)
                return true;
            // p skips past the first "}," after the base block, but only if the base parse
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
            // ParseProtocol assigns Friend through its out parameter before the two flags are
            // read. Any failure returns false.
            if (!ParseProtocol<M2C_DB_FRIEND_DATA>(ref p, out Friend))
                return false;
            if (!ParseBool(ref p, ref IsAgree))
                return false;
            if (!ParseBool(ref p, ref IsAdd))
                return false;
            return true;
        }

	}
}
