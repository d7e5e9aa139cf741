/*
 * Carries one system message record: log time, a sender server byte, a message type byte, text
 * content and a server byte. PackMembers and UnpackMembers use one field order for bytes, and
 * DefaultToString and DefaultParse use the same order for text; each pair must stay in step. The
 * Load overloads create an instance and fill it through Unpack or Parse.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: LOGCMD_SYSMSG
	//////////////////////////////////////////////////////////////////////////
	public class LOGCMD_SYSMSG : ProtocolBase
	{
		//系统消息类型
		public enum SYSTEMMSGTYPE : int
		{
			/// <summary>
			/// cSystemMsgType holds these values as a byte. The message itself never converts
			/// between the two.
			/// </summary>
			SYS_ALL = 0,
			SYS_BORADCAST = 1,
			SYS_AREA = 2,
			SYS_ITEM = 3,
			SYS_EXP = 4,
			SYS_JOBEXP = 5,
		};
	
		public System.Int64 lLogTime;
		//指定服务器发送才会用到该字段
		public System.Byte cServerSender;
		//系统消息类型
		public System.Byte cSystemMsgType;
		//当进行Log时会用到的内容
		public System.String pContent = string.Empty;
		public System.Byte cServer;
		
		public LOGCMD_SYSMSG()
		{
			ID = ProtocolID.LOGCMD_SYSMSG;
		}
		
		public static LOGCMD_SYSMSG Load(byte[] UnpackData)
		{
			LOGCMD_SYSMSG proto = new LOGCMD_SYSMSG();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static LOGCMD_SYSMSG Load(string p)
		{
			LOGCMD_SYSMSG proto = new LOGCMD_SYSMSG();
			proto.Parse(p);
			return proto;
		}
		
		/// <summary>
		/// Builds Data again from a new packer on every call, replacing any earlier buffer.
		/// </summary>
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
			packer.Pack_int64(lLogTime);
			// cServerSender and cSystemMsgType are both single bytes and sit next to each other.
			// Swapping them here without swapping them in UnpackMembers would silently exchange
			// their values.
			packer.Pack_byte(cServerSender);
			packer.Pack_byte(cSystemMsgType);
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
			lLogTime = Unpacker.Get_int64();
			cServerSender = Unpacker.Get_byte();
			cSystemMsgType = Unpacker.Get_byte();
			pContent = Unpacker.Get_string();
			cServer = Unpacker.Get_byte();
		}
		
		public override string DefaultToString()
		{
			string msg_str = base.DefaultToString();
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			// With an empty base, lLogTime 255, cServerSender 1, cSystemMsgType 3, pContent "hi"
			// and cServer 2, the result is "ff,1,3,hi,2,", with every field ending in a comma.
			msg_str += lLogTime.ToString("x") + ",";
			msg_str += cServerSender.ToString("x") + ",";
			msg_str += cSystemMsgType.ToString("x") + ",";
			msg_str += pContent + ",";
			msg_str += cServer.ToString("x") + ",";
			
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
			
			
			#region Parse member 'lLogTime' with type 'System.Int64'
			if (ParseLong(ref p, ref lLogTime) == false) return false;
			#endregion
			
			#region Parse member 'cServerSender' with type 'System.Byte'
			// Parsed in the order DefaultToString writes, so the second and third fields map to
			// cServerSender and then cSystemMsgType.
			if (ParseByte(ref p, ref cServerSender) == false) return false;
			#endregion
			
			#region Parse member 'cSystemMsgType' with type 'System.Byte'
			if (ParseByte(ref p, ref cSystemMsgType) == false) return false;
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
//	Code generate time: 2014/03/08 13:47:42 
