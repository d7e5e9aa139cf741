/*
 * Defines a message whose content is entirely the ProtocolBase members. Its constructor sets the
 * ID, and each conversion method only calls the matching base method and adds the ID or the brace
 * wrapping.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_ReloadSetting : ProtocolBase
    {
        public A2M_ReloadSetting() 
        {
            ID = ProtocolID.A2M_ReloadSetting;
        }
        /// <summary>
        /// Returns a new A2M_ReloadSetting filled from the given bytes through the inherited
        /// Unpack.
        /// </summary>
        public static new A2M_ReloadSetting Load(byte[] UnpackData)
        {
            A2M_ReloadSetting data = new A2M_ReloadSetting();
            data.Unpack(UnpackData);
            return data;
        }
        public static new A2M_ReloadSetting Load(string p)
        {
            A2M_ReloadSetting data = new A2M_ReloadSetting();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            // The 32-bit ID is prefixed only on request, so a nested or headerless use can pack
            // the members alone.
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
            // After the base members are read, the unpacker's position is saved in UnpackedIndex.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            // The brace wrapping is applied only to non-empty base text, so a base with nothing to
            // print yields "".
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // Indexing p[0] is reached only for non-empty text. The base section is stripped when
            // present, and no member fields follow, so the method reports success.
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
