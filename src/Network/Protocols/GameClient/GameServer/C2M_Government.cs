/*
 * Defines a message with no payload of its own. Its binary form is the optional 32-bit ID plus the
 * base members, and its text form is just the braced base part. Only its ProtocolID sets it apart
 * from A2C_CheckContinueCode, whose code is the same.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_Government:ProtocolBase
    {
        public C2M_Government()
        {
            // DefaultPack writes this ID. DefaultUnpack overwrites it from the data when unpackID
            // is true.
            ID = ProtocolID.C2M_Government;
        }
        public static C2M_Government Load(byte[] UnpackData)
        {
            C2M_Government protocol = new C2M_Government();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_Government Load(string p)
        {
            C2M_Government protocol = new C2M_Government();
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
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if (res!=string.Empty)
            {
                res = "{" + res + "},";
            }
            // With an empty base part the result is an empty string, not "{},".
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;//data parse end
            }
            // Without a leading '{' nothing is consumed, p is left as given, and the method still
            // returns true.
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
            return true;
        }
    }
}
