/*
 * PVP award rows with rank bounds and score bounds, and rewards in the same shape as the other
 * award tables. Every field is filled from its column by the _GAMEDATA_ getters, and the class
 * adds no lookup logic. Code that reads the hero arrays by index needs them to line up with Hero.
 */
using TELRELIN.GameData;

namespace TELRELIN.GameData {
public class _PVPAWARDDATA_ : _GAMEDATA_<_PVPAWARDDATA_>
{
    public uint RankUp = GetUInt("rank_up");
	public uint RankDown = GetUInt("rank_down");
	public uint ScoreUP = GetUInt("score_up");
	public uint ScoreDown = GetUInt("score_down");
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

    public _PVPAWARDDATA_()
    {
    }
}
}
