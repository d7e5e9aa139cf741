/*
 * Holds a single 64-bit post id and converts it to and from a binary buffer and a short hex text.
 * The binary form is an optional 32-bit message ID, the base class's members, then lPostID; the
 * text is the base part in braces when present, then lPostID in hex with a trailing comma. Load
 * makes an instance, with ID preset by the constructor, and fills it from either form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_GetPostGuildMsg : ProtocolBase
    {
        public Int64  lPostID;  
        public C2M_GetPostGuildMsg()
        {
            ID = ProtocolID.C2M_GetPostGuildMsg;
        }

        #region Load
        public static C2M_GetPostGuildMsg Load(byte[] UnpackData)
        {
            C2M_GetPostGuildMsg protocol = new C2M_GetPostGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        
        public static C2M_GetPostGuildMsg Load(string p)
        {
            C2M_GetPostGuildMsg protocol = new C2M_GetPostGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        #endregion

        #region Pack
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // packID decides whether the buffer starts with the ID; the unpacking side has to pass
            // the same choice as unpackID.
            if (packID) packer.PackU32((UInt32)ID);

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(lPostID);
        }
        #endregion

        #region Unpack
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();

            UnpackMembers( ref Unpacker );

            // Saves where reading stopped, just after lPostID.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lPostID = Unpacker.Get_int64();
        }
        #endregion

        #region Default Serialization

        public override string DefaultToString()
        {
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            // lPostID 300 prints as "12c,", and -1 as sixteen f digits, because hex formatting of
            // a negative Int64 shows its two's-complement bits.
            str += lPostID.ToString("x");
            str += ",";
            
            return str;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input counts as success and leaves lPostID unchanged.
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
            if (!ParseLong(ref p, ref lPostID)) return false;
            return true;
        }
        #endregion
    }
}
