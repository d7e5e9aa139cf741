/*
 * Defines game protocol messages, each deriving from ProtocolBase and carrying a fixed ProtocolID
 * set in its constructor. Every class has two matching encodings. In the binary one, DefaultPack
 * can write the ID first as a 32-bit value, then PackMembers writes the fields in a fixed order
 * that UnpackMembers must read back identically. In the text one, DefaultToString writes each
 * field followed by a comma and DefaultParse reads them in the same order. Base-class content
 * comes first in both, and in text it is wrapped as "{...},". Composite messages nest other
 * messages or arrays of them, and the static Load overloads build an instance from bytes or text.
 */
using System;
using System.Linq;

using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Carries a 64-bit guild ID and a new master name, in that order on the wire and in text.
	/// </summary>
	public class C2M_MasterChange : ProtocolBase {

	    public long lGuildID;
	    /// <summary>
	    /// Defaults to empty, so a message built without setting it holds an empty name instead of
	    /// null.
	    /// </summary>
	    public string pNewMaster = string.Empty;
	
		public C2M_MasterChange()
		{
			// Every instance, including those made by Load, starts with this ID. DefaultUnpack
			// overwrites it only when asked to read the ID from the data.
			ID = ProtocolID.C2M_MasterChange;
		}

		/// <summary>
		/// Creates a fresh instance and fills it through the inherited Unpack, so callers get a
		/// populated message in one call.
		/// </summary>
		public static C2M_MasterChange Load(byte[] UnpackData)
		{
			C2M_MasterChange pTemp = new C2M_MasterChange();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		/// <summary>
		/// Text counterpart of the byte loader: fills a fresh instance from the comma-separated
		/// form that DefaultToString produces.
		/// </summary>
		public static C2M_MasterChange Load(string p)
		{
			C2M_MasterChange pTemp = new C2M_MasterChange();
			pTemp.Parse(p);
			return pTemp;
		}

		/// <summary>
		/// Builds the binary form in a new packer and stores the finished buffer in Data, replacing
		/// any earlier one. When packID is true the ID goes first as an unsigned 32-bit value, so
		/// the reader must be given the same flag to stay aligned.
		/// </summary>
		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			// PackMembers is virtual and starts with the base fields, so the layout is base
			// fields, then this class's fields.
			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		/// <summary>
		/// The order of these calls is the wire format: base members, the guild ID, then the name.
		/// UnpackMembers reads in the same order. Reordering or adding a field on only one side
		/// shifts every later read.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			packer.Pack_int64(lGuildID);
			packer.Pack_string(pNewMaster);
		}
		
		/// <summary>
		/// Mirror of DefaultPack: reads the optional leading ID, then the members, and stores the
		/// reader's final position in UnpackedIndex.
		/// </summary>
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				// The raw 32-bit value is cast to ProtocolID with no range check, so an unknown
				// code becomes an unnamed enum value rather than an error.
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			lGuildID = Unpacker.Get_int64();
			pNewMaster = Unpacker.Get_string();
		}
		
		/// <summary>
		/// Text form: the base part, if non-empty, wrapped as {base}, and then each field followed
		/// by a comma. Numbers are lowercase hex, so an empty base, lGuildID 255 and name abc give
		/// ff,abc,.
		/// </summary>
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			// A negative ID prints as its 64-bit two's-complement hex, so -1 becomes
			// ffffffffffffffff.
			result += lGuildID.ToString("x") + ",";
			result += pNewMaster + ",";

			return result;
		}

		/// <summary>
		/// Reads fields from p in the order DefaultToString writes them and returns false at the
		/// first one that fails, leaving that field and later ones as they were. An empty string
		/// counts as success and changes nothing.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			// A leading brace marks base-class content. The base parses the text after the brace,
			// and on success p moves past the first }, found, so the field parsers start at this
			// class's own values. If the base reports failure, p is left unchanged.
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						// The +2 skips both characters of the }, closer: if remain is 7},ff,abc,
						// then pos is 1 and p becomes ff,abc,.
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			// Each helper takes p by reference and is called in field order, matching the order
			// DefaultToString writes.
			if (!ParseLong(ref p, ref lGuildID)) return false;
			if (!ParseString(ref p, ref pNewMaster)) return false;
			
			return true;
		}
	}
}

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Like C2M_MasterChange but also carries a login ID and the previous master's name. Wire and
	/// text order is login_id, lGuildID, pOldMaster, pNewMaster.
	/// </summary>
	public class M2A_MasterChange : ProtocolBase {

	    public long login_id;
	    public long lGuildID;
	    /// <summary>
	    /// Both names default to empty, so an instance loaded from an empty string keeps empty
	    /// names rather than null.
	    /// </summary>
	    public string pOldMaster = string.Empty;
	    public string pNewMaster = string.Empty;
	
		public M2A_MasterChange()
		{
			ID = ProtocolID.M2A_MasterChange;
		}

		public static M2A_MasterChange Load(byte[] UnpackData)
		{
			M2A_MasterChange pTemp = new M2A_MasterChange();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static M2A_MasterChange Load(string p)
		{
			M2A_MasterChange pTemp = new M2A_MasterChange();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		/// <summary>
		/// Two 64-bit values come before the two strings. Both longs share a type, so swapping them
		/// on one side would raise no error but would mix up the IDs.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			packer.Pack_int64(login_id);
			packer.Pack_int64(lGuildID);
			packer.Pack_string(pOldMaster);
			packer.Pack_string(pNewMaster);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			login_id = Unpacker.Get_int64();
			lGuildID = Unpacker.Get_int64();
			pOldMaster = Unpacker.Get_string();
			pNewMaster = Unpacker.Get_string();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			// With an empty base part, login_id 16, lGuildID 1 and names a and b print as
			// 10,1,a,b,.
			result += login_id.ToString("x") + ",";
			result += lGuildID.ToString("x") + ",";
			result += pOldMaster + ",";
			result += pNewMaster + ",";

			return result;
		}

		/// <summary>
		/// Stops at the first failing field. For example, if the guild ID fails, login_id is
		/// already set while both names keep their earlier values.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			if (!ParseLong(ref p, ref login_id)) return false;
			if (!ParseLong(ref p, ref lGuildID)) return false;
			if (!ParseString(ref p, ref pOldMaster)) return false;
			if (!ParseString(ref p, ref pNewMaster)) return false;
			
			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Record pairing an unsigned 32-bit hero value with a signed 16-bit feeling. Other messages
	/// embed it singly or as an array.
	/// </summary>
	public class DB_HEROBOOK_DATA : ProtocolBase {

	    public uint hero;
	    public Int16 feeling;
	
		public DB_HEROBOOK_DATA()
		{
			ID = ProtocolID.DB_HEROBOOK_DATA;
		}

		public static DB_HEROBOOK_DATA Load(byte[] UnpackData)
		{
			DB_HEROBOOK_DATA pTemp = new DB_HEROBOOK_DATA();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static DB_HEROBOOK_DATA Load(string p)
		{
			DB_HEROBOOK_DATA pTemp = new DB_HEROBOOK_DATA();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			// The width of each Pack call must match its Get in UnpackMembers, or the reader
			// drifts by the difference in bytes.
			packer.Pack_uint32(hero);
			packer.Pack_int16(feeling);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			hero = Unpacker.Get_uint32();
			feeling = Unpacker.Get_int16();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			result += hero.ToString("x") + ",";
			// Int16 formats in hex at its own width, so a feeling of -1 prints as ffff, not
			// ffffffff.
			result += feeling.ToString("x") + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			if (!ParseUInt(ref p, ref hero)) return false;
			// ParseShort is the text counterpart for the Int16 field. For hero 3 and feeling 10,
			// with no base part, the text is 3,a,.
			if (!ParseShort(ref p, ref feeling)) return false;
			
			return true;
		}

        /// <summary>
        /// Builds a new entry for the given hero with feeling zero, keeping the ID set by the
        /// constructor.
        /// </summary>
        public static DB_HEROBOOK_DATA CreateHeroBook(uint h)
        {
            DB_HEROBOOK_DATA tmp = new DB_HEROBOOK_DATA();
            tmp.hero = h;
            tmp.feeling = 0;

            return tmp;
        }
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Record of an unsigned point value, a 64-bit update time and a signed 32-bit count, packed in
	/// that order.
	/// </summary>
	public class DB_POINT_RECORD : ProtocolBase {

	    public uint point;
	    public long update_time;
	    public Int32 count;
	
		public DB_POINT_RECORD()
		{
			ID = ProtocolID.DB_POINT_RECORD;
		}

		public static DB_POINT_RECORD Load(byte[] UnpackData)
		{
			DB_POINT_RECORD pTemp = new DB_POINT_RECORD();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static DB_POINT_RECORD Load(string p)
		{
			DB_POINT_RECORD pTemp = new DB_POINT_RECORD();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			packer.Pack_uint32(point);
			// update_time is written as a raw 64-bit integer, with no unit or clock conversion
			// here.
			packer.Pack_int64(update_time);
			packer.Pack_int32(count);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			point = Unpacker.Get_uint32();
			update_time = Unpacker.Get_int64();
			count = Unpacker.Get_int32();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			// With an empty base part, point 100, update_time 0 and count 5 print as 64,0,5,.
			result += point.ToString("x") + ",";
			result += update_time.ToString("x") + ",";
			result += count.ToString("x") + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			// Parse helpers follow the field types (ParseUInt, ParseLong, ParseInt), mirroring the
			// declarations and the pack order.
			if (!ParseUInt(ref p, ref point)) return false;
			if (!ParseLong(ref p, ref update_time)) return false;
			if (!ParseInt(ref p, ref count)) return false;
			
			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Record of a reward counter: a one-byte award type, a 64-bit update time and a signed 32-bit
	/// count.
	/// </summary>
	public class DB_AWARD_RECORD : ProtocolBase {

	    /// <summary>
	    /// Held as a raw byte, not as AWARD_TYPE, so any byte value packs and unpacks. Cast it to
	    /// the nested enum to interpret it.
	    /// </summary>
	    public byte AwardType;
	    public long UpdateTime;
	    public Int32 Count;
	
		public DB_AWARD_RECORD()
		{
			ID = ProtocolID.DB_AWARD_RECORD;
		}

		public static DB_AWARD_RECORD Load(byte[] UnpackData)
		{
			DB_AWARD_RECORD pTemp = new DB_AWARD_RECORD();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static DB_AWARD_RECORD Load(string p)
		{
			DB_AWARD_RECORD pTemp = new DB_AWARD_RECORD();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			packer.Pack_byte(AwardType);
			packer.Pack_int64(UpdateTime);
			packer.Pack_int32(Count);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			AwardType = Unpacker.Get_byte();
			UpdateTime = Unpacker.Get_int64();
			Count = Unpacker.Get_int32();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			// A byte in hex has no padding, so type 10 prints as a and type 14 as e.
			result += AwardType.ToString("x") + ",";
			result += UpdateTime.ToString("x") + ",";
			result += Count.ToString("x") + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			if (!ParseByte(ref p, ref AwardType)) return false;
			if (!ParseLong(ref p, ref UpdateTime)) return false;
			if (!ParseInt(ref p, ref Count)) return false;
			
			return true;
		}
		
		/// <summary>
		/// Byte-backed, so its values fit AwardType directly. Members run from 1 to 14 with no zero
		/// member, so a default record, whose AwardType is 0, matches none of them.
		/// </summary>
		public enum AWARD_TYPE : byte
		{
	       LOGIN_COUNT      = 0x1,	//  | 可领取的登陆次数
           KEEP_LOGIN       = 0x2,	//  | 可领取的连续登陆次数
           REPUTATION_DRAW  = 0x3,	//  | 1次声望抽卡次数
           EVERY_REPUTATION_DRAW    = 0x4,  //  | 每日可领取的1次声望抽卡次数
           REPUTATION_TEN_DRAW      = 0x5,  //  | 10次声望抽卡次数
           EVERY_REPUTATION_TEN_DRAW    = 0x6,  //  | 每日可领取的10次声望抽卡次数
           POINT_DRAW   = 0x7,  //  | 1次积分抽卡次数
           EVERY_POINT_DRAW     = 0x8,  //  | 每日可领取的1次积分抽卡次数
           POINT_TEN_DRAW   = 0x9,  //  | 10次积分抽卡次数
           EVERY_POINT_TEN_DRAW     = 10, //  | 每日可领取的10次积分抽卡次数
           BATTLE_COUNT     = 11,	//  | 战斗次数 
           COMBINE_HERO     = 12,	//  |合成卡片的数量
           RANKUP_HERO      = 13,	//  | 升级后的卡片数量
           LOGIN_MONTH      = 14,  //  | 有新物品要领取
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Message with no fields of its own: its content is only the ID and whatever the base class
	/// contributes.
	/// </summary>
	public class C2M_MONTHLOGIN : ProtocolBase {

	
		public C2M_MONTHLOGIN()
		{
			ID = ProtocolID.C2M_MONTHLOGIN;
		}

		public static C2M_MONTHLOGIN Load(byte[] UnpackData)
		{
			C2M_MONTHLOGIN pTemp = new C2M_MONTHLOGIN();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static C2M_MONTHLOGIN Load(string p)
		{
			C2M_MONTHLOGIN pTemp = new C2M_MONTHLOGIN();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		/// <summary>
		/// Nothing beyond the base fields is written, so with packID false the bytes come only from
		/// the base.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

		}
		
		/// <summary>
		/// With no own fields, the result is either empty or the wrapped base part.
		/// </summary>
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			

			return result;
		}

		/// <summary>
		/// Only the base part is parsed; anything after the first }, is not read.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			

			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Reply combining an award record, resource and point updates, and a flag, packed as three
	/// nested messages followed by the flag.
	/// </summary>
	public class M2C_MONTHLOGIN : ProtocolBase {

		public bool bHaveNewAeard;
	    /// <summary>
	    /// These nested fields start as fresh instances and are reassigned by UnpackMembers and
	    /// DefaultParse, so a reference taken before those calls may not be the current object.
	    /// </summary>
	    public DB_AWARD_RECORD AwardRecord = new DB_AWARD_RECORD();
	    public M2C_Resources Resources = new M2C_Resources();
	    public M2C_UpdatePoint Points = new M2C_UpdatePoint();

	
		public M2C_MONTHLOGIN()
		{
			ID = ProtocolID.M2C_MONTHLOGIN;
		}

		public static M2C_MONTHLOGIN Load(byte[] UnpackData)
		{
			M2C_MONTHLOGIN pTemp = new M2C_MONTHLOGIN();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static M2C_MONTHLOGIN Load(string p)
		{
			M2C_MONTHLOGIN pTemp = new M2C_MONTHLOGIN();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			// Each nested message is packed with a false argument, and the matching
			// GetProtocolBase calls pass false too; keep the two sides matched. The bool comes
			// after all three.
			packer.PackProtocolBase(AwardRecord, false);
			packer.PackProtocolBase(Resources, false);
			packer.PackProtocolBase(Points, false);

			packer.Pack_boolean(bHaveNewAeard);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			// Reads follow the pack order exactly: award record, resources, points, then the flag.
			AwardRecord = Unpacker.GetProtocolBase<DB_AWARD_RECORD>(false);
			Resources = Unpacker.GetProtocolBase<M2C_Resources>(false);
			Points = Unpacker.GetProtocolBase<M2C_UpdatePoint>(false);

			bHaveNewAeard = Unpacker.Get_boolean();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			

			// Each nested message's own text is wrapped in braces so its inner commas stay
			// grouped. The flag prints as 1 or 0, so an empty award record with an empty base
			// prints as {0,0,0,},.
			result += "{" + AwardRecord.ToString() + "},";
			result += "{" + Resources.ToString() + "},";
			result += "{" + Points.ToString() + "},";
			result += (bHaveNewAeard ? "1" : "0") + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			// ParseProtocol assigns each nested field through out, so the field a failure stops on
			// is reassigned too, while later ones keep their earlier objects.
			if (!ParseProtocol<DB_AWARD_RECORD>(ref p, out AwardRecord)) return false;
			if (!ParseProtocol<M2C_Resources>(ref p, out Resources)) return false;
			if (!ParseProtocol<M2C_UpdatePoint>(ref p, out Points)) return false;
			// Pairs with the 1 or 0 written for the flag in DefaultToString.
			if (!ParseBool(ref p, ref bHaveNewAeard)) return false;

			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Request naming one book entry by an unsigned 32-bit ID, its only field after the base part.
	/// </summary>
	public class C2M_GetAdventurerBookBonus : ProtocolBase {

	    public uint uBookID;
	
		public C2M_GetAdventurerBookBonus()
		{
			ID = ProtocolID.C2M_GetAdventurerBookBonus;
		}

		public static C2M_GetAdventurerBookBonus Load(byte[] UnpackData)
		{
			C2M_GetAdventurerBookBonus pTemp = new C2M_GetAdventurerBookBonus();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static C2M_GetAdventurerBookBonus Load(string p)
		{
			C2M_GetAdventurerBookBonus pTemp = new C2M_GetAdventurerBookBonus();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			packer.Pack_uint32(uBookID);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			uBookID = Unpacker.Get_uint32();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			// Printed in hex, so uBookID 4096 becomes 1000.
			result += uBookID.ToString("x") + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			if (!ParseUInt(ref p, ref uBookID)) return false;
			
			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Reply carrying an updated hero-book entry and a bonus record, both nested messages.
	/// </summary>
	public class M2C_GettAdventurerBookBonus : ProtocolBase {

	    public DB_HEROBOOK_DATA dbBookData = new DB_HEROBOOK_DATA();
	    public DB_ACTIVITYAWARD_DATA bonusData = new DB_ACTIVITYAWARD_DATA();
	
		public M2C_GettAdventurerBookBonus()
		{
			ID = ProtocolID.M2C_GettAdventurerBookBonus;
		}

		public static M2C_GettAdventurerBookBonus Load(byte[] UnpackData)
		{
			M2C_GettAdventurerBookBonus pTemp = new M2C_GettAdventurerBookBonus();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static M2C_GettAdventurerBookBonus Load(string p)
		{
			M2C_GettAdventurerBookBonus pTemp = new M2C_GettAdventurerBookBonus();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			// Packed as the book entry and then the bonus, each with the same false argument that
			// UnpackMembers repeats.
			packer.PackProtocolBase(dbBookData, false);
			packer.PackProtocolBase(bonusData, false);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			dbBookData = Unpacker.GetProtocolBase<DB_HEROBOOK_DATA>(false);
			bonusData = Unpacker.GetProtocolBase<DB_ACTIVITYAWARD_DATA>(false);
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			

			// Each nested message is wrapped in braces, so an entry for hero 2 with feeling 1 and
			// no base parts starts the text as {2,1,},.
			result += "{" + dbBookData.ToString() + "},";
			result += "{" + bonusData.ToString() + "},";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			// Parsed in the same order as written: the book entry, then the bonus.
			if (!ParseProtocol<DB_HEROBOOK_DATA>(ref p, out dbBookData)) return false;
			if (!ParseProtocol<DB_ACTIVITYAWARD_DATA>(ref p, out bonusData)) return false;
			
			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Field-less request: like C2M_MONTHLOGIN, only its ID and base content are sent.
	/// </summary>
	public class C2M_RequestInitAdventurerBook : ProtocolBase {

	
		public C2M_RequestInitAdventurerBook()
		{
			ID = ProtocolID.C2M_RequestInitAdventurerBook;
		}

		public static C2M_RequestInitAdventurerBook Load(byte[] UnpackData)
		{
			C2M_RequestInitAdventurerBook pTemp = new C2M_RequestInitAdventurerBook();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static C2M_RequestInitAdventurerBook Load(string p)
		{
			C2M_RequestInitAdventurerBook pTemp = new C2M_RequestInitAdventurerBook();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			

			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Carries a list of hero-book entries as a single array field.
	/// </summary>
	public class M2C_UpdateAdventurerBook : ProtocolBase {

	    /// <summary>
	    /// Starts as an empty array rather than null, so an unfilled message represents zero
	    /// entries.
	    /// </summary>
	    public DB_HEROBOOK_DATA[] dbBookData = {};
	
		public M2C_UpdateAdventurerBook()
		{
			ID = ProtocolID.M2C_UpdateAdventurerBook;
		}

		public static M2C_UpdateAdventurerBook Load(byte[] UnpackData)
		{
			M2C_UpdateAdventurerBook pTemp = new M2C_UpdateAdventurerBook();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static M2C_UpdateAdventurerBook Load(string p)
		{
			M2C_UpdateAdventurerBook pTemp = new M2C_UpdateAdventurerBook();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			// PackArray writes the whole array, and GetArray_ProtocolBase reads it back as
			// DB_HEROBOOK_DATA elements. The element type must match on both sides.
			packer.PackArray(dbBookData);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			dbBookData = Unpacker.GetArray_ProtocolBase<DB_HEROBOOK_DATA>();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			

			// ArrayToString renders all entries as one field followed by a single comma.
			result += ArrayToString(dbBookData) + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			// ParseArray replaces the array through out with the entries read from p.
			if (!ParseArray<DB_HEROBOOK_DATA>(ref p, out dbBookData)) return false;
			
			return true;
		}
	}
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Request pairing an explore map ID with an array of 64-bit values in Heros.
	/// </summary>
	public class C2M_HeroExplore : ProtocolBase {

	    public uint ExploreMapID;
	    /// <summary>
	    /// Empty by default, so a request built without heroes sends a zero-length array.
	    /// </summary>
	    public Int64[] Heros = {};
	
		public C2M_HeroExplore()
		{
			ID = ProtocolID.C2M_HeroExplore;
		}

		public static C2M_HeroExplore Load(byte[] UnpackData)
		{
			C2M_HeroExplore pTemp = new C2M_HeroExplore();
			pTemp.Unpack(UnpackData);
			return pTemp;
		}

		public static C2M_HeroExplore Load(string p)
		{
			C2M_HeroExplore pTemp = new C2M_HeroExplore();
			pTemp.Parse(p);
			return pTemp;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();

			if (packID)
			{
				packer.PackU32((UInt32)(ID));
			}

			PackMembers(ref packer);

			Data = packer.GetBuffer();

		}
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);

			// Map ID first, then the array. UnpackMembers reads a uint32 and then GetArray_int64
			// in that order.
			packer.Pack_uint32(ExploreMapID);
			packer.PackArray(Heros);
		}
		
		public override void DefaultUnpack(byte[] UnpackData,bool unpackID) {
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				ID = (ProtocolID)(unpacker.GetU32());
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);

			ExploreMapID = Unpacker.Get_uint32();
			Heros = Unpacker.GetArray_int64();
		}
		
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if(result != String.Empty)
			{
				result = '{' + result + "},";
			}
			
			result += ExploreMapID.ToString("x") + ",";
			// The whole array becomes one field followed by a single comma, after the hex map ID.
			result += ArrayToString(Heros) + ",";

			return result;
		}

		public override bool DefaultParse(ref string p)
		{
			if(String.Empty == p)
			{
				return true;
			}
			
			if(p[0] == '{')
			{
				string remain = p.Substring(1);
				if(base.DefaultParse(ref remain))
				{
					  // strip of base member from p.
					int pos = remain.IndexOf("},");
					if(pos >= 0)
					{
						p = remain.Substring(pos+2);
					}
				}
			}		
			
			if (!ParseUInt(ref p, ref ExploreMapID)) return false;
			// The element type is inferred from Heros, so this reads an Int64 array.
			if (!ParseArray(ref p, out Heros)) return false;
			
			return true;
		}
	}
}
