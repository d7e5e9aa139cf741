/*
 * Request that carries an account ID together with a full guild record and the leader's member
 * record. Packing writes the optional protocol ID, the base members, then login_id, Guild and
 * Member in that order. Unpacking, text output and parsing all follow the same sequence, with each
 * nested record wrapped in braces in the text form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //要求建立公会
    /// <summary>
    /// 要求建立公会
    /// </summary>
    public class M2A_CreateGuild : ProtocolBase
    {
        /// <summary>
        /// Account identifier written first after the base members; in M2A_EditGuild it comes after
        /// the guild record instead.
        /// </summary>
        public long login_id;            //账号ID
		/// <summary>
		/// Both nested records start as new objects, so packing or printing works before any
		/// unpack.
		/// </summary>
		public DB_GUILD_DATA Guild = new DB_GUILD_DATA();                //建立公会资料
		public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();              //会长资料

        public M2A_CreateGuild()
        {
          ID = ProtocolID.M2A_CreateGuild;
        }
        public static M2A_CreateGuild Load(byte[] UnpackData)
        {
            M2A_CreateGuild p = new M2A_CreateGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static M2A_CreateGuild Load(string p)
        {
            M2A_CreateGuild pack = new M2A_CreateGuild();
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
			// The order login_id, Guild, Member is the wire layout; reordering any of these three
			// lines without matching UnpackMembers would misread every field after the change.
			packer.Pack_int64(login_id);
			packer.PackProtocolBase((ProtocolBase)Guild, false);
			packer.PackProtocolBase((ProtocolBase)Member, false);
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
			login_id = Unpacker.Get_int64();
			// Each nested record is read with the same false flag that PackMembers used, and
			// replaces the default instance.
			Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
			Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// A login_id of 255 gives "ff," followed by "{guild text}," and "{member text},".
			sz += login_id.ToString("x") + ",";
			sz += "{" + Guild.ToString() + "},";
			sz += "{" + Member.ToString() + "},";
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
			
			// Fields are parsed in the order written; a failure on Guild returns before Member is
			// touched.
			if (!ProtocolBase.ParseLong(ref p, ref login_id))
				return false;
			if (!ProtocolBase.ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
				return false;
			// Member is an out argument, so it is reassigned even if this parse fails.
			if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out Member))
				return false;
            return true;
        }
    }
}//namespace
