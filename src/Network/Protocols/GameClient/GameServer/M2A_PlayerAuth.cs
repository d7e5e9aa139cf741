/*
 * Carries a player authentication request holding a login ID, an account name, an endpoint ID and
 * an embedded C2A_NotifyToken message. PackMembers writes, and UnpackMembers reads, in the order
 * login_id, account, EndPointID, then the token, which differs from the order the fields are
 * declared. The text form written by DefaultToString and read by DefaultParse follows that same
 * order. The Load overloads construct an instance and fill it from bytes or from text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: M2A_PlayerAuth
	//////////////////////////////////////////////////////////////////////////
	//登录验证
	public class M2A_PlayerAuth : ProtocolBase
	{
		public System.Int64 login_id;
		public System.UInt64 EndPointID;
		public System.String account = string.Empty;
		/// <summary>
		/// Starts as a new token, but UnpackMembers and DefaultParse each assign a different
		/// instance. Any reference held to the earlier token is therefore not updated by decoding.
		/// </summary>
		public C2A_NotifyToken notify_token = new C2A_NotifyToken();
		
		public M2A_PlayerAuth()
		{
			ID = ProtocolID.M2A_PlayerAuth;
		}
		
		public static M2A_PlayerAuth Load(byte[] UnpackData)
		{
			M2A_PlayerAuth proto = new M2A_PlayerAuth();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static M2A_PlayerAuth Load(string p)
		{
			M2A_PlayerAuth proto = new M2A_PlayerAuth();
			proto.Parse(p);
			return proto;
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();
			if (packID == true)
			{
				Packer.PackU32((System.UInt32)ID);
			}
			PackMembers(ref Packer);
			Data = Packer.GetBuffer();
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_string(account);
			packer.Pack_uint64(EndPointID);
			// Passes false, and UnpackMembers passes the same false to GetProtocolBase. The two
			// must match for the token's bytes to be read back as they were written.
			packer.PackProtocolBase(notify_token, false);
		}
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
			if (unpackID == true)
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
			account = Unpacker.Get_string();
			EndPointID = Unpacker.Get_uint64();
			notify_token = Unpacker.GetProtocolBase<C2A_NotifyToken>(false);
		}
		
		public override string DefaultToString()
		{
			string msg_str = base.DefaultToString();
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			msg_str += login_id.ToString("x") + ",";
			msg_str += account + ",";
			msg_str += EndPointID.ToString("x") + ",";
			// The token's text is wrapped in braces with a trailing comma. This is the nested form
			// that ParseProtocol receives at the end of DefaultParse.
			msg_str += "{" + notify_token.ToString() + "},";
			
			return msg_str;
		}
		
		//-------------------------------------------------------------------------------------
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty) return true;
			
			if (p[0] == '{')
			{
				string sub_str = p.Substring(1);
				if (base.DefaultParse(ref sub_str) == true)
				{
					int sub_last = sub_str.IndexOf("},");
					if (sub_last >= 0) p = sub_str.Substring(sub_last + 2);
				}
			}
			
			
			#region Parse member 'login_id' with type 'System.Int64'
			if (ParseLong(ref p, ref login_id) == false) return false;
			#endregion
			
			#region Parse member 'account' with type 'System.String'
			if (ParseString(ref p, ref account) == false) return false;
			#endregion
			
			#region Parse member 'EndPointID' with type 'System.UInt64'
			if (ParseULong(ref p, ref EndPointID) == false) return false;
			#endregion
			
			#region Parse member 'notify_token' with type 'C2A_NotifyToken'
			if (ParseProtocol<C2A_NotifyToken>(ref p, out notify_token) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
}; // namespace TELRELIN.Network.Protocols.GameClient.GameServer
//	Code generate time: 2013/06/07 14:54:35 
