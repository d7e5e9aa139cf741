/*
 * Holds a login id, a one-byte result code, three more 64-bit ids and a list of guild member
 * records, and converts them to and from a binary buffer and a comma-separated hex text. Both
 * forms follow declaration order: login_id, cResult, lPostID, lUniqeID, lGuildID, memberList,
 * after whatever the base class writes. Three result codes are named by constants. Load makes a
 * new instance with ID preset by the constructor and fills it from either form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_PostGuildMsg : ProtocolBase
    {
        public  const Byte  POST_GUILDMESSAGE_SUCCESS              = 0;
        public  const Byte  POST_GUILDMESSAGE_FAILED               = 1;
        public  const Byte  POST_GUILDMESSAGE_FAILED_GUILDEMPTY    = 2;
        public Int64 login_id;  
        /// <summary>
        /// Second on the wire, so this single byte sits directly between login_id and lPostID in
        /// the buffer.
        /// </summary>
        public Byte  cResult;
        public Int64 lPostID; 
        public Int64 lUniqeID;//临时ID
        public Int64 lGuildID;      //GUILDID
        /// <summary>
        /// An empty array until unpacking or parsing assigns one, never null on a fresh instance.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
 
        public A2M_PostGuildMsg()
        {
            ID = ProtocolID.A2M_PostGuildMsg;
        }

        #region Load
        public static A2M_PostGuildMsg Load(byte[] UnpackData)
        {
            A2M_PostGuildMsg protocol = new A2M_PostGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static A2M_PostGuildMsg Load(string p)
        {
            A2M_PostGuildMsg protocol = new A2M_PostGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        #endregion

        #region Pack
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID prefix comes before the base members; leaving it out shifts every
            // later field by its width, so the reader's unpackID must match packID.
            if (packID) packer.PackU32((UInt32)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_byte(cResult);
            packer.Pack_int64(lPostID);
            packer.Pack_int64(lUniqeID);
            packer.Pack_int64(lGuildID);
            packer.PackArray((ProtocolBase[])memberList);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            

            UnpackMembers( ref Unpacker );

            // Keeps the position the unpacker reached after reading memberList.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            cResult  = Unpacker.Get_byte();
            lPostID = Unpacker.Get_int64();
            lUniqeID = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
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

            // Example with an empty base string: login_id 1, cResult 0, lPostID 10, lUniqeID 11,
            // lGuildID 12 gives "1,0,a,b,c," followed by the member list and a comma.
            str += cResult.ToString("x");
            str += ",";

            str += lPostID.ToString("x");
            str += ",";

            str += lUniqeID.ToString("x");
            str += ",";

            str += lGuildID.ToString("x");
            str += ",";

            str += ArrayToString((ProtocolBase[])memberList);
            str += ",";
            
            return str;
        }

        public override bool DefaultParse(ref string p)
        {
            // An empty string parses successfully and changes no field.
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
            if (!ParseByte(ref p, ref cResult)) return false;
            if (!ParseLong(ref p, ref lPostID)) return false;
            if (!ParseLong(ref p, ref lUniqeID)) return false;
            if (!ParseLong(ref p, ref lGuildID)) return false;
            // Each step returns false on the first field that fails, without trying the rest;
            // memberList, passed as out, is reassigned by the call whatever it returns.
            if(!ParseArray(ref p, out memberList)) return false;
            return true;
        }
        #endregion
    }
}
