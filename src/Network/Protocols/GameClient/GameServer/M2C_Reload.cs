/*
 * Defines three server-to-client messages that share one payload. M2C_ReloadBase holds
 * setting_md5, a string array del_friends, and six record arrays: new_friends, new_check_friends,
 * new_mails, new_governments, new_activities and applyList. M2C_Reload and M2C_Reconnect extend it
 * with their own fields. Each derived class calls the base first in PackMembers, UnpackMembers,
 * DefaultToString and DefaultParse. Its binary form is therefore the base payload followed by its
 * own fields, and its text form is "{base}," followed by its own. Constructors run base first, so
 * each derived constructor overwrites the ID the base constructor set.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: M2C_ReloadBase
	//////////////////////////////////////////////////////////////////////////
	public class M2C_ReloadBase : ProtocolBase
	{
		public string setting_md5 = string.Empty;
		/// <summary>
		/// Every array starts empty, not null. UnpackMembers and DefaultParse replace each array
		/// wholesale with the one they obtain.
		/// </summary>
		public M2C_DB_FRIEND_DATA[] new_friends = new M2C_DB_FRIEND_DATA[0];
		public M2C_DB_CHECKFRIEND_DATA[] new_check_friends = new M2C_DB_CHECKFRIEND_DATA[0];
		public string[] del_friends = new string[0];
		public M2C_DB_MAIL_DATA[] new_mails = new M2C_DB_MAIL_DATA[0];
		public M2C_DB_GOVERNMENT_DATA[] new_governments = new M2C_DB_GOVERNMENT_DATA[0];
		public DB_ACTIVITY_DATA[] new_activities = new DB_ACTIVITY_DATA[0];
		public DB_GUILDMEMBER_DATA[] applyList = new DB_GUILDMEMBER_DATA[0];
		
		public M2C_ReloadBase()
		{
			// Derived constructors run after this one and replace the ID, so an M2C_Reload reports
			// ProtocolID.M2C_Reload rather than this value.
			ID = ProtocolID.M2C_ReloadBase;
		}
		
		public static M2C_ReloadBase Load(byte[] UnpackData)
		{
			M2C_ReloadBase proto = new M2C_ReloadBase();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static M2C_ReloadBase Load(string p)
		{
			M2C_ReloadBase proto = new M2C_ReloadBase();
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
			// The eight members go out in declaration order, string first and then the seven
			// arrays. UnpackMembers must read the same types in the same order.
			packer.Pack_string(setting_md5);
			packer.PackArray(new_friends);
			packer.PackArray(new_check_friends);
			packer.PackArray(del_friends);
			packer.PackArray(new_mails);
			packer.PackArray(new_governments);
			packer.PackArray(new_activities);
			packer.PackArray(applyList);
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
			setting_md5 = Unpacker.Get_string();
			new_friends = Unpacker.GetArray_ProtocolBase<M2C_DB_FRIEND_DATA>();
			new_check_friends = Unpacker.GetArray_ProtocolBase<M2C_DB_CHECKFRIEND_DATA>();
			// del_friends is the only array of plain strings, so it uses GetArray_string instead
			// of the ProtocolBase overload used for the other six.
			del_friends = Unpacker.GetArray_string();
			new_mails = Unpacker.GetArray_ProtocolBase<M2C_DB_MAIL_DATA>();
			new_governments = Unpacker.GetArray_ProtocolBase<M2C_DB_GOVERNMENT_DATA>();
			new_activities = Unpacker.GetArray_ProtocolBase<DB_ACTIVITY_DATA>();
			applyList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
		}
		
		public override string DefaultToString()
		{
			string msg_str = base.DefaultToString();
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			// Each of the eight fields ends in a comma, so this method never returns an empty
			// string. The derived classes therefore always take the brace-wrapping branch for this
			// part.
			msg_str += setting_md5 + ",";
			msg_str += ProtocolBase.ArrayToString(new_friends) + ",";
			msg_str += ProtocolBase.ArrayToString(new_check_friends) + ",";
			msg_str += ProtocolBase.ArrayToString(del_friends) + ",";
			msg_str += ProtocolBase.ArrayToString(new_mails) + ",";
			msg_str += ProtocolBase.ArrayToString(new_governments) + ",";
			msg_str += ProtocolBase.ArrayToString(new_activities) + ",";
			msg_str += ProtocolBase.ArrayToString(applyList) + ",";
			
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
			
			
			#region Parse member 'setting_md5' with type 'string'
			if (ParseString(ref p, ref setting_md5) == false) return false;
			#endregion
			
			#region Parse member 'new_friends' with type 'M2C_DB_FRIEND_DATA[]'
			// The element type is given explicitly for record arrays, while del_friends below uses
			// the overload without a type argument.
			if (ParseArray<M2C_DB_FRIEND_DATA>(ref p, out new_friends) == false) return false;
			#endregion
			
			#region Parse member 'new_check_friends' with type 'M2C_DB_CHECKFRIEND_DATA[]'
			if (ParseArray<M2C_DB_CHECKFRIEND_DATA>(ref p, out new_check_friends) == false) return false;
			#endregion
			
			#region Parse member 'del_friends' with type 'string[]'
			if (ParseArray(ref p, out del_friends) == false) return false;
			#endregion
			
			#region Parse member 'new_mails' with type 'M2C_DB_MAIL_DATA[]'
			if (ParseArray<M2C_DB_MAIL_DATA>(ref p, out new_mails) == false) return false;
			#endregion
			
			#region Parse member 'new_governments' with type 'M2C_DB_GOVERNMENT_DATA[]'
			if (ParseArray<M2C_DB_GOVERNMENT_DATA>(ref p, out new_governments) == false) return false;
			#endregion
			
			#region Parse member 'new_activities' with type 'DB_ACTIVITY_DATA[]'
			if (ParseArray<DB_ACTIVITY_DATA>(ref p, out new_activities) == false) return false;
			#endregion
			
			#region Parse member 'applyList' with type 'DB_GUILDMEMBER_DATA[]'
			if (ParseArray<DB_GUILDMEMBER_DATA>(ref p, out applyList) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: M2C_Reload
	//////////////////////////////////////////////////////////////////////////
	public class M2C_Reload : M2C_ReloadBase
	{
		/// <summary>
		/// android_crc and iphone_crc follow the whole base payload on the wire. M2C_ReloadBase's
		/// own UnpackMembers stops before them.
		/// </summary>
		public System.UInt64 android_crc;
		public System.UInt64 iphone_crc;
		
		public M2C_Reload()
		{
			ID = ProtocolID.M2C_Reload;
		}
		
		public static M2C_Reload Load(byte[] UnpackData)
		{
			M2C_Reload proto = new M2C_Reload();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static M2C_Reload Load(string p)
		{
			M2C_Reload proto = new M2C_Reload();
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
			// The base payload goes first. Moving this call would put the two ulongs ahead of it,
			// and UnpackMembers, which also reads base first, would read the wrong bytes.
			base.PackMembers(ref packer);
			packer.Pack_uint64(android_crc);
			packer.Pack_uint64(iphone_crc);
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
			android_crc = Unpacker.Get_uint64();
			iphone_crc = Unpacker.Get_uint64();
		}
		
		public override string DefaultToString()
		{
			// base.DefaultToString here is M2C_ReloadBase's version, which is never empty. The
			// output therefore always starts with "{", the base text, then "},".
			string msg_str = base.DefaultToString();
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			// For example, an android_crc of 4096 and an iphone_crc of 255 append "1000,ff,".
			msg_str += android_crc.ToString("x") + ",";
			msg_str += iphone_crc.ToString("x") + ",";
			
			return msg_str;
		}
		
		//-------------------------------------------------------------------------------------
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty) return true;
			
			if (p[0] == '{')
			{
				string sub_str = p.Substring(1);
				// sub_str is passed by ref, so after M2C_ReloadBase's parse it holds only the
				// unconsumed text. The "}," search then starts there rather than at the beginning
				// of the base payload.
				if (base.DefaultParse(ref sub_str) == true)
				{
					int sub_last = sub_str.IndexOf("},");
					if (sub_last >= 0) p = sub_str.Substring(sub_last + 2);
				}
			}
			
			
			#region Parse member 'android_crc' with type 'System.UInt64'
			if (ParseULong(ref p, ref android_crc) == false) return false;
			#endregion
			
			#region Parse member 'iphone_crc' with type 'System.UInt64'
			if (ParseULong(ref p, ref iphone_crc) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
	//////////////////////////////////////////////////////////////////////////
	//	Protocol Visitor auto generated implement code
	//	Type	: M2C_Reconnect
	//////////////////////////////////////////////////////////////////////////
	public class M2C_Reconnect : M2C_ReloadBase
	{
		/// <summary>
		/// success is packed with Pack_boolean, printed as "0" or "1", and read back in
		/// DefaultParse by ParseBool.
		/// </summary>
		public System.Boolean success;
		public System.UInt64 crc;
		public System.Int64 server_time;
		
		public M2C_Reconnect()
		{
			// Overwrites the M2C_ReloadBase ID set by the base constructor, which has already run.
			ID = ProtocolID.M2C_Reconnect;
		}
		
		public static M2C_Reconnect Load(byte[] UnpackData)
		{
			M2C_Reconnect proto = new M2C_Reconnect();
			proto.Unpack(UnpackData);
			return proto;
		}
		
		public static M2C_Reconnect Load(string p)
		{
			M2C_Reconnect proto = new M2C_Reconnect();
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
			// Same layout rule as M2C_Reload: base payload, then success, crc and server_time in
			// this order, mirrored in UnpackMembers.
			packer.Pack_boolean(success);
			packer.Pack_uint64(crc);
			packer.Pack_int64(server_time);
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
			success = Unpacker.Get_boolean();
			crc = Unpacker.Get_uint64();
			server_time = Unpacker.Get_int64();
		}
		
		public override string DefaultToString()
		{
			string msg_str = base.DefaultToString();
			if (msg_str != string.Empty)
			{
				string msg_line = "{" + msg_str + "},";
				msg_str = msg_line;
			}
			
			// Booleans become "0" or "1" rather than "False" or "True".
			msg_str += ((success == false) ? "0" : "1") + ",";
			msg_str += crc.ToString("x") + ",";
			// server_time is signed, so a negative value prints as 16 hex digits in two's
			// complement. For example, -1 prints as "ffffffffffffffff".
			msg_str += server_time.ToString("x") + ",";
			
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
			
			
			#region Parse member 'success' with type 'System.Boolean'
			// A false result here returns at once, leaving crc and server_time with their previous
			// values.
			if (ParseBool(ref p, ref success) == false) return false;
			#endregion
			
			#region Parse member 'crc' with type 'System.UInt64'
			if (ParseULong(ref p, ref crc) == false) return false;
			#endregion
			
			#region Parse member 'server_time' with type 'System.Int64'
			if (ParseLong(ref p, ref server_time) == false) return false;
			#endregion
			
			return true;
		}
		
	}
;
}; // namespace TELRELIN.Network.Protocols.GameClient.GameServer
//	Code generate time: 2014/01/29 10:44:42 
