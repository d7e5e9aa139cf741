/*
 * Client request for the list of applications to one guild, identified by a 64-bit ID. Packing
 * optionally writes the protocol ID, then the base members, then the guild ID. Unpacking and
 * parsing read them back in the same order, and the text form prints the ID in hex.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //取得申请名单
    /// <summary>
    /// 取得申请名单
    /// </summary>
    public class C2M_GetApply : ProtocolBase
    {
        /// <summary>
        /// 64-bit guild identifier, packed with Pack_int64 and read back with Get_int64.
        /// </summary>
        public long lGuildID;            //公会唯一ID

        public C2M_GetApply()
        {
          ID = ProtocolID.C2M_GetApply;
        }
        public static C2M_GetApply Load(byte[] UnpackData)
        {
            C2M_GetApply p = new C2M_GetApply();
            p.Unpack(UnpackData);
            return p;
        }
        public static C2M_GetApply Load(string p)
        {
            C2M_GetApply pack = new C2M_GetApply();
            pack.Parse(p);
            return pack;
        }
       
		public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
			// Only field after the base members, so the payload is eight bytes longer than the
			// base alone.
			packer.Pack_int64(lGuildID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
			lGuildID = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// Written in lowercase hex, so a guild ID of 4096 appears as "1000,".
			sz += lGuildID.ToString("x") + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true at once and leaves lGuildID unchanged.
            if (p == string.Empty)
                return true;
            // A braced prefix is handed to base parsing, and p moves past the next "}," only when
            // that parse succeeds.
            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    int Index = s.IndexOf("},");
                    if (Index >= 0)
                        p = s.Substring(Index + 2);
                }
            }
			
			// Returns false when the remaining text does not yield a long, and lGuildID then keeps
			// its earlier value.
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
				return false;
            return true;
        }
    }
}//namespace
