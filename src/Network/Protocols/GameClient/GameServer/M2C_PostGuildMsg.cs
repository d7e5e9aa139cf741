/*
 * Holds a one-byte result code between two arrays, guild message records and guild member records,
 * and converts them to and from a binary buffer and a comma-separated text. Both forms use the
 * order GuildMsgAll, cResult, memberList after the base class's members, which differs from
 * M2C_DeleteGuildMsg where the result byte comes last. Load builds an instance, its ID preset by
 * the constructor, and fills it from bytes or text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_PostGuildMsg : ProtocolBase
    {
        public byte cResult;
        /// <summary>
        /// Both arrays start empty rather than null until unpacking or parsing assigns new ones.
        /// </summary>
        public M2C_DB_GUILDMSG_DATA[] GuildMsgAll = new M2C_DB_GUILDMSG_DATA[0];
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
 
        public M2C_PostGuildMsg()
        {
            ID = ProtocolID.M2C_PostGuildMsg;
        }

        #region Load
        public static M2C_PostGuildMsg Load(byte[] UnpackData)
        {
            M2C_PostGuildMsg protocol = new M2C_PostGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static M2C_PostGuildMsg Load(string p)
        {
            M2C_PostGuildMsg protocol = new M2C_PostGuildMsg();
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
            packer.PackArray((ProtocolBase[])GuildMsgAll);
            // The result byte sits between the two arrays, so a reader reaches it only after the
            // whole GuildMsgAll array.
            packer.Pack_byte(cResult);
            packer.PackArray((ProtocolBase[])memberList);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            // Reads the ID prefix only when unpackID is set, which must match the packID used to
            // build the buffer.
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
 
            UnpackMembers( ref Unpacker );

            // Stores the unpacker's position after memberList.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            GuildMsgAll = Unpacker.GetArray_ProtocolBase<M2C_DB_GUILDMSG_DATA>();
            cResult = Unpacker.Get_byte();
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            str += ArrayToString((ProtocolBase[])GuildMsgAll);
            str += ",";

            // With an empty base string and cResult 0, the text is the GuildMsgAll string, ",0,",
            // then the memberList string and a comma.
            str += cResult.ToString("x");
            str += ",";

            str += ArrayToString((ProtocolBase[])memberList);
            str += ",";
            
            return str;
        }

        public override bool DefaultParse(ref string p)
        {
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
            // The first failing field ends parsing with false; the array fields are out arguments
            // and are reassigned by ParseArray even then.
            if (!ParseArray(ref p, out GuildMsgAll)) return false;
            if (!ParseByte(ref p, ref cResult)) return false;
            if (!ParseArray(ref p, out memberList)) return false;
            return true;
        }
        #endregion
    }
}
