/*
 * World boss award rows with rank bounds and percent bounds, and rewards in the same shape as the
 * PVP award table. All fields are filled from columns through the _GAMEDATA_ getters. Code that
 * reads the rows can use the two public constants, and the class defines no lookup of its own.
 */
using TELRELIN.GameData;

namespace TELRELIN.GameData {
public class _WORLDBOSSDATA_ : _GAMEDATA_<_WORLDBOSSDATA_>
{
	public uint RankUp = GetUInt("rank_up");
	public uint RankDown = GetUInt("rank_down");
	public uint PercentUP = GetUInt("percent_up");
	public uint PercentDown = GetUInt("percent_down");
	public uint Reputation = GetUInt("reputation");
	public uint Money = GetUInt("money");
	public uint Point = GetUInt("point");
	public uint AP = GetUInt("ap");
	public uint Exp = GetUInt("exp");
	/// <summary>
	/// The hero columns below form parallel arrays. Their lengths must match for index-based
	/// pairing to work.
	/// </summary>
	public uint[] Item = GetUIntArray("item");
	public uint[] Hero = GetUIntArray("hero");
	public byte[] HeroRank = GetByteToArray("rank");
	public byte[] HeroType = GetByteToArray("hero_type");
	public byte[] HeroElement = GetByteToArray("element");
	public uint[] HeroPeculiarity = GetUIntArray("peculiarity"); //MagicNum, 
	public uint[] HeroSkill = GetUIntArray("skill"); //武器升级技能技能Num
	public byte[] HeroLevel = GetByteToArray("level"); //等级
    public const uint RANK_AWARD_START = 10001;
    public const uint WORLD_BOSS_FINAL = 22;
    public _WORLDBOSSDATA_()
    {
    }
}
}
