/*
 * A message with no fields of its own: every form carries only the optional ID and the base-class
 * members. Packing, unpacking, text output and parsing each hand off to the base class. Its
 * encoded size therefore depends only on the ID flag and ProtocolBase. Load builds an instance
 * from either a buffer or a string.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 授权服务器向中央服务器上报是否被领用
    /// </summary>
    public class A2M_UpdataDrawUp : ProtocolBase
    {
        public A2M_UpdataDrawUp()
        {
            // This ID is the only value the class sets itself. DefaultPack writes it first when
            // packID is true.
            ID = ProtocolID.A2M_UpdataDrawUp;
        }

        public static A2M_UpdataDrawUp Load(byte[] UnpackData)
        {
            A2M_UpdataDrawUp pNewProtocol = new A2M_UpdataDrawUp();
            pNewProtocol.Unpack(UnpackData);
            return pNewProtocol;
        }
        public static A2M_UpdataDrawUp Load(string p)
        {
            A2M_UpdataDrawUp pNewProtocol = new A2M_UpdataDrawUp();
            pNewProtocol.Parse(p);
            return pNewProtocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker bp = new BinaryPacker();
            if (packID)
            {
                bp.PackU32((uint)ID);
            }
            // With no members of its own, the buffer holds the optional ID and whatever the base
            // writes.
            PackMembers(ref bp);
            Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // Nothing is added after the base members.
            base.PackMembers(ref packer);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex ends up just past the optional ID and the base members.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            // With an empty base string the result is empty rather than "{},". Otherwise it is the
            // base text in braces with a trailing comma.
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }
            if (p[0] == '{')
            {
                string param = p.Substring(1);
                if (base.DefaultParse(ref param))
                {
                    int p1 = param.IndexOf("},");
                    if (p1 >= 0)
                    {
                        p = param.Substring(p1 + 2);
                    }
                }
            }
            // The method returns true whether or not the base section parsed, since there are no
            // fields of its own left to read.
            return true;
        }
    }
}
