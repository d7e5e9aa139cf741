/*
 * A message with no fields of its own. Packing, unpacking, printing and parsing all defer to
 * ProtocolBase, so the payload is only what the base writes, preceded by the ID when that is
 * requested.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_ReloadActivity : ProtocolBase
    {
        public A2M_ReloadActivity() 
        {
            ID = ProtocolID.A2M_ReloadActivity;
        }
        /// <summary>
        /// Hides the base Load so the caller receives an A2M_ReloadActivity; decoding goes through
        /// the inherited Unpack.
        /// </summary>
        public static new A2M_ReloadActivity Load(byte[] UnpackData)
        {
            A2M_ReloadActivity data = new A2M_ReloadActivity();
            data.Unpack(UnpackData);
            return data;
        }
        public static new A2M_ReloadActivity Load(string p)
        {
            A2M_ReloadActivity data = new A2M_ReloadActivity();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            // The ID goes out as an unsigned 32-bit value only when packID is true; unpacking must
            // be given the same flag so the reader starts at the right position.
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
            // Keeps the reader position after the base members, which is where this message's data
            // ends.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            // If the base contributes no text, the result is the empty string; otherwise the base
            // text is wrapped as "{...},".
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input succeeds at once. Otherwise only the optional leading "{...}," base
            // section is consumed, and true is returned whatever the base parse reported.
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
