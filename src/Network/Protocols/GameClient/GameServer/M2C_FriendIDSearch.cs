/*
 * Defines the search result for a friend lookup: name, level, invite_id, login_time and a nested
 * DB_HERO_DATA leader. It has none of the login_id or EndPointID fields found in
 * A2M_FriendIDSearch. The five fields follow the base members in the same order in PackMembers,
 * UnpackMembers, DefaultToString and DefaultParse, so a change to one must be made in all four.
 * Load returns a new instance filled from bytes or from text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_FriendIDSearch : ProtocolBase
    {
		public string name = string.Empty;
		public byte level;
		public string invite_id = string.Empty;
		public long login_time;
		/// <summary>
		/// Initialised so that Leader.ToString() in DefaultToString has an object on a fresh
		/// instance. UnpackMembers and DefaultParse both assign a new value in its place.
		/// </summary>
		public DB_HERO_DATA Leader = new DB_HERO_DATA();
        public M2C_FriendIDSearch()
        {
            
            ID = ProtocolID.M2C_FriendIDSearch;
        }
        public static M2C_FriendIDSearch Load(byte[] UnpackData)
        {
            M2C_FriendIDSearch protocol = new M2C_FriendIDSearch();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_FriendIDSearch Load(string p)
        {
            M2C_FriendIDSearch protocol = new M2C_FriendIDSearch();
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
            packer.Pack_string(name);
            packer.Pack_byte(level);
            packer.Pack_string(invite_id);
            packer.Pack_int64(login_time);
            // The leader goes last, with the false flag. GetProtocolBase in UnpackMembers is
            // called with the same flag so both sides agree on its layout.
            packer.PackProtocolBase(Leader, false);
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
            name = Unpacker.Get_string();
            level = Unpacker.Get_byte();
            invite_id = Unpacker.Get_string();
            login_time = Unpacker.Get_int64();
            Leader=Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if(res!=string.Empty)
            {
                res = "{" + res + "},";
            }
                 res = res + name + ",";        
                 // Written in hex, so a level of 99 prints as "63,".
                 res = res + level.ToString("x") + ",";
                 res = res + invite_id + ",";
                 res = res + login_time.ToString("x") + ",";
          // The leader's text is enclosed in braces before the trailing comma, and since it comes
          // last it ends the string.
          res = res + "{" + Leader.ToString() + "},";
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
                 // Each field is read in print order. The first parse that fails returns false,
                 // and the later fields keep their earlier values.
                 if (!ProtocolBase.ParseString(ref p, ref name))
                 {
                     return false;
                 }
                 if (!ProtocolBase.ParseByte(ref p, ref level))
                 {
                     return false;
                 }
                 if (!ProtocolBase.ParseString(ref p, ref invite_id))
                 {
                     return false;
                 }
                 if (!ProtocolBase.ParseLong(ref p, ref login_time))
                 {
                     return false;
                 }
            // The out argument means Leader is always assigned here, which replaces the instance
            // created at construction.
            if (!ProtocolBase.ParseProtocol<DB_HERO_DATA>(ref p, out Leader))
            {
                return false;
            }
            return true;
        }
    }
}
