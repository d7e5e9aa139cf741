/*
 * Returns a list of M2C_DB_GOVERNMENT_DATA records after the base members. PackArray and
 * GetArray_ProtocolBase write and read the whole list in one call. ArrayToString renders the list
 * as text, and ParseArray rebuilds it from text. Load builds a new instance from bytes or from
 * text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_Government:ProtocolBase
    {
        /// <summary>
        /// Starts as a zero-length array, so a fresh instance holds an empty list rather than null.
        /// </summary>
        public M2C_DB_GOVERNMENT_DATA[] governmentlist = new M2C_DB_GOVERNMENT_DATA[0];
        public M2C_Government()
        {
            ID = ProtocolID.M2C_Government;
        }
        public static M2C_Government Load(byte[] UnpackData)
        {
            M2C_Government protocol = new M2C_Government();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_Government Load(string p)
        {
            M2C_Government protocol = new M2C_Government();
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
               // The array is the only member after the base part. UnpackMembers reads it back
               // with GetArray_ProtocolBase at the same position.
               packer.PackArray(governmentlist);           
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
               // Replaces the governmentlist reference with whatever GetArray_ProtocolBase
               // returns.
               governmentlist = Unpacker.GetArray_ProtocolBase<M2C_DB_GOVERNMENT_DATA>();           

        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if (res!=string.Empty)
            {
                res = "{" + res + "},";
            }
             // ArrayToString produces the text for the whole list, and a single comma follows it.
             res = res + ProtocolBase.ArrayToString(governmentlist) + ",";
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
             // governmentlist is an out argument, so this call always reassigns it.
             if (!ProtocolBase.ParseArray<M2C_DB_GOVERNMENT_DATA>(ref p, out governmentlist))
             {
                 return false;
             }

            return true;
        }
    }
}
