/*
 * Carries a single 64-bit lMailID after the base members. The same value is written and read in
 * the binary form and printed and parsed as hex in the text form, always after the base section.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_GetMailItem : ProtocolBase
    {
        public long                                                 lMailID                             = 0;
        public C2M_GetMailItem() 
        {
            ID = ProtocolID.C2M_GetMailItem;
        }
        /// <summary>
        /// Hides the base Load so the result is typed as C2M_GetMailItem; the bytes are decoded by
        /// the inherited Unpack.
        /// </summary>
        public static new C2M_GetMailItem Load(byte[] UnpackData)
        {
            C2M_GetMailItem data = new C2M_GetMailItem();
            data.Unpack(UnpackData);
            return data;
        }
        public static new C2M_GetMailItem Load(string p)
        {
            C2M_GetMailItem data = new C2M_GetMailItem();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            // The optional 32-bit ID comes first, then the base members, then lMailID.
            if (packID)
                binaryPacker.PackU32((uint)ID);
            PackMembers(ref binaryPacker);
            Data = binaryPacker.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Written as 64 bits; UnpackMembers must read it with Get_int64 in the same position.
            packer.Pack_int64(lMailID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lMailID = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // Printed as lowercase hex: lMailID 300 becomes "12c,".
            pstr += lMailID.ToString("x") + ",";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // Skips a leading "{base}," section before the ID field; without a brace, parsing
            // starts directly at lMailID.
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int endSplit = str.IndexOf("},");
                    if (endSplit >= 0)
                    {
                        p = str.Substring(endSplit + 2);
                    }
                }
            }
            // Returns false when no long can be read, leaving lMailID as ParseLong left it.
            if (!ParseLong(ref p, ref lMailID))
				return false;
            return true;
        }
    }
}
