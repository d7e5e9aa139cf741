/*
 * Holds shared game constants and enums, grouped in plain classes: guild member ranks, online
 * status, hero and adventure limits, relation ranks, request kinds, quick-mall entry IDs, activity
 * kinds, temporary update kinds and guild list modes. None of it has behaviour. The values are
 * compile-time constants, so code that uses them has the number built in and must be rebuilt when
 * one changes.
 */
namespace TELRELIN.Network.Protocols
{
	public class ALL_DEFINE
	{
        public const int DEPOSITORY_BASE_SLOT = 30;

        /// <summary>
        /// Backed by byte, so each value fits in one byte. The values are explicit, so reordering
        /// the members does not renumber them.
        /// </summary>
        public enum MEMBER_RANK:byte
        {
            LEADER = 0,
            VICE_LEADER = 1,
            MEMBER = 2,
			APPLICATION = 3,
        };

        public enum ONLINESTATUS:byte
        {
            OFFINE = 0,		//不在线
            ONLINE = 1,		//在线
        }

        public const int MAX_ADVENTURE_NUM = 10;
        public const int MAX_HERONUM = 10;
        public const short MAX_HERO_FEELING = 520;
        /// <summary>
        /// The upgrade limits rise by 5 per grade, from 5 for D to 25 for S.
        /// </summary>
        public const byte HERO_UPGRADER_LIMIT_D = 5;
        public const byte HERO_UPGRADER_LIMIT_C = 10;
        public const byte HERO_UPGRADER_LIMIT_B = 15;
        public const byte HERO_UPGRADER_LIMIT_A = 20;
        public const byte HERO_UPGRADER_LIMIT_S = 25;

        public const short MAX_WISH_SUMMON_SECOND = 1;
        public const short MAX_WISH_STATUS_SECOND = 1;

        public const uint LOGIN_REWARD_DROPID = 1;
        public const byte SP_BATTLE_BOOK1 = 9;
        public const byte SP_BATTLE_BOOK2 = 10;

        public const int CANNOT_STRENGTHEN_ID_START = 4001;
        public const int CANNOT_STRENGTHEN_ID_END = 5000;

        public const int SKILLSNAKE_ID = 5049;

        public const int SKILLSNAKE_PROB = 5;

        public const uint PRICELIST_HEROTALK = 5;

        public enum RELATIONRANK:int
        {
            STRANGER = 0,  //陌生人
            BLACKLIST = 1,		//黑名单
            FRIEND = 2,		//好友
            NOTICE_FRIEND = 3, //预好友
            LOVER = 4,         //情人
        };

        /// <summary>
        /// Members without an explicit value count up from the one before. TRADE_INVITE is 0 and
        /// GUILD_UPDATE_INFO is 20, then BLACKLIST_MOVETO jumps to 30. Adding a member inside the
        /// implicit run shifts every later implicit value by one. The byte base limits values to
        /// 255.
        /// </summary>
        public enum REQUEST_TYPE : byte
        {
            TRADE_INVITE = 0,			///交易邀请
            GROUP_INVITE,				///组队邀请
            GUILD_INVITE,				///公会邀请
            FRIEND_INVITE,				///好友邀请
            MASTER_INVITE,				///师徒邀请

            GUILD_CREATE,				///创建公会
            GUILD_KICK,					///开除公会
            GUILD_PROMOTE,				///提升职位
            GUILD_DISBAND,				///解散公会
            GUILD_LEAVE,				///离开公会
            GUILD_BULLETIN,				///变更公会公告
            GUILD_RANKUP,				///公会升级
            GUILD_RANKDOWN,				///公会降级
            GUILD_PERMISSION1,   ///公会权限确认
            GUILD_PERMISSION2,   ///公会权限确认
            GUILD_SETTING,   ///公会设置
            GUILD_ROOM,         ///公会建筑物等级上升
            GUILD_LOGO,         ///公会LOGO更改

            GUILD_JOIN,                 ///申请加入公会
            GUILD_CONTRIBUTION,
            GUILD_UPDATE_INFO,          ///更新公会信息

            BLACKLIST_MOVETO = 30,          ///移入黑名单
            FRIENDLIST_MOVETO = 31,         ///移入友好列表
            FRIEND_JOIN = 32,               ///申请加为好友

            DELETE_CHAR_CONFIRM = 101,   ///删除账户确认

        };
	}
    /// <summary>
    /// The entry IDs run consecutively from 100 to 117.
    /// </summary>
    public class QUICK_MALL
    {
        public const uint IN_APP_BILLING = 100;
        public const uint POINT_ONE_DRAW = 101;
        public const uint POINT_TEN_DRAW = 102;
        public const uint ENERGY_RESUME = 103;
        public const uint FENCE_EXPAND = 104;
        public const uint EXPLORE_RESUME = 105;
        public const uint EXPLORE_ACCE = 106;
        public const uint GUILD_CONTRIBUTION = 107;
        public const uint ITEM_EXPAND = 108;
        public const uint FRIEND_EXPAND = 109;
        public const uint BATTLE_REBORN = 110;
        public const uint FIRST_OVER = 111;
        public const uint SPECIAL_ONE_DRAW = 112;
        public const uint SPECIAL_TEN_DRAW = 113;
        public const uint WORLD_BOSS_RESUME = 114;
        public const uint BUY_ITEM_SHOP = 115;
        public const uint POINT_TO_MONEY = 116;
        public const uint QUICK_BATTLE = 117;
    }
    public class ACTIVITY_TYPE
    {
        public const byte CHAOS_WORLD = 1;//乱世之秋
        public const byte ICE_GORGE = 2; //冰河峡谷
        public const byte EGG_FACTORY = 3; //彩蛋工坊
        public const byte VESTIGES_BOUNS = 4; //遗迹宝箱
    }
    public class TEMPUPDATA_TYPE
    {
        /// <summary>
        /// The update kinds are numbered consecutively from 0x01 to 0x07.
        /// </summary>
        public const byte TEMPUPDATE_ACTIVITYVES = 0x01;
        public const byte TEMPUPDATE_ACTIVITYAWARD = 0x02;
        public const byte TEMPUPDATE_ADVENTURER = 0x03;
        public const byte TEMPUPDATE_CHARACTER = 0x04;
        public const byte TEMPUPDATE_GOVERNMENT = 0x05;
        public const byte TEMPUPDATE_DRAWUP = 0x06;
        public const byte TEMPUPDATE_TERRITORY_WEEK = 0x07;
    }
    public class GUILD_GETTYPE
    {
        public const byte GUILD_SEARCH = 1;//搜索
        public const byte GUILD_RANDOM = 2;//列表刷新
        public const byte GUILD_NUMBER = 3;//人数排序
        public const byte GUILD_LEVEL = 4;//等级排序
        public const byte GUILD_CREATE = 5;//创建公会
    }
}
