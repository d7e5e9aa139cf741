/*
 * Sends one 64-bit value, lgovernment, after the base members. The binary layout is the optional
 * 32-bit ID, then the base members, then lgovernment as an int64. The text layout is the braced
 * base part, if there is one, then lgovernment in hex with a trailing comma, and DefaultParse
 * reads the text back in that order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_UpdateGovernment:ProtocolBase
    {
        public long lgovernment;
        public C2M_UpdateGovernment()
        {
            ID = ProtocolID.C2M_UpdateGovernment;
        }
        public static C2M_UpdateGovernment Load(byte[] UnpackData)
        {
            C2M_UpdateGovernment protocol = new C2M_UpdateGovernment();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_UpdateGovernment Load(string p)
        {
            C2M_UpdateGovernment protocol = new C2M_UpdateGovernment();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((uint)ID);
            }
            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Written as an int64 after the base members and read back with Get_int64 at the same
            // point.
            packer.Pack_int64(lgovernment);
        }
       
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lgovernment = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if (res!=string.Empty)
            {
                res = "{" + res + "},";
            }
            // ToString("x") on a negative long gives its two's-complement digits, so -1 prints as
            // "ffffffffffffffff,".
            res = res + lgovernment.ToString("x") + ",";
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;//data parse end
            }
            if (p[0]=='{')
            {
                string p1 = p.Substring(1);
                if (base.DefaultParse(ref p1))
                {
                    int subendindex = p1.IndexOf("},");
                    if (subendindex >= 0)
                    {
                        p = p1.Substring(subendindex + 2);
                    }
                }
            }
             // Once any base part has been skipped, the result depends only on ParseLong.
             if(!ProtocolBase.ParseLong(ref p,ref lgovernment))
             {
                 return false;
             }
            return true;
        }
    }
}
