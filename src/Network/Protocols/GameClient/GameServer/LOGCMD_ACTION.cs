/*
 * Carries one action log record as a ProtocolBase message, with a binary form and a text form.
 * DefaultPack writes an optional 32-bit protocol ID, then PackMembers writes the fields, base
 * class fields first. DefaultUnpack and UnpackMembers read the fields back in the same order and
 * store the stopping point in UnpackedIndex. DefaultToString and DefaultParse do the same job for
 * text, one comma-terminated field at a time. The two Load helpers construct an instance and fill
 * it from bytes or from text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: LOGCMD_ACTION
	//////////////////////////////////////////////////////////////////////////
	public class LOGCMD_ACTION : ProtocolBase
	{		
		/// <summary>
		/// Length of the array that lParam starts with; only lParam's initial value uses it.
		/// </summary>
		public const byte	MAX_DB_SIZE = 3;
		
		public System.Int64 login_id;
		public System.Int64 lLogTime;
		public System.Int16 cActionType;
		public System.String pPlayerName = string.Empty;
		/// <summary>
		/// Starts as three zeros. UnpackMembers and DefaultParse replace the whole array with the
		/// one they get back, so nothing here keeps the length at MAX_DB_SIZE after decoding.
		/// </summary>
		public System.Int64[] lParam = new System.Int64[MAX_DB_SIZE];
		public System.String pArg = string.Empty;
		public System.Byte cServer;
		
		public LOGCMD_ACTION()
		{
			// Sets the value that DefaultPack writes in front of the fields when packID is true.
			ID = ProtocolID.LOGCMD_ACTION;
		}
		
		public static LOGCMD_ACTION Load(byte[] UnpackData)
		{
			LOGCMD_ACTION proto = new LOGCMD_ACTION();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static LOGCMD_ACTION Load(string p)
		{
			LOGCMD_ACTION proto = new LOGCMD_ACTION();
			proto.Parse(p);
			return proto;
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();
			// When packID is true, the first four bytes are the ID. The reader must pass the same
			// choice as unpackID to DefaultUnpack, or every later field is read from shifted
			// bytes.
			if (packID == true)
			{
				Packer.PackU32((System.UInt32)ID);
			}
			PackMembers(ref Packer);
			Data = Packer.GetBuffer();
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			// Base fields go first. UnpackMembers calls its base at the same point, so the two
			// layouts line up.
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_int64(lLogTime);
			packer.Pack_int16(cActionType);
			packer.Pack_string(pPlayerName);
			packer.PackArray(lParam);
			packer.Pack_string(pArg);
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
			// Index after the last field read, so a caller can tell how many bytes of UnpackData
			// this message used.
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			lLogTime = Unpacker.Get_int64();
			cActionType = Unpacker.Get_int16();
			pPlayerName = Unpacker.Get_string();
			lParam = Unpacker.GetArray_int64();
			pArg = Unpacker.Get_string();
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
			
			msg_str += login_id.ToString("x") + ",";
			msg_str += lLogTime.ToString("x") + ",";
			msg_str += cActionType.ToString("x") + ",";
			msg_str += pPlayerName + ",";
			msg_str += ProtocolBase.ArrayToString(lParam) + ",";
			msg_str += pArg + ",";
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
			
			
			#region Parse member 'login_id' with type 'System.Int64'
			if (ParseLong(ref p, ref login_id) == false) return false;
			#endregion
			
			#region Parse member 'lLogTime' with type 'System.Int64'
			if (ParseLong(ref p, ref lLogTime) == false) return false;
			#endregion
			
			#region Parse member 'cActionType' with type 'System.Int16'
			if (ParseShort(ref p, ref cActionType) == false) return false;
			#endregion
			
			#region Parse member 'pPlayerName' with type 'System.String'
			if (ParseString(ref p, ref pPlayerName) == false) return false;
			#endregion
			
			#region Parse member 'lParam' with type 'System.Int64[MAX_DB_SIZE]'
			if (ParseArray(ref p, out lParam) == false) return false;
			#endregion
			
			#region Parse member 'pArg' with type 'System.String'
			if (ParseString(ref p, ref pArg) == false) return false;
			#endregion
			
			#region Parse member 'cServer' with type 'System.Byte'
			if (ParseByte(ref p, ref cServer) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
}; // namespace TELRELIN.Network.Protocols.GameClient.GameServer
//	Code generate time: 2013/04/21 22:53:04 
