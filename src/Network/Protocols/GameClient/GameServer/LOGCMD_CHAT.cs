/*
 * Carries one chat log record: talker and target IDs and names, the chat text, a chat type byte
 * and a server byte. Binary encoding goes through PackMembers and UnpackMembers, which must list
 * the fields in the same order because the unpacker reads by position. Text encoding goes through
 * DefaultToString and DefaultParse, which also share one order. DefaultPack and DefaultUnpack wrap
 * the member pass with an optional leading 32-bit ID. The Load overloads build an instance from
 * bytes or from text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: LOGCMD_CHAT
	//////////////////////////////////////////////////////////////////////////
	public class LOGCMD_CHAT : ProtocolBase
	{
		//聊天类型
		public enum CHATTYPE : int
		{
			/// <summary>
			/// The message stores and sends only the byte in cChatType. Nothing in this class
			/// converts that byte to or from this enum.
			/// </summary>
			NONE = 0,
			CHAT = 1,		//普通聊天
			GUILDCHAT = 2,	//公会聊天
			GROUPCHAT = 3,	//组队聊天
			PRIVATECHAT = 4,//密语
			BORADCAST = 5,	//广播
			SYSTEM = 6,		//系统
			MESSAGEBOX = 7,	//弹出对话框
		};
	
		public System.Int64 lTalkerID;
		public System.Int64 lLogTime;
		//聊天类型
		public System.Byte cChatType;
		public System.String pTalkerName = string.Empty;
		//被交谈玩家id
		public System.Int64 lTalkTargetID;
		public System.String pTalkTargetName = string.Empty;
		public System.String pContent = string.Empty;
		public System.Byte cServer;
		
		public LOGCMD_CHAT()
		{
			ID = ProtocolID.LOGCMD_CHAT;
		}
		
		public static LOGCMD_CHAT Load(byte[] UnpackData)
		{
			LOGCMD_CHAT proto = new LOGCMD_CHAT();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static LOGCMD_CHAT Load(string p)
		{
			LOGCMD_CHAT proto = new LOGCMD_CHAT();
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
			packer.Pack_int64(lTalkerID);
			packer.Pack_int64(lLogTime);
			// Written as a single byte, so all CHATTYPE values from 0 to 7 fit once cast to byte.
			packer.Pack_byte(cChatType);
			packer.Pack_string(pTalkerName);
			packer.Pack_int64(lTalkTargetID);
			packer.Pack_string(pTalkTargetName);
			packer.Pack_string(pContent);
			packer.Pack_byte(cServer);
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
			lTalkerID = Unpacker.Get_int64();
			lLogTime = Unpacker.Get_int64();
			cChatType = Unpacker.Get_byte();
			pTalkerName = Unpacker.Get_string();
			lTalkTargetID = Unpacker.Get_int64();
			pTalkTargetName = Unpacker.Get_string();
			pContent = Unpacker.Get_string();
			cServer = Unpacker.Get_byte();
		}
		
		public override string DefaultToString()
		{
			string msg_str = base.DefaultToString();
			// The base part is wrapped in braces only when it is non-empty. With an empty base and
			// lTalkerID 10, lLogTime 0 and cChatType 4, the output starts "a,0,4,".
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			msg_str += lTalkerID.ToString("x") + ",";
			msg_str += lLogTime.ToString("x") + ",";
			msg_str += cChatType.ToString("x") + ",";
			msg_str += pTalkerName + ",";
			msg_str += lTalkTargetID.ToString("x") + ",";
			msg_str += pTalkTargetName + ",";
			// Strings are appended as they stand, with no quoting, followed by the separating
			// comma.
			msg_str += pContent + ",";
			msg_str += cServer.ToString("x") + ",";
			
			return msg_str;
		}
		
		//-------------------------------------------------------------------------------------
		public override bool DefaultParse(ref string p)
		{
			// Empty text counts as success and leaves every field as it was.
			if (p == string.Empty) return true;
			
			if (p[0] == '{')
			{
				string sub_str = p.Substring(1);
				// sub_str is passed by ref, so after this call it holds only what the base parse
				// did not consume. The search for "}," then runs on that remainder.
				if (base.DefaultParse(ref sub_str) == true)
				{
					int sub_last = sub_str.IndexOf("},");
					if (sub_last >= 0) p = sub_str.Substring(sub_last + 2);
				}
			}
			
			
			#region Parse member 'lTalkerID' with type 'System.Int64'
			if (ParseLong(ref p, ref lTalkerID) == false) return false;
			#endregion
			
			#region Parse member 'lLogTime' with type 'System.Int64'
			if (ParseLong(ref p, ref lLogTime) == false) return false;
			#endregion
			
			#region Parse member 'cChatType' with type 'System.Byte'
			if (ParseByte(ref p, ref cChatType) == false) return false;
			#endregion
			
			#region Parse member 'pTalkerName' with type 'System.String'
			if (ParseString(ref p, ref pTalkerName) == false) return false;
			#endregion
			
			#region Parse member 'lTalkTargetID' with type 'System.Int64'
			if (ParseLong(ref p, ref lTalkTargetID) == false) return false;
			#endregion
			
			#region Parse member 'pTalkTargetName' with type 'System.String'
			if (ParseString(ref p, ref pTalkTargetName) == false) return false;
			#endregion
			
			#region Parse member 'pContent' with type 'System.String'
			if (ParseString(ref p, ref pContent) == false) return false;
			#endregion
			
			#region Parse member 'cServer' with type 'System.Byte'
			if (ParseByte(ref p, ref cServer) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
}; // namespace TELRELIN.Network.Protocols.GameClient.GameServer
//	Code generate time: 2014/03/07 23:52:43 
