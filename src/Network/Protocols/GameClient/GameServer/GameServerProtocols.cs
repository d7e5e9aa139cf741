/*
 * Declares message classes derived from ProtocolBase, each carrying a fixed set of fields in both
 * a binary form and a comma-separated text form. Each constructor stamps the class's ProtocolID.
 * DefaultPack can write that ID first as an unsigned 32-bit value, then calls PackMembers, which
 * writes base members and then this class's fields in a fixed order, and stores the buffer in
 * Data. DefaultUnpack mirrors this: it reads the ID only when asked, calls UnpackMembers in the
 * same order, and saves the unpacker's Index in UnpackedIndex. DefaultToString and DefaultParse do
 * the same for text, and the two static Load overloads build a fresh instance from bytes or text.
 */
#pragma warning disable 0219
using System;
using TELRELIN.Network;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	// M2A_CheckAdd
	public class M2A_CheckAdd:ProtocolBase
	{
		public long login_id;
		public ulong EndPointID;
		/// <summary>
		/// Starts as a fresh instance, so packing or printing a newly built message reaches a real
		/// object. UnpackMembers and DefaultParse replace this object with a new one rather than
		/// filling the existing one.
		/// </summary>
		public C2M_CheckAdd checkAdd =new C2M_CheckAdd();
		public string Name = string.Empty;
		public string InviteID = string.Empty;
		/// <summary>
		/// Defaults to 1, not 0, so an instance that is never filled in still packs, and prints, a
		/// level of 1.
		/// </summary>
		public byte Level = 1;
		public DB_HERO_DATA Leader = new DB_HERO_DATA();
		public long LoginTime;
 		public M2A_CheckAdd() 
		{
			ID = ProtocolID.M2A_CheckAdd;
		}
		/// <summary>
		/// Builds a new instance and hands the bytes to the inherited Unpack. The instance is
		/// returned as is, with no separate success result.
		/// </summary>
		public static M2A_CheckAdd Load(byte[] UnpackData)
		{
			M2A_CheckAdd p = new M2A_CheckAdd();
			p.Unpack(UnpackData);
			return p;
		}
		/// <summary>
		/// The bool from Parse is discarded, so a caller of this overload cannot tell whether the
		/// whole text was read.
		/// </summary>
		public static M2A_CheckAdd Load(string p)
		{
			M2A_CheckAdd instance = new M2A_CheckAdd();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			// A new packer is made on each call, so Data is rebuilt from scratch rather than
			// appended to.
			BinaryPacker packer = new BinaryPacker();
            // With packID true the ID comes first. A reader must then unpack with unpackID true,
            // or the four ID bytes would be taken as the start of login_id and every later field
            // would shift.
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			// Base members go first and this class's fields follow. This order is the wire format,
			// and UnpackMembers must read the same types in the same sequence. Changing only one
			// side shifts every field after the change.
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_uint64(EndPointID);
			// The false passed here is matched by the false given to GetProtocolBase in
			// UnpackMembers. Both sides must agree for the nested object's bytes to line up with
			// the fields around it.
			packer.PackProtocolBase(checkAdd, false);
			packer.Pack_string(Name);
			packer.Pack_string(InviteID);
			packer.Pack_byte(Level);
			packer.PackProtocolBase(Leader, false);
			packer.Pack_int64(LoginTime);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				// When unpackID is true the ID is overwritten from the data. The fields are still
				// read with this class's layout, whatever ID the buffer carried.
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			// Stores the position the unpacker reached after the last field.
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			EndPointID = Unpacker.Get_uint64();
			// Assigns a newly read nested object, replacing the one made at construction.
			checkAdd=Unpacker.GetProtocolBase<C2M_CheckAdd>(false);
			Name = Unpacker.Get_string();
			InviteID = Unpacker.Get_string();
			Level = Unpacker.Get_byte();
			Leader=Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
			LoginTime = Unpacker.Get_int64();
		}
		public override string DefaultToString()
		{
			// Non-empty base text is wrapped as "{...},". DefaultParse relies on that leading
			// brace to decide whether to hand the front of the string to the base.
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			// Numbers are written in lowercase hex with no prefix: login_id 255 becomes "ff,", and
			// Level 16 becomes "10,". For text to round-trip, ParseLong, ParseULong and ParseByte
			// have to read the same base.
			ret += login_id.ToString("x") + ",";
			ret += EndPointID.ToString("x") + ",";
			// Nested objects are printed inside braces and followed by a comma, the same framing
			// used for the base section.
			ret +="{" + checkAdd.ToString() + "},";
			// Strings are appended as they are, with no quoting or escaping.
			ret += Name + ",";
			ret += InviteID + ",";
			ret += Level.ToString("x") + ",";
			ret +="{" + Leader.ToString() + "},";
			// Every field ends with a comma, the last one included.
			ret += LoginTime.ToString("x") + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			// Empty text counts as success and changes no field, so Load with an empty string
			// yields an instance holding its defaults.
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				// The brace is dropped and the base parses the rest. If the base succeeds, p jumps
				// past the first "}," left in what the base did not consume. If the base fails or
				// no "}," is found, p is left exactly as given, leading brace included, and field
				// parsing starts there.
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// Fields are read in the order DefaultToString writes them. The first helper to fail
			// ends parsing with false; fields already read keep their new values, and later ones
			// are not touched.
			if ( !ParseLong(ref p, ref login_id) )
				return false;			
			if ( !ParseULong(ref p, ref EndPointID) )
				return false;			
			// Because checkAdd is an out argument, the helper must assign it before returning, so
			// the field is replaced even when the call reports false.
			if ( !ParseProtocol(ref p, out checkAdd) )
				return false;			
			if ( !ParseString(ref p, ref Name) )
				return false;			
			if ( !ParseString(ref p, ref InviteID) )
				return false;			
			if ( !ParseByte(ref p, ref Level) )
				return false;			
			// Leader is an out argument too, so it is replaced whether or not this step succeeds.
			if ( !ParseProtocol(ref p, out Leader) )
				return false;			
			if ( !ParseLong(ref p, ref LoginTime) )
				return false;
			return true;
		}
		
	}
	// A2M_CheckAdd
	public class A2M_CheckAdd:ProtocolBase
	{
		public long login_id;
		/// <summary>
		/// IsAgree and IsAdd are declared near the top but are packed, unpacked, printed and parsed
		/// last, after LoginTime. The serialised order follows PackMembers, not declaration order.
		/// </summary>
		public bool IsAgree;
		public bool IsAdd;
		/// <summary>
		/// Starts as a fresh object so a new message packs without a missing nested value.
		/// Unpacking and parsing swap in a new instance.
		/// </summary>
		public M2C_DB_FRIEND_DATA Friend = new M2C_DB_FRIEND_DATA();
		public string Name = string.Empty;
		public string InviteID = string.Empty;
		public byte Level = 1;
		public DB_HERO_DATA Leader = new DB_HERO_DATA();
		public long LoginTime;
		public A2M_CheckAdd()
		{
			ID = ProtocolID.A2M_CheckAdd;
		}
		/// <summary>
		/// Builds a new instance from bytes through the inherited Unpack and returns it.
		/// </summary>
		public static A2M_CheckAdd Load(byte[] UnpackData)
		{
			A2M_CheckAdd p = new A2M_CheckAdd();
			p.Unpack(UnpackData);
			return p;
		}
		/// <summary>
		/// Parse's result is dropped here, just as in the other Load overloads.
		/// </summary>
		public static A2M_CheckAdd Load(string p)
		{
			A2M_CheckAdd instance = new A2M_CheckAdd();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			// Friend is packed right after login_id, with the same false flag that GetProtocolBase
			// uses when reading it back.
			packer.PackProtocolBase(Friend, false);
			packer.Pack_string(Name);
			packer.Pack_string(InviteID);
			packer.Pack_byte(Level);
			packer.PackProtocolBase(Leader, false);
			packer.Pack_int64(LoginTime);
			// The two flags close the record. UnpackMembers reads them in this same final
			// position, IsAgree before IsAdd.
			packer.Pack_boolean(IsAgree);
			packer.Pack_boolean(IsAdd);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			// Saves the unpacker's Index once both trailing flags are read.
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			Friend=Unpacker.GetProtocolBase<M2C_DB_FRIEND_DATA>(false);
			Name = Unpacker.Get_string();
			InviteID = Unpacker.Get_string();
			Level = Unpacker.Get_byte();
			Leader=Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
			LoginTime = Unpacker.Get_int64();
			// Read only after LoginTime, matching the packing order.
			IsAgree = Unpacker.Get_boolean();
			IsAdd = Unpacker.Get_boolean();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += login_id.ToString("x") + ",";
			// Friend's own text is wrapped in braces and followed by a comma.
			ret += "{" + Friend.ToString() + "},";
			ret += Name + ",";
			ret += InviteID + ",";
			ret += Level.ToString("x") + ",";
			ret +="{" + Leader.ToString() + "},";
			ret += LoginTime.ToString("x") + ",";
			// Flags are printed as "1," for true and "0," for false, not as hex.
			ret += IsAgree ? "1," : "0,";
			ret += IsAdd ? "1," : "0,";

			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			// Empty text returns true and leaves every field, flags included, at its current
			// value.
			if (p==string.Empty)
				return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				// The base's section is skipped only if the base parse succeeds and a "}," remains
				// after it; otherwise p keeps its leading brace.
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			if ( !ParseLong(ref p, ref login_id) )
				return false;			
			// Friend is an out argument, so it is reassigned on every call, including a failing
			// one.
			if ( !ParseProtocol(ref p, out Friend) )
				return false;			
			if ( !ParseString(ref p, ref Name) )
				return false;			
			if ( !ParseString(ref p, ref InviteID) )
				return false;			
			if ( !ParseByte(ref p, ref Level) )
				return false;			
			if ( !ParseProtocol(ref p, out Leader) )
				return false;			
			if ( !ParseLong(ref p, ref LoginTime) )
				return false;			
			// The flags are parsed last, matching DefaultToString. A failure here leaves all
			// earlier fields already updated.
			if ( !ParseBool(ref p, ref IsAgree) )
				return false;			
			if ( !ParseBool(ref p, ref IsAdd) )
				return false;
			return true;
		}
		
	}
	// C2M_GetFriend
	public class C2M_GetFriend:ProtocolBase
	{
		public C2M_GetFriend() 
		{
			ID = ProtocolID.C2M_GetFriend;
		}
		/// <summary>
		/// Returns a new instance after handing the bytes to Unpack.
		/// </summary>
		public static C2M_GetFriend Load(byte[] UnpackData)
		{
			C2M_GetFriend p = new C2M_GetFriend();
			p.Unpack(UnpackData);
			return p;
		}
		public static C2M_GetFriend Load(string p)
		{
			C2M_GetFriend instance = new C2M_GetFriend();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			// Only base members are written, so with packID false the buffer holds whatever the
			// base writes.
			base.PackMembers(ref packer);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			// With no fields of its own, the Index stored here reflects only the ID and base
			// members.
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
		}
		public override string DefaultToString()
		{
			// The result is empty when the base prints nothing; otherwise it is the base text
			// wrapped in braces with a trailing comma.
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// Returns true whatever follows the base section, since no field of its own is read.
			return true;
		}
		
	}
	// M2C_GetFriend
	public class M2C_GetFriend:ProtocolBase
	{
		/// <summary>
		/// Starts as an empty array so PackArray and ArrayToString get an array on a fresh
		/// instance. UnpackMembers and DefaultParse replace it.
		/// </summary>
		public M2C_DB_FRIEND_DATA[] FriendList = new M2C_DB_FRIEND_DATA[0];
		public long lSystemTime;
 		public M2C_GetFriend() 
		{
			ID = ProtocolID.M2C_GetFriend;
		}
		public static M2C_GetFriend Load(byte[] UnpackData)
		{
			M2C_GetFriend p = new M2C_GetFriend();
			p.Unpack(UnpackData);
			return p;
		}
		public static M2C_GetFriend Load(string p)
		{
			M2C_GetFriend instance = new M2C_GetFriend();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The list is written before the system time. GetArray_ProtocolBase must read the
			// array in the layout PackArray gives it before the int64 can be found.
			packer.PackArray(FriendList);
			packer.Pack_int64(lSystemTime);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			// Assigns a new array read from the buffer rather than filling the existing one.
			FriendList=Unpacker.GetArray_ProtocolBase<M2C_DB_FRIEND_DATA>();
			lSystemTime = Unpacker.Get_int64();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			// The list is printed through ArrayToString and followed by a comma, then the time in
			// hex.
			ret += ArrayToString(FriendList) + ",";
			ret += lSystemTime.ToString("x") + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// FriendList is an out argument, so it is replaced even if array parsing fails and the
			// method returns false.
			if ( !ParseArray(ref p, out FriendList) )
				return false;			
			// The time is parsed only after the whole list has been read.
			if ( !ParseLong(ref p, ref lSystemTime) )
				return false;
			return true;
		}
		
	}
	// C2M_SendEnergy
	public class C2M_SendEnergy:ProtocolBase
	{
		public string pSenderID = string.Empty;
		public string pReciverID = string.Empty;
 		public C2M_SendEnergy() 
		{
			ID = ProtocolID.C2M_SendEnergy;
		}
		public static C2M_SendEnergy Load(byte[] UnpackData)
		{
			C2M_SendEnergy p = new C2M_SendEnergy();
			p.Unpack(UnpackData);
			return p;
		}
		public static C2M_SendEnergy Load(string p)
		{
			C2M_SendEnergy instance = new C2M_SendEnergy();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Sender is written before receiver; UnpackMembers and DefaultParse read them in the
			// same order.
			packer.Pack_string(pSenderID);
			packer.Pack_string(pReciverID);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			pSenderID = Unpacker.Get_string();
			pReciverID = Unpacker.Get_string();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += pSenderID + ",";
			// Both strings end with a comma, so two empty ids print as ",," after any base
			// section.
			ret += pReciverID + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// A failure on pSenderID returns before pReciverID is read, so the second string keeps
			// its old value.
			if ( !ParseString(ref p, ref pSenderID) )
				return false;			
			if ( !ParseString(ref p, ref pReciverID) )
				return false;
			return true;
		}
		
	}
	// C2M_SendEnergys
	public class C2M_SendEnergys:ProtocolBase
	{
		public string pSenderID = string.Empty;
 		public C2M_SendEnergys() 
		{
			ID = ProtocolID.C2M_SendEnergys;
		}
		public static C2M_SendEnergys Load(byte[] UnpackData)
		{
			C2M_SendEnergys p = new C2M_SendEnergys();
			p.Unpack(UnpackData);
			return p;
		}
		public static C2M_SendEnergys Load(string p)
		{
			C2M_SendEnergys instance = new C2M_SendEnergys();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Only the sender string follows the base members.
			packer.Pack_string(pSenderID);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			pSenderID = Unpacker.Get_string();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += pSenderID + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// The single string is the only field read after the optional base section.
			if ( !ParseString(ref p, ref pSenderID) )
				return false;
			return true;
		}
		
	}
	// M2A_SendEnergys
	public class M2A_SendEnergys:ProtocolBase
	{
		public long login_id;
		public string pSenderID = string.Empty;
		/// <summary>
		/// Starts empty so packing and printing a fresh instance handle an array of length zero.
		/// </summary>
		public string[] pReciverID = new string[0];
 		public M2A_SendEnergys() 
		{
			ID = ProtocolID.M2A_SendEnergys;
		}
		public static M2A_SendEnergys Load(byte[] UnpackData)
		{
			M2A_SendEnergys p = new M2A_SendEnergys();
			p.Unpack(UnpackData);
			return p;
		}
		public static M2A_SendEnergys Load(string p)
		{
			M2A_SendEnergys instance = new M2A_SendEnergys();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_string(pSenderID);
			// The string array is written last; GetArray_string reads it back in the layout
			// PackArray produces.
			packer.PackArray(pReciverID);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			pSenderID = Unpacker.Get_string();
			// Replaced with a new array read from the buffer.
			pReciverID=Unpacker.GetArray_string();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += login_id.ToString("x") + ",";
			ret += pSenderID + ",";
			// ArrayToString output is followed by a comma like every other field.
			ret += ArrayToString(pReciverID) + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			if ( !ParseLong(ref p, ref login_id) )
				return false;			
			if ( !ParseString(ref p, ref pSenderID) )
				return false;			
			// pReciverID is an out argument, so it is reassigned even when this step reports
			// false.
			if ( !ParseArray(ref p, out pReciverID) )
				return false;
			return true;
		}
		
	}
	// A2M_SendEnergys
	public class A2M_SendEnergys:ProtocolBase
	{
		public long login_id;
		public string pSenderID = string.Empty;
		public string[] pReciverID = new string[0];
 		public A2M_SendEnergys() 
		{
			ID = ProtocolID.A2M_SendEnergys;
		}
		public static A2M_SendEnergys Load(byte[] UnpackData)
		{
			A2M_SendEnergys p = new A2M_SendEnergys();
			p.Unpack(UnpackData);
			return p;
		}
		public static A2M_SendEnergys Load(string p)
		{
			A2M_SendEnergys instance = new A2M_SendEnergys();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_string(pSenderID);
			// Packing order is login_id, sender, then the receiver array; unpacking and parsing
			// follow it.
			packer.PackArray(pReciverID);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			pSenderID = Unpacker.Get_string();
			// The array is read last, so its length and contents come from the tail of the buffer.
			pReciverID=Unpacker.GetArray_string();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += login_id.ToString("x") + ",";
			ret += pSenderID + ",";
			ret += ArrayToString(pReciverID) + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			if ( !ParseLong(ref p, ref login_id) )
				return false;			
			if ( !ParseString(ref p, ref pSenderID) )
				return false;			
			// A failed array parse returns false after login_id and pSenderID have already been
			// set.
			if ( !ParseArray(ref p, out pReciverID) )
				return false;
			return true;
		}
		
	}
	// M2C_SendEnergys
	public class M2C_SendEnergys:ProtocolBase
	{
		public string[] pReciverID = new string[0];
 		public M2C_SendEnergys() 
		{
			ID = ProtocolID.M2C_SendEnergys;
		}
		public static M2C_SendEnergys Load(byte[] UnpackData)
		{
			M2C_SendEnergys p = new M2C_SendEnergys();
			p.Unpack(UnpackData);
			return p;
		}
		public static M2C_SendEnergys Load(string p)
		{
			M2C_SendEnergys instance = new M2C_SendEnergys();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The whole payload after the base members is this one array.
			packer.PackArray(pReciverID);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			pReciverID=Unpacker.GetArray_string();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			// Prints only the array text and a comma after any base section.
			ret += ArrayToString(pReciverID) + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// pReciverID is an out argument, so it is replaced on every call, success or not.
			if ( !ParseArray(ref p, out pReciverID) )
				return false;
			return true;
		}
		
	}
	// C2M_RequestFriendInfo
	public class C2M_RequestFriendInfo:ProtocolBase
	{
		public string pInviteId = string.Empty;
 		public C2M_RequestFriendInfo() 
		{
			ID = ProtocolID.C2M_RequestFriendInfo;
		}
		public static C2M_RequestFriendInfo Load(byte[] UnpackData)
		{
			C2M_RequestFriendInfo p = new C2M_RequestFriendInfo();
			p.Unpack(UnpackData);
			return p;
		}
		public static C2M_RequestFriendInfo Load(string p)
		{
			C2M_RequestFriendInfo instance = new C2M_RequestFriendInfo();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The invite id is the only field written after the base members.
			packer.Pack_string(pInviteId);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			pInviteId = Unpacker.Get_string();
		}
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += pInviteId + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			// The method succeeds or fails on this one string after the optional base section.
			if ( !ParseString(ref p, ref pInviteId) )
				return false;
			return true;
		}
		
	}	
	//M2A_RequestFriendInfo
	public class M2A_RequestFriendInfo:ProtocolBase
	{
		public long login_id;
		public ulong EndPointID;
		public string pInviteId = string.Empty;
 		public M2A_RequestFriendInfo() 
		{
			ID = ProtocolID.M2A_RequestFriendInfo;
		}
		public static M2A_RequestFriendInfo Load(byte[] UnpackData)
		{
			M2A_RequestFriendInfo p = new M2A_RequestFriendInfo();
			p.Unpack(UnpackData);
			return p;
		}
		public static M2A_RequestFriendInfo Load(string p)
		{
			M2A_RequestFriendInfo instance = new M2A_RequestFriendInfo();
			instance.Parse(p);
			return instance;
		}
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
            if ( packID ){
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();				
		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			// EndPointID is written as unsigned 64-bit and read back with Get_uint64, so the full
			// unsigned range survives packing.
			packer.Pack_uint64(EndPointID);
			packer.Pack_string(pInviteId);
		}
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if ( unpackID ){
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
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
			string ret = base.DefaultToString();
			if ( ret != string.Empty ){
				ret = "{" + ret + "},";
			}
			ret += login_id.ToString("x") + ",";
			// Printed as unsigned hex: an EndPointID of 4096 gives "1000,", and the maximum value
			// gives sixteen "f" characters.
			ret += EndPointID.ToString("x") + ",";
			ret += pInviteId + ",";
			
			return ret;
		}
		public override bool DefaultParse(ref string p)
		{
			if (p==string.Empty)
          		return true;		
			if ( p[0] == '{' )
			{
				string strTemp = p.Substring(1);
				if ( base.DefaultParse(ref strTemp) )
				{
					int nEndIndex = strTemp.IndexOf("},");
					if (nEndIndex>=0)
						p = strTemp.Substring(nEndIndex+2);
				}
			}			
			if ( !ParseLong(ref p, ref login_id) )
				return false;			
			// ParseULong pairs with the unsigned field; login_id before it goes through ParseLong.
			if ( !ParseULong(ref p, ref EndPointID) )
				return false;			
			// The invite id is read last, so a failure here leaves both numeric ids already
			// updated.
			if ( !ParseString(ref p, ref pInviteId) )
				return false;
			return true;
		}
		
	}	
}
#pragma warning restore 0219
