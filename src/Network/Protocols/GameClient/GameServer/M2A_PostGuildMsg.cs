/*
 * Holds a login id, a post id, a guild id and three strings, and converts them to and from a
 * binary buffer and a comma-separated text. Both forms use the order login_id, pPostName, lPostID,
 * lGuildID, pTitle, pContent, which differs from declaration order because pPostName comes second;
 * PackMembers, UnpackMembers, DefaultToString and DefaultParse all follow it. Numbers appear in
 * the text as lowercase hex, strings as they are.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_PostGuildMsg : ProtocolBase
    {
        public Int64 login_id;
        public Int64 lPostID;//军团ID
        public Int64 lGuildID;//当前的军团ID

        public string pPostName = string.Empty; //军团名字
        public string pTitle    = string.Empty;
        public string pContent  = string.Empty;

        public M2A_PostGuildMsg()
        {
            ID = ProtocolID.M2A_PostGuildMsg;
        }

        #region Load
        public static M2A_PostGuildMsg Load(byte[] UnpackData)
        {
            M2A_PostGuildMsg protocol = new M2A_PostGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2A_PostGuildMsg Load(string p)
        {
            M2A_PostGuildMsg protocol = new M2A_PostGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        #endregion

        #region Pack
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // With packID false the ID prefix is left out, and the reader must then pass unpackID
            // false to stay aligned.
            if (packID) packer.PackU32((UInt32)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(login_id);
            // pPostName is written before lPostID; a new field or a reordering here has to be made
            // in UnpackMembers and both text methods too.
            packer.Pack_string(pPostName);
            packer.Pack_int64(lPostID);
            packer.Pack_int64(lGuildID);
            packer.Pack_string(pTitle);
            packer.Pack_string(pContent);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers( ref Unpacker );

            // Stores where the unpacker stopped after pContent.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            login_id = Unpacker.Get_int64();
            pPostName = Unpacker.Get_string();
            lPostID = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
            pTitle = Unpacker.Get_string();
            pContent = Unpacker.Get_string();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            str += login_id.ToString("x");
            str += ",";

            // Strings go into the text unquoted and unescaped, so only the comma after each one
            // marks where it ends.
            str += pPostName;
            str += ",";

            str += lPostID.ToString("x");
            str += ",";

            str += lGuildID.ToString("x");
            str += ",";

            str += pTitle;
            str += ",";

            str += pContent;
            str += ",";

            return str;
        }

        public override bool DefaultParse(ref string p)
        {
            // An empty string is treated as a successful parse with no fields changed.
            if (p == string.Empty) return true;

            if (p[0] == '{')
            {
                string subString = p.Substring(1);
                if (base.DefaultParse(ref subString))
                {
                    int index = subString.IndexOf("},");
                    if (index >= 0) p = subString.Substring(index + 2);
                }
            }

            if (!ParseLong(ref p, ref login_id)) return false;
            // Strings are read with ParseString at the same positions DefaultToString wrote them;
            // the first failure returns false without trying the fields after it.
            if (!ParseString(ref p, ref pPostName)) return false;
            if (!ParseLong(ref p, ref lPostID)) return false;
            if (!ParseLong(ref p, ref lGuildID)) return false;
            if (!ParseString(ref p, ref pTitle)) return false;
            if (!ParseString(ref p, ref pContent)) return false;
            return true;
        }
        #endregion
    }
}
