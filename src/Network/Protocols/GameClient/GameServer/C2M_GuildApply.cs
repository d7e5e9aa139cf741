/*
 * Client request to apply to a guild, carrying the target guild's 64-bit ID. Packing optionally
 * writes the protocol ID, then the base members, then the ID. Unpacking and text parsing read them
 * back in the same order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //公会申请(无回应)
    /// <summary>
    /// 公会申请(无回应)
    /// </summary>
    public class C2M_GuildApply : ProtocolBase
    {
        /// <summary>
        /// Target guild identifier, packed as a signed 64-bit value.
        /// </summary>
        public long lGuildID;            //欲申请加入的公会唯一ID

        public C2M_GuildApply()
        {
          ID = ProtocolID.C2M_GuildApply;
        }
        public static C2M_GuildApply Load(byte[] UnpackData)
        {
            C2M_GuildApply p = new C2M_GuildApply();
            p.Unpack(UnpackData);
            return p;
        }
        public static C2M_GuildApply Load(string p)
        {
            C2M_GuildApply pack = new C2M_GuildApply();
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
			// Written after the base members; UnpackMembers must read it at the same point.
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
			
			// Written in lowercase hex, so an ID of 255 appears as "ff," and -1 as
			// "ffffffffffffffff,".
			sz += lGuildID.ToString("x") + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true and leaves lGuildID unchanged.
            if (p == string.Empty)
                return true;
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
			
			// Parsed from the text left after any braced base block, and fails when no long can be
			// read.
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
				return false;
            return true;
        }
    }
}//namespace
