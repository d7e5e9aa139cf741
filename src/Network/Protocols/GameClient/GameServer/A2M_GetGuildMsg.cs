/*
 * Holds a login id, a guild id, a one-byte result code and a list of guild member records, with
 * result codes 0, 1 and 2 named by constants. The fields go in the order login_id, lGuildID,
 * cResult, memberList after the base class's members, both in the binary buffer and in the
 * comma-separated hex text, and each of the four serialization methods encodes that order. Load
 * creates an instance, whose constructor presets ID, and fills it from bytes or text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_GetGuildMsg : ProtocolBase
    {
        public  const Byte  GET_GUILDMESSAGE_SUCCESS      = 0;      //获取成功
        public  const Byte  GET_GUILDMESSAGE_FAILED       = 1;      //用户没有军团信息 提示
        public  const Byte  GET_GUILDMESSAGE_FAILED_NOCOMPETENCE = 2;      //用户没有军团权限 
        public Int64 login_id;
        public Int64  lGuildID;
        public Byte  cResult;
        /// <summary>
        /// Empty rather than null until unpacking or parsing replaces it with a new array.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
 
        public A2M_GetGuildMsg()
        {
            ID = ProtocolID.A2M_GetGuildMsg;
        }

        #region Load
        public static A2M_GetGuildMsg Load(byte[] UnpackData)
        {
            A2M_GetGuildMsg protocol = new A2M_GetGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static A2M_GetGuildMsg Load(string p)
        {
            A2M_GetGuildMsg protocol = new A2M_GetGuildMsg();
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
            packer.Pack_int64(lGuildID);
            // The result code takes a single byte on the wire, between the two 64-bit ids and the
            // member list.
            packer.Pack_byte(cResult);
            packer.PackArray((ProtocolBase[])memberList);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            
            UnpackMembers( ref Unpacker );

            // Saves the unpacker's position after memberList, so the end of this message within
            // the buffer is known.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
            cResult  = Unpacker.Get_byte();
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            str += login_id.ToString("x");
            str += ",";

            str += lGuildID.ToString("x");
            str += ",";

            // Hex formatting keeps small codes short: cResult 2 prints as "2" and lGuildID 4096 as
            // "1000".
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
                    // When the base class parses its braced part, reading continues just after the
                    // first "}," left in subString; if that parse fails, p is not moved.
                    int index = subString.IndexOf("},");
                    if (index >= 0) p = subString.Substring(index + 2);
                }
            }

            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseLong(ref p, ref lGuildID)) return false;
            if (!ParseByte(ref p, ref cResult)) return false;
            // Being an out argument, memberList is reassigned by ParseArray even when it returns
            // false.
            if(!ParseArray(ref p, out memberList)) return false;
            return true;
        }
        #endregion
    }
}
