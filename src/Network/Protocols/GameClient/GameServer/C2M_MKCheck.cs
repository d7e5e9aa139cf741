/*
 * Carries one string, MKID, in a binary form and a comma-separated text form. Load builds an
 * instance from a buffer or a string. DefaultPack writes the optional ID, the base members and
 * then MKID. DefaultUnpack reads back in the same order and records where it stopped.
 * DefaultToString and DefaultParse do the same in text, with the base section in braces.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_MKCheck : ProtocolBase
    {
        public string MKID = string.Empty;

        public C2M_MKCheck()
            : base()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.C2M_MKCheck;
        }
        public static C2M_MKCheck Load(byte[] UnpackData)
        {
            C2M_MKCheck newProtocol = new C2M_MKCheck();
            newProtocol.Unpack(UnpackData);
            return newProtocol;
        }
        public static C2M_MKCheck Load(string p)
        {
            C2M_MKCheck newProtocol = new C2M_MKCheck();
            newProtocol.Parse(p);
            return newProtocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker bp = new BinaryPacker();
            if (packID)
            {
                bp.PackU32((uint)ID);
            }
            PackMembers(ref bp);
            this.Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // MKID is the last item in the buffer.
            packer.Pack_string(MKID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex holds the reader's position after MKID.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            MKID = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // MKID is appended as stored, then a comma.
            result = result + MKID + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves MKID unchanged.
                return true;
            }
            // p moves past the base section only when the base parse succeeds and "}," is present.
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
            if (!ParseString(ref p, ref this.MKID))
            {
                return false;
            }
            return true;
        }
    }
}
