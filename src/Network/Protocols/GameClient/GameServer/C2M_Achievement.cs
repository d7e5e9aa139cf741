/*
 * Holds a message with no fields beyond ProtocolBase. It supplies the ID and passes every pack,
 * unpack, print and parse step to the base implementation.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_Achievement : ProtocolBase
    {
        public C2M_Achievement() 
        {
            ID = ProtocolID.C2M_Achievement;
        }
        /// <summary>
        /// Hides the base Load so the result is typed as C2M_Achievement; the inherited Unpack does
        /// the decoding.
        /// </summary>
        public static new C2M_Achievement Load(byte[] UnpackData)
        {
            C2M_Achievement data = new C2M_Achievement();
            data.Unpack(UnpackData);
            return data;
        }
        public static new C2M_Achievement Load(string p)
        {
            C2M_Achievement data = new C2M_Achievement();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            // When packID is set, the ID precedes the members as an unsigned 32-bit value;
            // GetBuffer then supplies the bytes stored in Data.
            if (packID)
                binaryPacker.PackU32((uint)ID);
            PackMembers(ref binaryPacker);
            Data = binaryPacker.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex marks how many bytes of UnpackData this message consumed.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            // Text output is empty unless the base produces text, which is then wrapped in braces
            // and followed by a comma.
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            // Always true for a non-null string. Only the leading brace section is examined, and p
            // advances past the first "}," when the base parse succeeds.
            if (p == string.Empty)
                return true;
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
            return true;
        }
    }
}
