/*
 * Reply that lists the members who have applied to a guild, as an array of member records. Packing
 * writes the optional protocol ID, the base members, then the array. Unpacking and text parsing
 * read them back in the same order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //取得的申请名单回馈
    /// <summary>
    /// 取得的申请名单回馈
    /// </summary>
    public class M2C_GetApply : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a reply with no applicants can still be
        /// packed and printed.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] Applys = new DB_GUILDMEMBER_DATA[0];              //公会申请名单

        public M2C_GetApply()
        {
          ID = ProtocolID.M2C_GetApply;
        }
        public static M2C_GetApply Load(byte[] UnpackData)
        {
            M2C_GetApply p = new M2C_GetApply();
            p.Unpack(UnpackData);
            return p;
        }
        public static M2C_GetApply Load(string p)
        {
            M2C_GetApply pack = new M2C_GetApply();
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
			// Cast to ProtocolBase[] for the shared array packer; UnpackMembers names the element
			// type when reading it back.
			packer.PackArray((ProtocolBase[])Applys);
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
			// The unpacker builds a new array of member records, replacing the previous one.
			Applys = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// The array text is followed by one comma, matching the separator after every other
			// field.
			sz += ProtocolBase.ArrayToString((ProtocolBase[])Applys) + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true and keeps the current Applys array.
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
			
			// Applys is an out argument, so it is reassigned even when the parse fails.
			if (!ProtocolBase.ParseArray<DB_GUILDMEMBER_DATA>(ref p, out Applys))
				return false;
            return true;
        }
    }
}//namespace
