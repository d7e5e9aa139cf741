/*
 * A message with an ID and no payload of its own. Its binary buffer is the optional ID plus the
 * base members, and its text is the base text in braces or nothing at all.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_ReloadShop : ProtocolBase
    {
        public A2M_ReloadShop() 
        {
            ID = ProtocolID.A2M_ReloadShop;
        }
        /// <summary>
        /// The new modifier hides ProtocolBase.Load; the bytes reach the base members through the
        /// inherited Unpack.
        /// </summary>
        public static new A2M_ReloadShop Load(byte[] UnpackData)
        {
            A2M_ReloadShop data = new A2M_ReloadShop();
            data.Unpack(UnpackData);
            return data;
        }
        public static new A2M_ReloadShop Load(string p)
        {
            A2M_ReloadShop data = new A2M_ReloadShop();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            // Writing the ID is optional; DefaultUnpack must read it under the same condition for
            // the base members to line up.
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
            // Records the end position of the decoded data in UnpackedIndex.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            // Base text "x," prints as "{x,},"; empty base text prints as "".
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            // Succeeds on empty text. With a leading brace, p moves past the first "}," only when
            // the base parse succeeds; the result is true either way.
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
