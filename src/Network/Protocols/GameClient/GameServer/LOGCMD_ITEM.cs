/*
 * Carries one item log record: where an item came from and where it went (IDs, storage bytes and
 * owner names), plus the item's unique ID, creation time, type, ID, count, a variable value and a
 * server byte. PackMembers and UnpackMembers define the binary layout by their call order, which
 * must stay identical. Each field uses the fixed-width or string encoding that matches its C#
 * type. DefaultToString and DefaultParse handle the text form in that same field order.
 * DefaultPack and DefaultUnpack add an optional 32-bit ID in front, and the Load overloads
 * construct and fill an instance.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: LOGCMD_ITEM
	//////////////////////////////////////////////////////////////////////////
	public class LOGCMD_ITEM : ProtocolBase
	{		
		public System.Int64 lFromID;
		public System.Int64 lLogTime;
		public System.Byte cActionType;
		//来源LOG下的对象仓库
		public System.Byte cFromStorage;
		public System.String pFromOwnerName = string.Empty;
		public System.Int64 lToID;
		public System.Byte cToStorage;
		public System.String pToOwnerName = string.Empty;
		public System.Int64 lItemUniqulID;
		public System.Int64 lCreateTime;
		public System.Byte cItemType;
		/// <summary>
		/// Unsigned 32-bit: packed with Pack_uint32, read with Get_uint32 and parsed with
		/// ParseUInt. Changing the type means changing all three calls together.
		/// </summary>
		public System.UInt32 uItemID;
		public System.UInt32 uItemCount;
		/// <summary>
		/// Signed, so DefaultToString's ToString("x") prints a negative value in two's complement.
		/// For example, -1 becomes "ffffffff".
		/// </summary>
		public System.Int32 nVariableValue;
		public System.Byte cServer;
		
		public LOGCMD_ITEM()
		{
			ID = ProtocolID.LOGCMD_ITEM;
		}
		
		public static LOGCMD_ITEM Load(byte[] UnpackData)
		{
			LOGCMD_ITEM proto = new LOGCMD_ITEM();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static LOGCMD_ITEM Load(string p)
		{
			LOGCMD_ITEM proto = new LOGCMD_ITEM();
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
			// Base fields go first. Adding a field here needs the matching Get_ call at the same
			// position in UnpackMembers, or every field after it is read from the wrong bytes.
			base.PackMembers(ref packer);
			packer.Pack_int64(lFromID);
			packer.Pack_int64(lLogTime);
			packer.Pack_byte(cActionType);
			packer.Pack_byte(cFromStorage);
			packer.Pack_string(pFromOwnerName);
			packer.Pack_int64(lToID);
			packer.Pack_byte(cToStorage);
			packer.Pack_string(pToOwnerName);
			packer.Pack_int64(lItemUniqulID);
			packer.Pack_int64(lCreateTime);
			packer.Pack_byte(cItemType);
			packer.Pack_uint32(uItemID);
			packer.Pack_uint32(uItemCount);
			packer.Pack_int32(nVariableValue);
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
			// Records the reader's position so a caller can tell where this message's bytes end.
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			lFromID = Unpacker.Get_int64();
			lLogTime = Unpacker.Get_int64();
			cActionType = Unpacker.Get_byte();
			cFromStorage = Unpacker.Get_byte();
			pFromOwnerName = Unpacker.Get_string();
			lToID = Unpacker.Get_int64();
			cToStorage = Unpacker.Get_byte();
			pToOwnerName = Unpacker.Get_string();
			lItemUniqulID = Unpacker.Get_int64();
			lCreateTime = Unpacker.Get_int64();
			cItemType = Unpacker.Get_byte();
			uItemID = Unpacker.Get_uint32();
			uItemCount = Unpacker.Get_uint32();
			nVariableValue = Unpacker.Get_int32();
			cServer = Unpacker.Get_byte();
		}
		
		public override string DefaultToString()
		{
			string msg_str = base.DefaultToString();
			// Non-empty base text becomes "{base}," so that DefaultParse can find it by its
			// leading brace and skip it.
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			// Numbers are written in lowercase hex with no prefix. For example, a uItemCount of 20
			// appears as "14".
			msg_str += lFromID.ToString("x") + ",";
			msg_str += lLogTime.ToString("x") + ",";
			msg_str += cActionType.ToString("x") + ",";
			msg_str += cFromStorage.ToString("x") + ",";
			msg_str += pFromOwnerName + ",";
			msg_str += lToID.ToString("x") + ",";
			msg_str += cToStorage.ToString("x") + ",";
			msg_str += pToOwnerName + ",";
			msg_str += lItemUniqulID.ToString("x") + ",";
			msg_str += lCreateTime.ToString("x") + ",";
			msg_str += cItemType.ToString("x") + ",";
			msg_str += uItemID.ToString("x") + ",";
			msg_str += uItemCount.ToString("x") + ",";
			msg_str += nVariableValue.ToString("x") + ",";
			msg_str += cServer.ToString("x") + ",";
			
			return msg_str;
		}
		
		//-------------------------------------------------------------------------------------
		public override bool DefaultParse(ref string p)
		{
			// Returns true on empty input without touching any field, so Load on "" yields an
			// instance with its initial values.
			if (p == string.Empty) return true;
			
			// A leading '{' marks the base part written by DefaultToString. If the base parse
			// fails or no "}," follows, p keeps its '{' and member parsing starts from there.
			if (p[0] == '{')
			{
				string sub_str = p.Substring(1);
				if (base.DefaultParse(ref sub_str) == true)
				{
					int sub_last = sub_str.IndexOf("},");
					if (sub_last >= 0) p = sub_str.Substring(sub_last + 2);
				}
			}
			
			
			#region Parse member 'lFromID' with type 'System.Int64'
			// Each Parse call takes p by ref. A false result ends the method at once, so the
			// fields after the failing one keep the values they had.
			if (ParseLong(ref p, ref lFromID) == false) return false;
			#endregion
			
			#region Parse member 'lLogTime' with type 'System.Int64'
			if (ParseLong(ref p, ref lLogTime) == false) return false;
			#endregion
			
			#region Parse member 'cActionType' with type 'System.Byte'
			if (ParseByte(ref p, ref cActionType) == false) return false;
			#endregion
			
			#region Parse member 'cFromStorage' with type 'System.Byte'
			if (ParseByte(ref p, ref cFromStorage) == false) return false;
			#endregion
			
			#region Parse member 'pFromOwnerName' with type 'System.String'
			if (ParseString(ref p, ref pFromOwnerName) == false) return false;
			#endregion
			
			#region Parse member 'lToID' with type 'System.Int64'
			if (ParseLong(ref p, ref lToID) == false) return false;
			#endregion
			
			#region Parse member 'cToStorage' with type 'System.Byte'
			if (ParseByte(ref p, ref cToStorage) == false) return false;
			#endregion
			
			#region Parse member 'pToOwnerName' with type 'System.String'
			if (ParseString(ref p, ref pToOwnerName) == false) return false;
			#endregion
			
			#region Parse member 'lItemUniqulID' with type 'System.Int64'
			if (ParseLong(ref p, ref lItemUniqulID) == false) return false;
			#endregion
			
			#region Parse member 'lCreateTime' with type 'System.Int64'
			if (ParseLong(ref p, ref lCreateTime) == false) return false;
			#endregion
			
			#region Parse member 'cItemType' with type 'System.Byte'
			if (ParseByte(ref p, ref cItemType) == false) return false;
			#endregion
			
			#region Parse member 'uItemID' with type 'System.UInt32'
			if (ParseUInt(ref p, ref uItemID) == false) return false;
			#endregion
			
			#region Parse member 'uItemCount' with type 'System.UInt32'
			if (ParseUInt(ref p, ref uItemCount) == false) return false;
			#endregion
			
			#region Parse member 'nVariableValue' with type 'System.Int32'
			if (ParseInt(ref p, ref nVariableValue) == false) return false;
			#endregion
			
			#region Parse member 'cServer' with type 'System.Byte'
			if (ParseByte(ref p, ref cServer) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
}; // namespace TELRELIN.Network.Protocols.GameClient.GameServer
//	Code generate time: 2013/10/25 11:24:38 
