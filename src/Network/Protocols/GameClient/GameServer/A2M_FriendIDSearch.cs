/*
 * Carries the result of a friend lookup together with the requester's login_id: the name, level,
 * invite code, login time and a nested DB_HERO_DATA for the leader. Pack and unpack write and read
 * these six fields after the base members in one fixed order. The text form emits them in the same
 * order, with numbers in hex and the leader wrapped in braces, and DefaultParse consumes them
 * field by field. Load returns a new instance filled from either form.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_FriendIDSearch : ProtocolBase
    {
		public long login_id;
		public string name = string.Empty;
		public byte level;
		public string invite_id = string.Empty;
		public long login_time;
		/// <summary>
		/// Initialised so that DefaultToString has an object to call Leader.ToString() on for a
		/// fresh instance. UnpackMembers and DefaultParse both assign a new value in its place.
		/// </summary>
		public DB_HERO_DATA Leader = new DB_HERO_DATA();
        public A2M_FriendIDSearch()
        {
            
            ID = ProtocolID.A2M_FriendIDSearch;
        }
        public static A2M_FriendIDSearch Load(byte[] UnpackData)
        {
            A2M_FriendIDSearch protocol = new A2M_FriendIDSearch();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static A2M_FriendIDSearch Load(string p)
        {
            A2M_FriendIDSearch protocol = new A2M_FriendIDSearch();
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
			packer.Pack_int64(login_id);
            packer.Pack_string(name);
            packer.Pack_byte(level);
            packer.Pack_string(invite_id);
            packer.Pack_int64(login_time);
            // Passes false here, and UnpackMembers passes false to GetProtocolBase as well. Both
            // sides must use the same flag so the nested record lines up.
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
			login_id = Unpacker.Get_int64();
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
			 res = res + login_id.ToString("x") + ",";
                 res = res + name + ",";        
                 // Numbers are written in hex, so a level of 12 prints as "c,".
                 res = res + level.ToString("x") + ",";
                 res = res + invite_id + ",";
                 res = res + login_time.ToString("x") + ",";
          // Leader comes last, so its braced text ends the string, and DefaultParse reads it last
          // too.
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
			// Fields are read in the order DefaultToString writes them. The first one that fails
			// returns false and leaves the later fields at their previous values.
			if(!ProtocolBase.ParseLong(ref p,ref login_id))
			{
				return false;
			}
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
            // Leader is an out argument, so this call always assigns it and replaces the instance
            // set at construction.
            if (!ProtocolBase.ParseProtocol<DB_HERO_DATA>(ref p, out Leader))
            {
                return false;
            }
            return true;
        }
    }
}
