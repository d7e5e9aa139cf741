/*
 * Holds three 64-bit identifiers and a list of guild member records, and converts them to and from
 * a binary buffer and a comma-separated text with numbers in lowercase hex. Both forms carry
 * login_id, lGuilID, lUniqeID and memberList in that order after the base class's members, so the
 * pack, unpack, print and parse methods must change together. Load builds a fresh instance, whose
 * constructor presets ID, and fills it from either form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_DeleteGuildMsg : ProtocolBase
    {
        public Int64  login_id;
        public Int64 lGuilID;
        public Int64 lUniqeID;
        /// <summary>
        /// Starts as an empty array rather than null, so an instance that was never unpacked or
        /// parsed still has a list to pack.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];
 
        public A2M_DeleteGuildMsg()
        {
            ID = ProtocolID.A2M_DeleteGuildMsg;
        }

        #region Load
        public static A2M_DeleteGuildMsg Load(byte[] UnpackData)
        {
            A2M_DeleteGuildMsg protocol = new A2M_DeleteGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static A2M_DeleteGuildMsg Load(string p)
        {
            A2M_DeleteGuildMsg protocol = new A2M_DeleteGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        #endregion

        #region Pack
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The 32-bit ID prefix is written only when packID is true; a buffer packed without it
            // has to be read with unpackID false, or every field after it would be read from the
            // wrong position.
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
            packer.PackArray((ProtocolBase[])memberList);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            
            UnpackMembers( ref Unpacker );

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            lGuilID  = Unpacker.Get_int64();
            lUniqeID = Unpacker.Get_int64();
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            // With an empty base string and login_id 255, lGuilID 16, lUniqeID 1, the text begins
            // "ff,10,1," and ends with the member list and a comma.
            if (str != string.Empty) str = "{" + str + "},";

            str += login_id.ToString("x");
            str += ",";

            str += lGuilID.ToString("x");
            str += ",";

            str += lUniqeID.ToString("x");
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

            // Fields are parsed in the order DefaultToString wrote them, and the first failure
            // returns false without trying the fields after it.
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseLong(ref p, ref lGuilID)) return false;
            if (!ParseLong(ref p, ref lUniqeID)) return false;
            if(!ParseArray(ref p, out memberList)) return false;
            return true;
        }
        #endregion
    }
}
