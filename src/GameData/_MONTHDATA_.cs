/*
 * Monthly reward rows with currency, item and hero reward fields. GetMonthData picks one block of
 * ids from the parity of the month. This lets odd and even months share two reward sets.
 */
using System.Collections.Generic;
using TELRELIN.GameData;

namespace TELRELIN.GameData {
public class _MONTHDATA_ : _GAMEDATA_<_MONTHDATA_> {
	public uint Reputation = GetUInt("reputation");
	public uint Money = GetUInt("money");
	public uint Point = GetUInt("point");
	public uint AP = GetUInt("ap");
	public uint Exp = GetUInt("exp");
	public uint[] Item = GetUIntArray("item");
	public uint[] Hero = GetUIntArray("hero");
	public byte[] HeroRank = GetByteToArray("rank");
	public byte[] HeroType = GetByteToArray("hero_type");
	public byte[] HeroElement = GetByteToArray("element");
	public uint[] HeroPeculiarity = GetUIntArray("peculiarity"); //MagicNum, 
	public uint[] HeroSkill = GetUIntArray("skill"); //武器升级技能技能Num
	public byte[] HeroLevel = GetByteToArray("level"); //等级

	public _MONTHDATA_() {
	}

	public static List<_MONTHDATA_> GetMonthData(int Month) {
		// For example, month 7 is odd and gives key 1, so ids 100 to 200 are read. Month 8 gives
		// 200 to 300. A negative odd month has remainder -1, and it still counts as odd.
		var key = Month % 2 == 0 ? 2 : 1;
		return RangeData((uint)(key*100), (uint)(key*100 + 100));
	}
}
}
