/*
 * Carries an MKID string and an IsBind flag in a binary form and a comma-separated text form. Load
 * builds an instance from a buffer or a string. In every form MKID comes before IsBind, even
 * though the fields are declared the other way round. DefaultPack and DefaultUnpack wrap
 * PackMembers and UnpackMembers, and DefaultToString and DefaultParse keep the same order after
 * the base section.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_MKCheck : ProtocolBase
    {
        /// <summary>
        /// IsBind is declared first but is written and read after MKID.
        /// </summary>
        public bool IsBind;
        public string MKID = string.Empty;

        public M2C_MKCheck()
            : base()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.M2C_MKCheck;
        }
        public static M2C_MKCheck Load(byte[] UnpackData)
        {
            M2C_MKCheck newProtocol = new M2C_MKCheck();
            newProtocol.Unpack(UnpackData);
            return newProtocol;
        }
        public static M2C_MKCheck Load(string p)
        {
            M2C_MKCheck newProtocol = new M2C_MKCheck();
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
            // MKID is packed before IsBind. UnpackMembers reads them in that order, so swapping
            // these lines in only one method breaks both fields.
            packer.Pack_string(MKID);
            packer.Pack_boolean(IsBind);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex holds the reader's position after IsBind.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            MKID = Unpacker.Get_string();
            IsBind = Unpacker.Get_boolean();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            result = result + MKID + ",";
            // The flag is written as "1," for true and "0," for false, not in hex like the numeric
            // fields elsewhere.
            result += IsBind ? "1," : "0,";

            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves MKID and IsBind unchanged.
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
            // MKID is parsed first. If it fails, the method returns false and IsBind is not read.
            if (!ParseString(ref p, ref this.MKID))
            {
                return false;
            }
            if (!ParseBool(ref p, ref this.IsBind))
            {
                return false;
            }
            return true;
        }
    }
}
