/*
 * Reply to a guild search, holding a found flag and a guild record. Packing writes the optional
 * protocol ID, the base members, then the flag and the nested record. The record is packed
 * whatever the flag says, so readers always consume it. Unpacking and text parsing follow the same
 * order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //搜寻公会回馈
    /// <summary>
    /// 搜寻公会回馈
    /// </summary>
    public class M2C_FindGuild : ProtocolBase
    {
        /// <summary>
        /// Whether the search matched; Guild is still packed and unpacked when this is false.
        /// </summary>
        public bool bIsFind;            //是否有搜寻到公会
        /// <summary>
        /// Starts as a new record, so a reply with no match can still be packed and printed.
        /// </summary>
        public DB_GUILD_DATA Guild = new DB_GUILD_DATA();                //搜寻的公会

        public M2C_FindGuild()
        {
          ID = ProtocolID.M2C_FindGuild;
        }
        public static M2C_FindGuild Load(byte[] UnpackData)
        {
            M2C_FindGuild p = new M2C_FindGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static M2C_FindGuild Load(string p)
        {
            M2C_FindGuild pack = new M2C_FindGuild();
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
			// The flag is written before the guild record, and UnpackMembers reads it first as
			// well.
			packer.Pack_boolean(bIsFind);
			packer.PackProtocolBase((ProtocolBase)Guild, false);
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
			bIsFind = Unpacker.Get_boolean();
			// Replaces the default record with the unpacked one, whether or not bIsFind is set.
			Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// The flag is printed as "1," for true and "0," for false rather than as a word.
			sz += bIsFind ? "1," : "0,";
			sz += "{" + Guild.ToString() + "},";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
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
			
			// ParseBool reads the flag first; if it fails, the method returns false before Guild
			// is assigned.
			if (!ProtocolBase.ParseBool(ref p, ref bIsFind))
				return false;
			if (!ProtocolBase.ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
				return false;
            return true;
        }
    }
}//namespace
