/*
 * Carries one 64-bit LoginID after whatever the base class packs, in both binary and
 * comma-separated text. The binary order is the optional 32-bit ID, then the base members, then
 * LoginID, and UnpackMembers reads them back in that same order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_DelCharacter:ProtocolBase
    {
        public long LoginID;
        public A2M_DelCharacter()
		{
			ID = ProtocolID.A2M_DelCharacter;
		}
		public static A2M_DelCharacter Load(byte[] UnpackData)
		{
			A2M_DelCharacter protocol = new A2M_DelCharacter();
			protocol.Unpack(UnpackData);
			return protocol;
		}
		public static A2M_DelCharacter Load(string p)
		{
			A2M_DelCharacter protocol = new A2M_DelCharacter();
			protocol.Parse(p);
			return protocol;
		}
		
		public override void DefaultPack(bool packID)
		{
            BinaryPacker Packer = new BinaryPacker ();
			if(packID){
            Packer.PackU32((uint)ID);
			}
			PackMembers(ref Packer);
			Data = Packer.GetBuffer();
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// LoginID follows the base members, so UnpackMembers must read it at the same
			// position.
			packer.Pack_int64(LoginID);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID){
			ID = (ProtocolID)Unpacker.GetU32();
			}
			UnpackMembers(ref Unpacker);
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			LoginID = Unpacker.Get_int64();
		}
		public override string DefaultToString ()
		{
			string res = base.DefaultToString();
			if(res!=string.Empty)
			{
				res = "{" + res + "},";
			}
			// Written in hexadecimal, so a LoginID of 255 appears as "ff,".
			res = res + LoginID.ToString("x") + ",";
			return res;
		}
		public override bool DefaultParse(ref string p)
		{
			if(p==string.Empty)
			{
				return true;//data parse end
			}
			if(p[0]=='{')
			{
				string p1 = p.Substring(1);
				if(base.DefaultParse(ref p1))
				{
					int subendindex = p1.IndexOf("},");
					if(subendindex>=0)
					{
						p = p1.Substring(subendindex+2);
					}
				}
			}
			// Returns false if LoginID cannot be parsed. An empty input has already returned true
			// above without touching LoginID.
			if(!ProtocolBase.ParseLong(ref p,ref LoginID))
			{
				return false;
			}
			return true;
		}
    }
}
