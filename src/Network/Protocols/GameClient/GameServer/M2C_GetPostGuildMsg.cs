/*
 * Holds one array of guild message records and converts it to and from a binary buffer and a text
 * string. The binary form is an optional 32-bit message ID, the base class's members, then the
 * array; the text form is the base part in braces when non-empty, then the array string and a
 * comma. Load creates an instance, its ID preset by the constructor, and fills it from either
 * form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_GetPostGuildMsg : ProtocolBase
    {
        /// <summary>
        /// Empty rather than null until unpacking or parsing assigns a new array.
        /// </summary>
        public M2C_DB_GUILDMSG_DATA[] GuildMsgAll = new M2C_DB_GUILDMSG_DATA[0];
 
        public M2C_GetPostGuildMsg()
        {
            ID = ProtocolID.M2C_GetPostGuildMsg;
        }

        #region Load
        public static M2C_GetPostGuildMsg Load(byte[] UnpackData)
        {
            M2C_GetPostGuildMsg protocol = new M2C_GetPostGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static M2C_GetPostGuildMsg Load(string p)
        {
            M2C_GetPostGuildMsg protocol = new M2C_GetPostGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        #endregion

        #region Pack
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The ID prefix is optional and must be matched by the same unpackID choice on the
            // reading side.
            if (packID) packer.PackU32((UInt32)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.PackArray((ProtocolBase[])GuildMsgAll);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
 
            UnpackMembers( ref Unpacker );

            // Saves where reading ended, after the array.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            GuildMsgAll = Unpacker.GetArray_ProtocolBase<M2C_DB_GUILDMSG_DATA>();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            str += ArrayToString((ProtocolBase[])GuildMsgAll);
            str += ",";
            
            return str;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input is a successful parse that leaves GuildMsgAll as it was.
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
            // As an out argument, GuildMsgAll is reassigned by ParseArray even when it returns
            // false.
            if (!ParseArray(ref p, out GuildMsgAll)) return false;
            return true;
        }
        #endregion
    }
}
