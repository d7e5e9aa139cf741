/*
 * Defines server-side enums: system message kinds numbered 1 to 5, and the action kinds in
 * ACTTYPE. ACTTYPE groups actions by hundreds, with explicit starts such as 101, 201 and 601 and
 * implicit values counting up within each group.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class SVR_DEFINE
	{
		public enum SYSMSGTYPE : int
		{
			MSG_ERR = 1,
			MSG_SYS = 2,
			MSG_BOOT = 3,
            MSG_FLUSH = 4,
            MSG_FPS = 5,
		}
		/// <summary>
		/// Within a group, values follow on from the one before. ACT_HERO_PECULIARITYCHANGE is 208,
		/// 209 is left free, and ACT_GETBOOKBONUS restarts at 210. Inserting a member in the middle
		/// of a group renumbers every member after it, up to the next explicit value.
		/// </summary>
		public enum ACTTYPE : int
		{
			ACT_CREATE_CHAR = 1,
			ACT_LOGIN,
			ACT_MISSION_WIN,
			ACT_MISSION_LOSE,
			ACT_LOGIN_10MINUTE,

			ACT_SETMESSAGE = 101,
			ACT_SENDMAIL,
			ACT_GETSTORYBONUS,
			ACT_GETAWARD,
			ACT_GET_MONEY_BY_BATTLE,
			ACT_ITEM_CHANGE,
			ACT_ACTIVITY_ITEM_AWARD,
			ACT_PVP_AWARD,

			ACT_HERO_ORGANIZE = 201,
			ACT_HERO_LOCK,
			ACT_HERO_STRENGTHEN,
			ACT_HERO_RANKUP,
			ACT_HERO_SELL,
			ACT_HERO_SKILLCOMBINE,
			ACT_HERO_SKILLDELETE,
            ACT_HERO_PECULIARITYCHANGE,
			ACT_GETBOOKBONUS = 210,
            ACT_GO_EXPLORE,
            ACT_GET_EXPLORE_RESULT,
            ACT_HERO_FEELING_UP_BY_TALK,
            ACT_HERO_FEELING_UP_BY_GIFT,
            ACT_HERO_GET_BY_BATTLE,

			ACT_ITEM_GET_BY_BATTLE = 251,
			ACT_ITEM_SELL,
            ACT_ITEM_USE,
            ACT_ITEM_HERO_GIFT,

            ACT_SENDENERGY = 301,
			ACT_RECIVEENERGY,
			ACT_ADDFRIENDAPPLY,
			ACT_ADDFRIEND,
			ACT_DELETEFRIEND,
			ACT_INPUTINVITECODE,
            ACT_GETMAILITEM,

            /// <summary>
            /// This group runs from 401 for ACT_BUYPOINT to 419 for ACT_DRAWCARDTENMONEY.
            /// </summary>
            ACT_BUYPOINT = 401,
			ACT_DRAWCARDPOINT,
			ACT_DRAWCARDREPUATION,
            ACT_ENERGYRESUME,
            ACT_FENCEEXPAND,
            ACT_EXPLORERESUME,
            ACT_ACCE_EXPLORE,
            ACT_CANCEL_EXPLORE,
            ACT_ITEMEXPAND,
            ACT_FRIENDEXPAND,
            ACT_BATTLEREBORN,
            ACT_DRAWCARDTUTORIAL,
            ACT_FINISHTUTORIAL,
            ACT_BUYITEMSHOP,
            ACT_POINT_TO_MONEY,
            ACT_DRAWCARDMONEY,
            ACT_DRAWCARDTENPOINT,
            ACT_DRAWCARDTENREPUATION,
            ACT_DRAWCARDTENMONEY,

			ACT_CREATEBATTLE = 501,
			ACT_BATTLEFINISH,
			ACT_PLAYER_LEVELUP,
			ACT_GET_ACHIEVEMENTBONUS,
			ACT_ADD_ACHIEVEMENT,

			ACT_CREATEGUILD = 601,
			ACT_DELETEGUILD,
			ACT_APPLYGUILD,
			ACT_APPLYCANCEL,
			ACT_LEAVEGUILD,
			ACT_EDITGUILD,
			ACT_GIVEGUILD,
			ACT_DELETEMEMBER,
			ACT_MEMBERCOMPETENCE,
			ACT_APPLYAUDIT,
			ACT_MEMBERTITLE,
			ACT_GUILDPOST,
			ACT_GUILDREPLY,
			ACT_DELPOST,
			ACT_GUILDCONTRIBUTION,
			ACT_GUILDLEVELUP,
			ACT_BUYGUILDSHOP,
			ACT_GUILDOPENBOSS,
			ACT_WORSHIP_MEMBER,

			ACT_USE_BUG = 901,
            ACT_GM_CONSOLE = 902,
			ACT_NULL = 999,
		}
	}
}
