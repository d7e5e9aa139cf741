/*
 * Defines a message with no fields beyond those of ProtocolBase. Its binary form is an optional
 * 32-bit ID followed by whatever the base members write. Its text form is the base part wrapped as
 * "{...},", or an empty string when the base part is empty. Load makes a fresh instance from bytes
 * or from text. The packing side and the unpacking side must agree on whether the ID is present.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2C_CheckContinueCode:ProtocolBase
    {
        public A2C_CheckContinueCode()
        {
            ID = ProtocolID.A2C_CheckContinueCode;
        }
        public static A2C_CheckContinueCode Load(byte[] UnpackData)
        {
            A2C_CheckContinueCode protocol = new A2C_CheckContinueCode();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static A2C_CheckContinueCode Load(string p)
        {
            A2C_CheckContinueCode protocol = new A2C_CheckContinueCode();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            // When packID is false the buffer starts directly with the members, so the reader must
            // call DefaultUnpack with unpackID false too, or the first four bytes will be read as
            // the ID.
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
            // Stores the unpacker's final Index in UnpackedIndex, which is the position in
            // UnpackData where reading stopped.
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
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;//data parse end
            }
            // A leading '{' marks the base section. For example, "{x}," gives p1 = "x},". If the
            // base leaves p1 as it is, "}," is found at index 1 and p becomes the empty rest of
            // the string.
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
