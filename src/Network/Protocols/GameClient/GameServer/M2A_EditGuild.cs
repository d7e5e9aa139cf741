/*
 * Request that carries a guild record followed by an account ID. Packing writes the optional
 * protocol ID, the base members, then Guild and login_id. Unpacking, text output and parsing keep
 * that same order, which puts the guild record first, unlike M2A_CreateGuild.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //要求编辑公会
    /// <summary>
    /// 要求编辑公会
    /// </summary>
    public class M2A_EditGuild : ProtocolBase
    {
        /// <summary>
        /// Starts as a new record rather than null, so packing or printing works on a fresh
        /// instance.
        /// </summary>
        public DB_GUILD_DATA Guild = new DB_GUILD_DATA();                //公会资料
        public long login_id;            //账号ID

        public M2A_EditGuild()
        {
          ID = ProtocolID.M2A_EditGuild;
        }
        public static M2A_EditGuild Load(byte[] UnpackData)
        {
            M2A_EditGuild p = new M2A_EditGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static M2A_EditGuild Load(string p)
        {
            M2A_EditGuild pack = new M2A_EditGuild();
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
			// The guild record comes before login_id here, so the reader must take the nested
			// record first and the eight-byte ID after it.
			packer.PackProtocolBase((ProtocolBase)Guild, false);
			packer.Pack_int64(login_id);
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
			// Reads in the same order as PackMembers: the nested guild record, then the 64-bit
			// account ID.
			Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
			login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// Output is "{guild text}," followed by login_id in hex, for example "ff," for 255.
			sz += "{" + Guild.ToString() + "},";
			sz += login_id.ToString("x") + ",";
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
			
			// Guild is an out argument and is replaced even on failure; login_id is parsed only
			// after the guild record succeeds.
			if (!ProtocolBase.ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
				return false;
			if (!ProtocolBase.ParseLong(ref p, ref login_id))
				return false;
            return true;
        }
    }
}//namespace
