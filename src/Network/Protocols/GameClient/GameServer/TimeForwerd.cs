/*
 * Converts four message types between binary buffers and a comma-separated text form: an inventory
 * item record, a mail record with bit flags, a per-account snapshot that nests mails and other
 * records, and a reconnect request. Each type works the same way. DefaultPack writes an optional
 * ID and then PackMembers, and DefaultUnpack reads an optional ID and then UnpackMembers.
 * DefaultToString and DefaultParse walk the same fields as text. Neither format carries field
 * names, so the field order in every writer must match its reader exactly, with base-class fields
 * always first.
 */
#pragma warning disable 109


using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer {
/// <summary>
/// Holds one item stack. Only the six public fields go through packing and text. The game-data
/// entry in itemdata is a local cache.
/// </summary>
public class DB_ITEM_DATA : ProtocolBase {
    public long UniqID;
    public uint ItemID;
    public int Num;
    public long PlayerID;
    public long HeroID;
    public byte cFlag;
    /// <summary>
    /// Cache behind ItemData. It is never packed or parsed, so a freshly unpacked or parsed record
    /// has it null until ItemData is first read.
    /// </summary>
    TELRELIN.GameData._ITEMDATA_ itemdata;
    
    public DB_ITEM_DATA() {
		ID = ProtocolID.DB_ITEM_DATA;
	}
    
    /// <summary>
    /// Builds a blank record and fills it from bytes through the base Unpack. The new static gives
    /// callers the typed result instead of the base type.
    /// </summary>
    public new static DB_ITEM_DATA Load(byte[] UnpackData) {
		DB_ITEM_DATA message = new DB_ITEM_DATA();
		message.Unpack(UnpackData);
		return message;
	}
    
    /// <summary>
    /// Works like the byte overload but fills the record from the text form that DefaultToString
    /// produces.
    /// </summary>
    public new static DB_ITEM_DATA Load(string p) {
		DB_ITEM_DATA message = new DB_ITEM_DATA();
		message.Parse(p);
		return message;
	}
    
    /// <summary>
    /// The result is stored in Data. When packID is true, the 32-bit ID goes first, so the reader
    /// must call DefaultUnpack with the same flag or every later field is read from the wrong
    /// offset.
    /// </summary>
    public override void DefaultPack(bool packID) {
		BinaryPacker packer = new BinaryPacker();
		if(packID)
			packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
    
    /// <summary>
    /// This sequence is the wire layout: base fields, then UniqID, ItemID, Num, PlayerID, HeroID
    /// and cFlag. UnpackMembers must read the same types in the same order.
    /// </summary>
    public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		packer.Pack_int64(UniqID);
		packer.Pack_uint32((uint)ItemID);
		packer.Pack_int32(Num);
		packer.Pack_int64(PlayerID);
		packer.Pack_int64(HeroID);
		packer.Pack_byte(cFlag);
	}
    
    public override void DefaultUnpack (byte[] UnpackData, bool unpackID) {
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID)
			ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		// Keeps the reader's final position, which marks where this message's bytes ended inside
		// UnpackData.
		UnpackedIndex = unpacker.Index;
	}
    
    public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		UniqID = Unpacker.Get_int64();
		ItemID = Unpacker.Get_uint32();
		Num = Unpacker.Get_int32();
		PlayerID = Unpacker.Get_int64();
		HeroID = Unpacker.Get_int64();
		cFlag = Unpacker.Get_byte();
	}
    
    /// <summary>
    /// Writes each value in lowercase hex followed by a comma. For example, UniqID 255, ItemID 16,
    /// Num 2 and zeros elsewhere give "ff,10,2,0,0,0,". A non-empty base string is put first as
    /// "{base},".
    /// </summary>
    public override string DefaultToString() {
		string s = base.DefaultToString();
		if(s!=string.Empty)
			s = "{" + s + "},";
		s += UniqID.ToString("x") + ",";
		s += ItemID.ToString("x") + ",";
		s += Num.ToString("x") + ",";
		s += PlayerID.ToString("x") + ",";
		s += HeroID.ToString("x") + ",";
		s += cFlag.ToString("x") + ",";
		return s;
	}
    
    /// <summary>
    /// Reverses DefaultToString. An empty string counts as success and leaves every field as it
    /// was.
    /// </summary>
    public override bool DefaultParse(ref string p) {
		if(p == string.Empty)
			return true;
		// A leading brace marks the base-class section. The base parses a copy without the brace,
		// and only if that succeeds does p move to just past the first "}," left in the copy.
		if(p[0] == '{') {
			string copy = p.Substring(1);
			if(base.DefaultParse(ref copy)) {
				int index = copy.IndexOf("},");
				if(index >= 0)
					p = copy.Substring(index + 2);
			}
		}
		// The helpers take p by ref, and the first failure returns false at once. Fields read
		// before the failure keep their new values, and the later ones keep their old values.
		if(!ParseLong(ref p, ref UniqID))
			return false;
		if(!ParseUInt(ref p, ref ItemID))
			return false;
		if(!ParseInt(ref p, ref Num))
			return false;
		if(!ParseLong(ref p, ref PlayerID))
			return false;
		if(!ParseLong(ref p, ref HeroID))
			return false;
		if(!ParseByte(ref p, ref cFlag))
			return false;
		return true;
	}
    
    /// <summary>
    /// Looks up the game-data entry for ItemID and caches it. The lookup runs again whenever the
    /// cache is null or reports itself not Valid, so an unpacked record pays for one lookup on
    /// first access.
    /// </summary>
    public TELRELIN.GameData._ITEMDATA_ ItemData { get { 
			if(itemdata == null || !itemdata.Valid)
				itemdata = TELRELIN.GameData._GAMEDATA_<uint, TELRELIN.GameData._ITEMDATA_>.GetData(ItemID);
			return itemdata;
		} }
    
    /// <summary>
    /// Returns null when the item ID has no game-data entry, so callers must check the result.
    /// Otherwise it returns a record owned by loginID, with HeroID left at 0, cFlag at 0 and the
    /// looked-up entry already cached.
    /// </summary>
    public static DB_ITEM_DATA CreateItem(uint item, int num, long loginID)
		{
			var data = TELRELIN.GameData._GAMEDATA_<uint, TELRELIN.GameData._ITEMDATA_>.GetData(item);
			if (data == null)
				return null;

			DB_ITEM_DATA itemdata = new DB_ITEM_DATA();
			itemdata.UniqID = Utility.BigTime();
			itemdata.PlayerID = loginID;
			itemdata.ItemID = (uint)item;
			itemdata.Num = Convert.ToInt32(num);
			itemdata.cFlag = 0;
			// Seeding the cache with the entry found above saves ItemData a second lookup.
			itemdata.itemdata = data;
			return itemdata;
		}
}
/// <summary>
/// Mail record. Type is a byte, and the MAILTYPE constants (1 to 7) and the nested MAIL_TYPE enum
/// both fit in it. The string fields start as empty strings rather than null.
/// </summary>
public class M2C_DB_MAIL_DATA : ProtocolBase {
    
    public const int MAILTYPE_Item = 1;
    
    public const int MAILTYPE_Hero = 2;
    
    public const int MAILTYPE_Reputation = 3;
    
    public const int MAILTYPE_Money = 4;
    
    public const int MAILTYPE_Point = 5;
    
    public const int MAILTYPE_AP = 6;
    
    public const int MAILTYPE_EXP = 7;
    
    public long UniqID;

    /// MAIL_TYPE
    public byte Type;
    
    public string SenderID = string.Empty;
    
    public string Sender = string.Empty;
    
    public byte SenderType;
    
    public string ReceiverID = string.Empty;
    
    public string Receiver = string.Empty;
    
    public string Title = string.Empty;
    
    public string Content = string.Empty;

    /// flag&0x80000000: 附件锁定
    public uint flag;
    
    public long SendTime;
    
    /// <summary>
    /// Nested hero record, packed without its own ID. UnpackMembers and DefaultParse reassign this
    /// field to the object they read, so references to the old object are not updated.
    /// </summary>
    public DB_HERO_DATA Leader = new DB_HERO_DATA();

    public string pGet1 = string.Empty;

    public string pGet2 = string.Empty;
    
    public M2C_DB_MAIL_DATA() {
		ID = ProtocolID.M2C_DB_MAIL_DATA;
	}

    public new static M2C_DB_MAIL_DATA Load(byte[] UnpackData) {
		M2C_DB_MAIL_DATA message = new M2C_DB_MAIL_DATA();
		message.Unpack(UnpackData);
		return message;
	}
    
    public new static M2C_DB_MAIL_DATA Load(string p) {
		M2C_DB_MAIL_DATA message = new M2C_DB_MAIL_DATA();
		message.Parse(p);
		return message;
	}
    
    public override void DefaultPack(bool packID) {
		BinaryPacker packer = new BinaryPacker();
		if(packID)
			packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
    
    public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		packer.Pack_int64(UniqID);
		packer.Pack_byte(Type);
		packer.Pack_string(SenderID);
		packer.Pack_string(Sender);
		packer.Pack_byte(SenderType);
		packer.Pack_string(ReceiverID);
		packer.Pack_string(Receiver);
		packer.Pack_string(Title);
		packer.Pack_string(Content);
		// The whole flag word is packed, so the lock, read and taken bits handled below travel
		// together with any other bits set in it.
		packer.Pack_uint32(flag);
		packer.Pack_int64(SendTime);
		packer.PackProtocolBase(Leader, false);
		packer.Pack_string(pGet1);
		packer.Pack_string(pGet2);
	}
    
    public override void DefaultUnpack (byte[] UnpackData, bool unpackID) {
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID)
			ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
    
    public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		UniqID = Unpacker.Get_int64();
		Type = Unpacker.Get_byte();
		SenderID = Unpacker.Get_string();
		Sender = Unpacker.Get_string();
		SenderType = Unpacker.Get_byte();
		ReceiverID = Unpacker.Get_string();
		Receiver = Unpacker.Get_string();
		Title = Unpacker.Get_string();
		Content = Unpacker.Get_string();
		flag = Unpacker.Get_uint32();
		SendTime = Unpacker.Get_int64();
		Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
		pGet1 = Unpacker.Get_string();
		pGet2 = Unpacker.Get_string();
	}
    
    public override string DefaultToString() {
		string s = base.DefaultToString();
		if(s!=string.Empty)
			s = "{" + s + "},";
		s += UniqID.ToString("x") + ",";
		s += Type.ToString("x") + ",";
		s += SenderID + ",";
		s += Sender + ",";
		s += SenderType.ToString("x") + ",";
		s += ReceiverID + ",";
		s += Receiver + ",";
		s += Title + ",";
		s += Content + ",";
		s += flag.ToString("x") + ",";
		s += SendTime.ToString("x") + ",";
		// The nested record's text is wrapped in braces so that it sits in this record's
		// comma-separated list as a single section.
		s += "{" + Leader.ToString() + "},";
		s += pGet1 + ",";
		s += pGet2 + ",";
		return s;
	}
    
    public override bool DefaultParse(ref string p) {
		if(p == string.Empty)
			return true;
		if(p[0] == '{') {
			string copy = p.Substring(1);
			if(base.DefaultParse(ref copy)) {
				int index = copy.IndexOf("},");
				if(index >= 0)
					p = copy.Substring(index + 2);
			}
		}
		if(!ParseLong(ref p, ref UniqID))
			return false;
		if(!ParseByte(ref p, ref Type))
			return false;
		if(!ParseString(ref p, ref SenderID))
			return false;
		if(!ParseString(ref p, ref Sender))
			return false;
		if(!ParseByte(ref p, ref SenderType))
			return false;
		if(!ParseString(ref p, ref ReceiverID))
			return false;
		if(!ParseString(ref p, ref Receiver))
			return false;
		if(!ParseString(ref p, ref Title))
			return false;
		if(!ParseString(ref p, ref Content))
			return false;
		if(!ParseUInt(ref p, ref flag))
			return false;
		if(!ParseLong(ref p, ref SendTime))
			return false;
		// Reads the braced Leader section. Because the parameter is out, Leader is replaced by
		// whatever ParseProtocol assigns, even when it returns false.
		if(!ParseProtocol<DB_HERO_DATA>(ref p, out Leader))
			return false;
		if(!ParseString(ref p, ref pGet1))
			return false;
		if(!ParseString(ref p, ref pGet2))
			return false;
		return true;
	}
    
    /// <summary>
    /// Tests bit 31 of flag. For example, 0x80000001 gives true and 0x00000001 gives false.
    /// </summary>
    public bool IsLock() {
			return (flag & 0x80000000) != 0;
		}
    
    /// <summary>
    /// Sets or clears only bit 31. Unlocking 0x80000001 gives 0x80000001 &amp; 0x7FFFFFFF =
    /// 0x00000001, and the lower bits are kept.
    /// </summary>
    public void SetLock(bool Lock) {
			if(Lock)
				flag = flag | 0x80000000;
			else
				flag = flag & 0x7FFFFFFF;
		}
    
    /// <summary>
    /// Tests bit 30. A flag of 0xC0000000 reports both locked and read.
    /// </summary>
    public bool IsRead() {
			return (flag & 0x40000000) != 0;
		}
    
    /// <summary>
    /// The mask 0xBFFFFFFF has every bit set except bit 30, so clearing the read bit turns
    /// 0xC0000001 into 0x80000001.
    /// </summary>
    public void SetRead(bool read) {
			if(read)
				flag = flag | 0x40000000;
			else
				flag = flag & 0xBFFFFFFF;
		}
    
    /// <summary>
    /// Tests bit 29, independent of the lock and read bits.
    /// </summary>
    public bool IsGetItem() {
			return (flag & 0x20000000) != 0;
		}
    
    /// <summary>
    /// The mask 0xDFFFFFFF clears only bit 29. For example, 0xE0000000 becomes 0xC0000000 and stays
    /// locked and read.
    /// </summary>
    public void SetGetItem(bool getitem) {
			if(getitem)
				flag = flag | 0x20000000;
			else
				flag = flag & 0xDFFFFFFF;
		}

    
    /// <summary>
    /// Nested enum backed by a byte, the same width as the Type field. Nothing in this class
    /// converts between the enum and Type.
    /// </summary>
    public enum MAIL_TYPE : byte {
        
        GOVERNMENT = 0,
        
        PLAYER = 1,
    }
}
/// <summary>
/// Account snapshot. It holds scalar counters, limits and times, followed by arrays of nested
/// records and two single nested records, all in one fixed order across the four conversion
/// methods.
/// </summary>
public class M2C_SelfData : ProtocolBase {
    
    public long login_id;
    
    public long lPoints;
    
    public long lFreePoints;

    public long lTotalPoints;

    public long lTotalFreePoints;
    
    public string pName = string.Empty;

    /// 账号标志位
    public uint uFlag;

    /// 账号类型
    public byte cType;
    
    public byte cServant;
    
    /// <summary>
    /// Every array field starts as an empty array rather than null, so a new instance has empty
    /// lists in place of each array.
    /// </summary>
    public uint[] Map = new uint[0];
    
    /// <summary>
    /// Single nested record, packed without its own ID. Unpacking or parsing replaces it with a new
    /// object.
    /// </summary>
    public M2C_Resources ResourcesData = new M2C_Resources();
    
    public string pMessage = string.Empty;
    
    public long lgovernment;
    
    public string pInviteId = string.Empty;

    public long lFriendNumber;

    /// 武将背包限制
    public int HeroLimit;

    /// 物品背包限制
    public int ItemLimit;

    /// 好友扩展上限
    public int FriendLimitEx;

    /// 队长
    public long lLeader;
    
    public uint uBuyEnergyTimes;
    
    public long lBuyEnergyTimesDate;
    
    public long lLoginToday;

    /// 到期时间
    public long lVipTime;

    /// 已邀请数
    public uint InviteNumber;

    /// 是否被邀请
    public bool IsInvite;
    
    public M2C_DB_FRIEND_DATA[] FriendList = new M2C_DB_FRIEND_DATA[0];

    /// 检查交友信息
    public M2C_DB_CHECKFRIEND_DATA[] CheckCFriendList = new M2C_DB_CHECKFRIEND_DATA[0];
    
    public DB_GUILDMEMBER_DATA[] ApplayGuildList = new DB_GUILDMEMBER_DATA[0];
    
    public M2C_ACTIVITYLOG_DATA[] ActivityLogData = new M2C_ACTIVITYLOG_DATA[0];

    /// 武将图鉴
    public DB_HEROBOOK_DATA[] HeroBook = new DB_HEROBOOK_DATA[0];
    
    public M2C_DB_MAIL_DATA[] MailData = new M2C_DB_MAIL_DATA[0];
    
    public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();
    
    public DB_EXPLOREMAP_DATA[] ExploreMaps = new DB_EXPLOREMAP_DATA[0];

    /// 公会BOSS记录
    public DB_GUILDBOSS_RECORD_DATA[] m_GuildBossRecordList = new DB_GUILDBOSS_RECORD_DATA[0];

    /// 成就全图领取标志
    public byte cAchievementGet;

    /// 最近是否领取成就全图奖励时间
    public long AchievementTime;

    /// 点金手指标志
    public byte cGoldFinger;

    /// 设置点金手指的时间
    public long lGoldFingerTime;
    
    public M2C_SelfData() {
		ID = ProtocolID.M2C_SelfData;
	}
    
    public new static M2C_SelfData Load(byte[] UnpackData) {
		M2C_SelfData message = new M2C_SelfData();
		message.Unpack(UnpackData);
		return message;
	}
    
    public new static M2C_SelfData Load(string p) {
		M2C_SelfData message = new M2C_SelfData();
		message.Parse(p);
		return message;
	}
    
    public override void DefaultPack(bool packID) {
		BinaryPacker packer = new BinaryPacker();
		if(packID)
			packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
    
    /// <summary>
    /// The wire layout is exactly this sequence. A new field must go in the same slot in
    /// UnpackMembers, DefaultToString and DefaultParse, or every field after it is read from the
    /// wrong place.
    /// </summary>
    public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		packer.Pack_int64(login_id);
		packer.Pack_int64(lPoints);
		packer.Pack_int64(lFreePoints);
		packer.Pack_int64(lTotalPoints);
		packer.Pack_int64(lTotalFreePoints);
		packer.Pack_string(pName);
		packer.Pack_uint32(uFlag);
		packer.Pack_byte(cType);
		packer.Pack_byte(cServant);
		// Map uses the uint array overload, and GetArray_uint32 reads it back in the same slot.
		packer.PackArray(Map);
		packer.PackProtocolBase(ResourcesData, false);
		packer.Pack_string(pMessage);
		packer.Pack_int64(lgovernment);
		packer.Pack_string(pInviteId);
		packer.Pack_int64(lFriendNumber);
		packer.Pack_int32(HeroLimit);
		packer.Pack_int32(ItemLimit);
		packer.Pack_int32(FriendLimitEx);
		packer.Pack_int64(lLeader);
		packer.Pack_uint32(uBuyEnergyTimes);
		packer.Pack_int64(lBuyEnergyTimesDate);
		packer.Pack_int64(lLoginToday);
		packer.Pack_int64(lVipTime);
		packer.Pack_uint32(InviteNumber);
		// Packs one boolean. The text form writes it as "1," or "0,".
		packer.Pack_boolean(IsInvite);
		packer.PackArray(FriendList);
		packer.PackArray(CheckCFriendList);
		packer.PackArray(ApplayGuildList);
		packer.PackArray(ActivityLogData);
		packer.PackArray(HeroBook);
		packer.PackArray(MailData);
		// WorldBoss is packed inline without an ID, between the mail array and the explore-map
		// array.
		packer.PackProtocolBase(WorldBoss, false);
		packer.PackArray(ExploreMaps);
		packer.PackArray(m_GuildBossRecordList);
		packer.Pack_byte(cAchievementGet);
		packer.Pack_int64(AchievementTime);
		packer.Pack_byte(cGoldFinger);
		packer.Pack_int64(lGoldFingerTime);
	}
    
    public override void DefaultUnpack (byte[] UnpackData, bool unpackID) {
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID)
			ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
    
    public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		login_id = Unpacker.Get_int64();
		lPoints = Unpacker.Get_int64();
		lFreePoints = Unpacker.Get_int64();
		lTotalPoints = Unpacker.Get_int64();
		lTotalFreePoints = Unpacker.Get_int64();
		pName = Unpacker.Get_string();
		uFlag = Unpacker.Get_uint32();
		cType = Unpacker.Get_byte();
		cServant = Unpacker.Get_byte();
		Map = Unpacker.GetArray_uint32();
		ResourcesData = Unpacker.GetProtocolBase<M2C_Resources>(false);
		pMessage = Unpacker.Get_string();
		lgovernment = Unpacker.Get_int64();
		pInviteId = Unpacker.Get_string();
		lFriendNumber = Unpacker.Get_int64();
		HeroLimit = Unpacker.Get_int32();
		ItemLimit = Unpacker.Get_int32();
		FriendLimitEx = Unpacker.Get_int32();
		lLeader = Unpacker.Get_int64();
		uBuyEnergyTimes = Unpacker.Get_uint32();
		lBuyEnergyTimesDate = Unpacker.Get_int64();
		lLoginToday = Unpacker.Get_int64();
		lVipTime = Unpacker.Get_int64();
		InviteNumber = Unpacker.Get_uint32();
		IsInvite = Unpacker.Get_boolean();
		// Each array reader is typed by its element and must match the PackArray call in the same
		// position. The arrays it returns replace the field values outright.
		FriendList = Unpacker.GetArray_ProtocolBase<M2C_DB_FRIEND_DATA>();
		CheckCFriendList = Unpacker.GetArray_ProtocolBase<M2C_DB_CHECKFRIEND_DATA>();
		ApplayGuildList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
		ActivityLogData = Unpacker.GetArray_ProtocolBase<M2C_ACTIVITYLOG_DATA>();
		HeroBook = Unpacker.GetArray_ProtocolBase<DB_HEROBOOK_DATA>();
		MailData = Unpacker.GetArray_ProtocolBase<M2C_DB_MAIL_DATA>();
		WorldBoss = Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>(false);
		ExploreMaps = Unpacker.GetArray_ProtocolBase<DB_EXPLOREMAP_DATA>();
		m_GuildBossRecordList = Unpacker.GetArray_ProtocolBase<DB_GUILDBOSS_RECORD_DATA>();
		cAchievementGet = Unpacker.Get_byte();
		AchievementTime = Unpacker.Get_int64();
		cGoldFinger = Unpacker.Get_byte();
		lGoldFingerTime = Unpacker.Get_int64();
	}
    
    public override string DefaultToString() {
		string s = base.DefaultToString();
		if(s!=string.Empty)
			s = "{" + s + "},";
		s += login_id.ToString("x") + ",";
		s += lPoints.ToString("x") + ",";
		s += lFreePoints.ToString("x") + ",";
		s += lTotalPoints.ToString("x") + ",";
		s += lTotalFreePoints.ToString("x") + ",";
		s += pName + ",";
		s += uFlag.ToString("x") + ",";
		s += cType.ToString("x") + ",";
		s += cServant.ToString("x") + ",";
		// Arrays are rendered by ArrayToString, while single nested records are wrapped in braces,
		// so each one fills one slot in this record's list.
		s += ArrayToString(Map) + ",";
		s += "{" + ResourcesData.ToString() + "},";
		s += pMessage + ",";
		s += lgovernment.ToString("x") + ",";
		s += pInviteId + ",";
		s += lFriendNumber.ToString("x") + ",";
		s += HeroLimit.ToString("x") + ",";
		s += ItemLimit.ToString("x") + ",";
		s += FriendLimitEx.ToString("x") + ",";
		s += lLeader.ToString("x") + ",";
		s += uBuyEnergyTimes.ToString("x") + ",";
		s += lBuyEnergyTimesDate.ToString("x") + ",";
		s += lLoginToday.ToString("x") + ",";
		s += lVipTime.ToString("x") + ",";
		s += InviteNumber.ToString("x") + ",";
		// The whole conditional is appended, so IsInvite adds "1," when true and "0," when false.
		s += IsInvite ? "1," : "0,";
		s += ArrayToString(FriendList) + ",";
		s += ArrayToString(CheckCFriendList) + ",";
		s += ArrayToString(ApplayGuildList) + ",";
		s += ArrayToString(ActivityLogData) + ",";
		s += ArrayToString(HeroBook) + ",";
		s += ArrayToString(MailData) + ",";
		s += "{" + WorldBoss.ToString() + "},";
		s += ArrayToString(ExploreMaps) + ",";
		s += ArrayToString(m_GuildBossRecordList) + ",";
		s += cAchievementGet.ToString("x") + ",";
		s += AchievementTime.ToString("x") + ",";
		s += cGoldFinger.ToString("x") + ",";
		s += lGoldFingerTime.ToString("x") + ",";
		return s;
	}
    
    public override bool DefaultParse(ref string p) {
		if(p == string.Empty)
			return true;
		// Handles the base section exactly as the other types do. Text that does not start with a
		// brace goes straight to login_id.
		if(p[0] == '{') {
			string copy = p.Substring(1);
			if(base.DefaultParse(ref copy)) {
				int index = copy.IndexOf("},");
				if(index >= 0)
					p = copy.Substring(index + 2);
			}
		}
		if(!ParseLong(ref p, ref login_id))
			return false;
		if(!ParseLong(ref p, ref lPoints))
			return false;
		if(!ParseLong(ref p, ref lFreePoints))
			return false;
		if(!ParseLong(ref p, ref lTotalPoints))
			return false;
		if(!ParseLong(ref p, ref lTotalFreePoints))
			return false;
		if(!ParseString(ref p, ref pName))
			return false;
		if(!ParseUInt(ref p, ref uFlag))
			return false;
		if(!ParseByte(ref p, ref cType))
			return false;
		if(!ParseByte(ref p, ref cServant))
			return false;
		// Map uses the non-generic ParseArray overload, while the arrays of message records below
		// use ParseArray<T>.
		if(!ParseArray(ref p, out Map))
			return false;
		if(!ParseProtocol<M2C_Resources>(ref p, out ResourcesData))
			return false;
		if(!ParseString(ref p, ref pMessage))
			return false;
		if(!ParseLong(ref p, ref lgovernment))
			return false;
		if(!ParseString(ref p, ref pInviteId))
			return false;
		if(!ParseLong(ref p, ref lFriendNumber))
			return false;
		if(!ParseInt(ref p, ref HeroLimit))
			return false;
		if(!ParseInt(ref p, ref ItemLimit))
			return false;
		if(!ParseInt(ref p, ref FriendLimitEx))
			return false;
		if(!ParseLong(ref p, ref lLeader))
			return false;
		if(!ParseUInt(ref p, ref uBuyEnergyTimes))
			return false;
		if(!ParseLong(ref p, ref lBuyEnergyTimesDate))
			return false;
		if(!ParseLong(ref p, ref lLoginToday))
			return false;
		if(!ParseLong(ref p, ref lVipTime))
			return false;
		if(!ParseUInt(ref p, ref InviteNumber))
			return false;
		if(!ParseBool(ref p, ref IsInvite))
			return false;
		// Each out argument replaces the array field, so a parse that fails partway still leaves
		// the fields up to that point replaced.
		if(!ParseArray<M2C_DB_FRIEND_DATA>(ref p, out FriendList))
			return false;
		if(!ParseArray<M2C_DB_CHECKFRIEND_DATA>(ref p, out CheckCFriendList))
			return false;
		if(!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out ApplayGuildList))
			return false;
		if(!ParseArray<M2C_ACTIVITYLOG_DATA>(ref p, out ActivityLogData))
			return false;
		if(!ParseArray<DB_HEROBOOK_DATA>(ref p, out HeroBook))
			return false;
		if(!ParseArray<M2C_DB_MAIL_DATA>(ref p, out MailData))
			return false;
		if(!ParseProtocol<DB_WORLDBOSS_DATA>(ref p, out WorldBoss))
			return false;
		if(!ParseArray<DB_EXPLOREMAP_DATA>(ref p, out ExploreMaps))
			return false;
		if(!ParseArray<DB_GUILDBOSS_RECORD_DATA>(ref p, out m_GuildBossRecordList))
			return false;
		if(!ParseByte(ref p, ref cAchievementGet))
			return false;
		if(!ParseLong(ref p, ref AchievementTime))
			return false;
		if(!ParseByte(ref p, ref cGoldFinger))
			return false;
		if(!ParseLong(ref p, ref lGoldFingerTime))
			return false;
		return true;
	}
}
/// <summary>
/// Reconnect request carrying login_id and patch_type, using the same pack, unpack and text pattern
/// as the records above.
/// </summary>
public class C2M_Reconnect : ProtocolBase {
    
    public long login_id;
    
    public byte patch_type;
    
    public C2M_Reconnect() {
		ID = ProtocolID.C2M_Reconnect;
	}
    
    public new static C2M_Reconnect Load(byte[] UnpackData) {
		C2M_Reconnect message = new C2M_Reconnect();
		message.Unpack(UnpackData);
		return message;
	}
    
    public new static C2M_Reconnect Load(string p) {
		C2M_Reconnect message = new C2M_Reconnect();
		message.Parse(p);
		return message;
	}
    
    /// <summary>
    /// With packID true the layout is the ID, then login_id, then patch_type. DefaultUnpack expects
    /// the same prefix when unpackID is true.
    /// </summary>
    public override void DefaultPack(bool packID) {
		BinaryPacker packer = new BinaryPacker();
		if(packID)
			packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
    
    public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		packer.Pack_int64(login_id);
		packer.Pack_byte(patch_type);
	}
    
    public override void DefaultUnpack (byte[] UnpackData, bool unpackID) {
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID)
			ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
    
    /// <summary>
    /// Reads login_id and then patch_type after the base fields, matching PackMembers.
    /// </summary>
    public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		login_id = Unpacker.Get_int64();
		patch_type = Unpacker.Get_byte();
	}
    
    /// <summary>
    /// For example, login_id 4096 with patch_type 1 and an empty base string gives "1000,1,".
    /// </summary>
    public override string DefaultToString() {
		string s = base.DefaultToString();
		if(s!=string.Empty)
			s = "{" + s + "},";
		s += login_id.ToString("x") + ",";
		s += patch_type.ToString("x") + ",";
		return s;
	}
    
    /// <summary>
    /// An empty string succeeds and leaves both fields at their previous values. Otherwise the two
    /// values are read in packing order.
    /// </summary>
    public override bool DefaultParse(ref string p) {
		if(p == string.Empty)
			return true;
		if(p[0] == '{') {
			string copy = p.Substring(1);
			if(base.DefaultParse(ref copy)) {
				int index = copy.IndexOf("},");
				if(index >= 0)
					p = copy.Substring(index + 2);
			}
		}
		if(!ParseLong(ref p, ref login_id))
			return false;
		if(!ParseByte(ref p, ref patch_type))
			return false;
		return true;
	}
}
}
