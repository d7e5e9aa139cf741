/*
 * Carries a friend-ID search keyed by pInviteId, preceded by login_id and EndPointID. The three
 * fields follow the base members in the same order in binary and in text: a long, an unsigned
 * long, then a string. Load creates an instance and fills it from bytes or from text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_FriendIDSearch : ProtocolBase
    {
		public long login_id;
		/// <summary>
		/// Unsigned 64-bit, so it uses Pack_uint64, Get_uint64 and ParseULong rather than the
		/// signed variants.
		/// </summary>
		public ulong EndPointID;
        public string pInviteId = string.Empty;
		
        public M2A_FriendIDSearch()
        {
            ID = ProtocolID.M2A_FriendIDSearch;
        }
        public static M2A_FriendIDSearch Load(byte[] UnpackData)
        {
            M2A_FriendIDSearch protocol = new M2A_FriendIDSearch();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_FriendIDSearch Load(string p)
        {
            M2A_FriendIDSearch protocol = new M2A_FriendIDSearch();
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
			// The order is login_id, EndPointID, then pInviteId, and UnpackMembers reads them in
			// exactly this order.
			packer.Pack_int64(login_id);
			packer.Pack_uint64(EndPointID);
            packer.Pack_string(pInviteId);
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
			EndPointID = Unpacker.Get_uint64();
            pInviteId = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if(res!=string.Empty)
            {
                res = "{" + res + "},";
            }
           // A login_id of 26 prints as "1a,". The next line formats EndPointID the same way, as
           // unsigned hex.
           res = res + login_id.ToString("x") + ",";
           res = res + EndPointID.ToString("x") + ",";
                 res = res + pInviteId + ",";	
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
           // Parsing stops at the first field that fails, so a bad EndPointID leaves pInviteId
           // untouched.
           if(!ProtocolBase.ParseLong(ref p,ref login_id))
           {
               return false;
           }
           if(!ProtocolBase.ParseULong(ref p,ref EndPointID))
           {
               return false;
           }
                 if (!ProtocolBase.ParseString(ref p, ref pInviteId))
                 {
                     return false;
                 }
            return true;
        }
    }
}
