/*
 * A table row class for awards. Each instance fills its fields from the data columns named in its
 * initializers, using the getters of the generic _GAMEDATA_ base. The row holds a name and a
 * condition, the award's repeat type, a completion rule (FinType, Finterm, Finval) and the rewards
 * to grant. Two nested byte enums type the "type" and "fintype" columns.
 */
using UnityEngine;

namespace TELRELIN.GameData {
    public class _AWARDDATA_ : _GAMEDATA_<_AWARDDATA_> {
        public enum AwardType:byte{
		EVERYDAY = 1,
		ONCE = 2,
    }
    public enum AwardFinType : byte
	{
		LOGIN_COUNT = 1,		//登录天数达到多少天
		KEEP_LOGIN = 2,			//连续登陆天数达到多少天
		INVITE = 3,				//接受邀请
		POINT_BUY = 4,			//勇魂次数购买
		REPUTATION_DRAW = 5,		//声望抽卡次数达
		REPUTATION_TEN_DRAW = 6,		//声望抽卡10连达到
		POINT_DRAW = 7,			//勇魂抽卡次数达到
		POINT_TEN_DRAW = 8,		//勇魂10连抽达到
		PLAYER_LEVEL = 9,		//玩家等级达到
		OPEN_POINT = 10,		//开启条目次数达到
		OVER_POINT = 11,		//开启条目次数超越
		FRIEND_COUNT = 12,		//拥有好友达到
		BATTLE_COUNT = 13,		//战斗次数达到
		COMBINE_HERO = 14,		//复合武器次数达到
        RANKUP_HERO = 15, //强化武器次数达到
        HERO_RANK = 16, //武器达到几阶
        DIARY_GETAP = 17, //领取日记体力次数
        DIARY_GIFT = 18, //领取日记宝箱次数
        VIP=19, //VIP达到
        NEWER_LOGIN_COUNT = 20, //inital login
        COUNT = 21,
        ACTIVITY_AWARD =22, //event reward
	}
        public string Name = GetString("name");
        public string Condition = GetString("condition");
        /// <summary>
        /// The byte read from "type" is cast straight to AwardType. A value such as 3 matches no
        /// member, but C# keeps it unchanged and raises no error.
        /// </summary>
        public AwardType Type = (AwardType)GetByte("type");
        public uint Before = GetUInt("before");
        /// <summary>
        /// This cast works the same way as the one for Type. A "fintype" byte outside the values
        /// listed in AwardFinType is still stored as an AwardFinType.
        /// </summary>
        public AwardFinType FinType = (AwardFinType)GetByte("fintype");
        public uint Finterm = GetUInt("finterm");
        public int Finval = GetInt("finval");

        public uint Reputation = GetUInt("reputation");
        public uint Money = GetUInt("money");
        public uint Point = GetUInt("point");
        public uint AP = GetUInt("ap");
        public uint Exp = GetUInt("exp");
        /// <summary>
        /// The columns below are parallel arrays that describe heroes. Code that pairs them by
        /// index needs them to have matching lengths.
        /// </summary>
        public uint[] Item = GetUIntArray("item");
        public uint[] Hero = GetUIntArray("hero");
        public byte[] HeroRank = GetByteToArray("rank");
        public byte[] HeroType = GetByteToArray("hero_type");
        public byte[] HeroElement = GetByteToArray("element");
        public uint[] HeroPeculiarity = GetUIntArray("peculiarity");
        public uint[] HeroSkill = GetUIntArray("skill");
        public byte[] HeroLevel = GetByteToArray("level");
        public const uint AWARD_STRING = 1501; 

        public _AWARDDATA_()
        {
        }
    }
}
