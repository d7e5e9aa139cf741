/*
 * Holds a one-byte result code, an array of guild message records and an array of guild member
 * records, with two result codes named by constants. On the wire and in text the order is
 * GuildMsgAll, memberList, then cResult, after the base class's members, so the result byte comes
 * only after both arrays. Load makes an instance, its ID preset by the constructor, and fills it
 * from a buffer or a string.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_DeleteGuildMsg : ProtocolBase
    {
        public  const Byte  DELETE_GUILDMESSAGE_SUCCESS              = 0;
        public  const Byte  DELETE_GUILDMESSAGE_FAILED               = 1;
        public  Byte  cResult;  
        /// <summary>
        /// Both arrays begin empty, not null, until unpacking or parsing replaces them.
        /// </summary>
        public M2C_DB_GUILDMSG_DATA[] GuildMsgAll = new M2C_DB_GUILDMSG_DATA[0];
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
        public M2C_DeleteGuildMsg()
        {
            ID = ProtocolID.M2C_DeleteGuildMsg;
        }

        #region Load
        public static M2C_DeleteGuildMsg Load(byte[] UnpackData)
        {
            M2C_DeleteGuildMsg protocol = new M2C_DeleteGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static M2C_DeleteGuildMsg Load(string p)
        {
            M2C_DeleteGuildMsg protocol = new M2C_DeleteGuildMsg();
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
            packer.PackArray((ProtocolBase[])memberList);
            // cResult is packed last here, unlike in declaration order, and UnpackMembers and both
            // text methods read or write it last as well.
            packer.Pack_byte(cResult);
            
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            // The ID prefix is read only when unpackID is set, which must agree with the packID
            // used when the buffer was built.
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            

            UnpackMembers( ref Unpacker );

            // Keeps the unpacker's position after cResult.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            GuildMsgAll = Unpacker.GetArray_ProtocolBase<M2C_DB_GUILDMSG_DATA>();
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
            cResult = Unpacker.Get_byte();
        }
        #endregion
        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            str += ArrayToString((ProtocolBase[])GuildMsgAll);
            str += ",";

            str += ArrayToString((ProtocolBase[])memberList);
            str += ",";

            // cResult 1 appears as "1," at the very end of the text, after both array strings.
            str += cResult.ToString("x");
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
            // GuildMsgAll and memberList are out arguments, so each is reassigned by ParseArray
            // whatever it returns; a failure stops parsing before the later fields.
            if (!ParseArray(ref p, out GuildMsgAll)) return false;
            if (!ParseArray(ref p, out memberList)) return false;
            if (!ParseByte(ref p, ref cResult)) return false;
            return true;
        }
        #endregion
    }
}
