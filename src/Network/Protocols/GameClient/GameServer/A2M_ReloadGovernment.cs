/*
 * Represents a message that carries nothing beyond ProtocolBase. The class only fixes its ID and
 * routes each binary or text conversion to the base members.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_ReloadGovernment : ProtocolBase
    {
        public A2M_ReloadGovernment() 
        {
            ID = ProtocolID.A2M_ReloadGovernment;
        }
        /// <summary>
        /// Static hiding of the base Load: the byte array is decoded by the inherited Unpack, and
        /// the typed instance is returned.
        /// </summary>
        public static new A2M_ReloadGovernment Load(byte[] UnpackData)
        {
            A2M_ReloadGovernment data = new A2M_ReloadGovernment();
            data.Unpack(UnpackData);
            return data;
        }
        public static new A2M_ReloadGovernment Load(string p)
        {
            A2M_ReloadGovernment data = new A2M_ReloadGovernment();
            data.Parse(p);
            return data;
        }
        /// <summary>
        /// The binary form is the optional 32-bit ID followed by the base members; Data receives
        /// the finished buffer.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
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
            // Stored so that the position just past this message in UnpackData is known once
            // decoding ends.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            // For example, a base text of "a," becomes "{a,},", while an empty base text stays
            // empty.
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            // Never returns false. A failed base parse inside the braces is ignored, and in that
            // case p is left still starting with the brace.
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
