/*
 * Holds two 64-bit ids and converts them to and from a binary buffer and a comma-separated text of
 * lowercase hex numbers. In both forms the order is the base class's members, then lUniqID, then
 * lGuildID, with the binary form optionally led by a 32-bit message ID. Load makes a fresh
 * instance, its ID preset by the constructor, and fills it from bytes or text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_DeleteGuildMsg : ProtocolBase
    {
        /// <summary>
        /// Only field order reaches the binary form, not names, so this spelling differing from
        /// lUniqeID in the neighbouring classes has no effect on the bytes.
        /// </summary>
        public  Int64  lUniqID;
        public  Int64  lGuildID;

        public C2M_DeleteGuildMsg()
        {
            ID = ProtocolID.C2M_DeleteGuildMsg;
        }

        #region Load
        public static C2M_DeleteGuildMsg Load(byte[] UnpackData)
        {
            C2M_DeleteGuildMsg protocol = new C2M_DeleteGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static C2M_DeleteGuildMsg Load(string p)
        {
            C2M_DeleteGuildMsg protocol = new C2M_DeleteGuildMsg();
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
            packer.Pack_int64(lUniqID);
            packer.Pack_int64(lGuildID);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            // Reads the ID prefix only when unpackID is set, which has to match how DefaultPack
            // was called with packID.
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers( ref Unpacker );

            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lUniqID = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            // With an empty base string, lUniqID 26 and lGuildID 3 produce "1a,3,"; a non-empty
            // base string yields "{...},1a,3,".
            if (str != string.Empty) str = "{" + str + "},";

            str += lUniqID.ToString("x");
            str += ",";

            str += lGuildID.ToString("x");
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

            // The fields are parsed in the order DefaultToString wrote them, and the first failure
            // returns false without trying the rest.
            if (!ParseLong(ref p, ref lUniqID)) return false;
            if (!ParseLong(ref p, ref lGuildID)) return false;
            return true;
        }
        #endregion
    }
}
