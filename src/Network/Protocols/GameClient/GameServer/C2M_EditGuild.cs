/*
 * Client message that carries one complete guild record. Binary packing optionally writes the
 * protocol ID, then the base members, then the nested guild data. Text output and parsing use the
 * same order, with the guild record wrapped in braces.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //编辑公会(无回应)
    /// <summary>
    /// 编辑公会(无回应)
    /// </summary>
    public class C2M_EditGuild : ProtocolBase
    {
        /// <summary>
        /// Starts as a new record rather than null, so packing or printing works on a fresh
        /// instance.
        /// </summary>
        public DB_GUILD_DATA Guild = new DB_GUILD_DATA();                  //更新过的公会资料

        public C2M_EditGuild()
        {
          ID = ProtocolID.C2M_EditGuild;
        }
        public static C2M_EditGuild Load(byte[] UnpackData)
        {
            C2M_EditGuild p = new C2M_EditGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static C2M_EditGuild Load(string p)
        {
            C2M_EditGuild pack = new C2M_EditGuild();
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
			// The nested record is packed with a false flag, and UnpackMembers uses the same false
			// flag when it reads the record back.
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
			// Assigns the instance returned by the unpacker, replacing the default object created
			// at construction.
			Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// Braces around the nested text let the parser find where the guild record ends before
			// the trailing comma.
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
			
			// Guild is an out argument, so the language requires ParseProtocol to assign it on
			// every path; the previous instance is replaced even when parsing fails.
			if (!ProtocolBase.ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
				return false;
            return true;
        }
    }
}//namespace
