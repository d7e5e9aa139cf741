/*
 * Single reward rows. These use the same columns as the other award tables, but each holds one
 * scalar value where the other tables hold arrays. So one row describes at most one item and one
 * hero, and it has no methods of its own.
 */
using TELRELIN.GameData;
using UnityEngine;

namespace TELRELIN.GameData {
public class _REWARDDATA_ : _GAMEDATA_<_REWARDDATA_> {
    public uint Reputation = GetUInt("reputation");
    public uint Money = GetUInt("money");
    public uint Point = GetUInt("point");
    public uint AP = GetUInt("ap");
    public uint Exp = GetUInt("exp");
    public uint Item = GetUInt("item");
    public uint Hero = GetUInt("hero");
    public byte HeroRank = GetByte("rank");
    public byte HeroType = GetByte("hero_type");
    public byte HeroElement = GetByte("element");
    public uint HeroPeculiarity = GetUInt("peculiarity");
    public uint HeroSkill = GetUInt("skill");
    public byte HeroLevel = GetByte("level"); //等级

    public _REWARDDATA_() {

    }
}
}
