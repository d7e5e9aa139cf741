/*
 * Holds three 64-bit ids, login_id, lGuilID and lUniqeID, and converts them to and from a binary
 * buffer and a comma-separated hex text, in that order after the base class's members. The binary
 * form may be led by a 32-bit message ID, chosen by packID and expected again through unpackID.
 * Load builds an instance, its ID preset by the constructor, and fills it from either form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_DeleteGuildMsg : ProtocolBase
    {
        public Int64  login_id; 
        public Int64 lGuilID; //军团ID 当军团为0时就是删除请求
        public Int64 lUniqeID; //UNIQID
        public M2A_DeleteGuildMsg()
        {
            ID = ProtocolID.M2A_DeleteGuildMsg;
        }

        #region Load
        public static M2A_DeleteGuildMsg Load(byte[] UnpackData)
        {
            M2A_DeleteGuildMsg protocol = new M2A_DeleteGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static M2A_DeleteGuildMsg Load(string p)
        {
            M2A_DeleteGuildMsg protocol = new M2A_DeleteGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        #endregion

        #region Pack
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((UInt32)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_int64(lGuilID);
            packer.Pack_int64(lUniqeID);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers( ref Unpacker );

            // Records the unpacker's position after lUniqeID, the end of this message's fields.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            login_id = Unpacker.Get_int64();
            lGuilID = Unpacker.Get_int64();
            lUniqeID = Unpacker.Get_int64();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            // With an empty base string, login_id 7, lGuilID 0 and lUniqeID 255 print as
            // "7,0,ff,".
            if (str != string.Empty) str = "{" + str + "},";

            str += login_id.ToString("x");
            str += ",";

            str += lGuilID.ToString("x");
            str += ",";

            str += lUniqeID.ToString("x");
            str += ",";
            
            return str;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;

            // A leading brace marks the base class's part: the text after it is handed to the base
            // parser, and on success p moves past the first "}," remaining in subString.
            if (p[0] == '{')
            {
                string subString = p.Substring(1);
                if (base.DefaultParse(ref subString))
                {
                    int index = subString.IndexOf("},");
                    if (index >= 0) p = subString.Substring(index + 2);
                }
            }

            // Parsing stops at the first field that fails and returns false without attempting the
            // fields after it.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseLong(ref p, ref lGuilID)) return false;
            if (!ParseLong(ref p, ref lUniqeID)) return false;
            return true;
        }
        #endregion
    }
}
