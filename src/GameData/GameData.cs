/*
 * Defines typed rows for game configuration tables. Each class derives from _GAMEDATA_<T>, and its
 * field initializers read named columns through the base class's static getters as each row object
 * is built. _PRICEDATA_ offers static accessors that fetch a row by numeric id and return Point,
 * Money, Reputation or one of two nParam values; some fall back to a fixed number when the row is
 * absent. _EFFECTDATA_ and _DIALOGDATA_ pack rows that share an "id" into consecutive keys of a
 * 65536-wide block, so Range can return them together. _STORYDATA_ and _SDIALOGDATA_ add every
 * constructed row to static sorted indexes, which the static getters return.
 */
using System;
using System.Collections;
using System.IO.Compression;
using System.Collections.Generic;
using TELRELIN.Network.Protocols.GameClient.GameServer;

namespace TELRELIN.GameData
{
	/// <summary>Price rows read through GetData((uint)PriceKind.X).</summary>
	public enum PriceKind : uint
	{
		/// <summary>
		/// Each value is a row id in the price table, so PK_ENERGYRESUME reads row 1.
		/// </summary>
		PK_ENERGYRESUME = 1,
		PK_FENCEEXPAND = 2,
		PK_ITEMEXPAND = 3,
		PK_FRIENDEXPAND = 4,
		PK_REBORN = 5,
	}

	public class _PRICEDATA_ : _GAMEDATA_<_PRICEDATA_>
	{
		/// <summary>
		/// These initializers run once per row object, so each row holds its own column values.
		/// </summary>
		public int Point = GetInt("point");
		public int Money = GetInt("money");
		public int Reputation = GetInt("reputation");
		/// <summary>
		/// Holds two values, and the accessors below read index 0 or 1.
		/// </summary>
		public int[] nParam = GetintToArray("param", 2);

		/// <summary>
		/// These are row ids that callers pass to GetData.
		/// </summary>
		public const UInt32 ExploreStart = 101;
		public const UInt32 ExploreTimeStart = 201;
		public const UInt32 CREATE_GUILD = 1001;
		public const UInt32 POINT_CONTRIBUTE01 = 1002;
		public const UInt32 POINT_CONTRIBUTE02 = 1003;
		public const UInt32 POINT_CONTRIBUTE03 = 1004;
		public const UInt32 POINT_CONTRIBUTE04 = 1005;
		public const UInt32 POINT_CONTRIBUTE05 = 1006;
		public const UInt32 MONEY_CONTRIBUTE01 = 1007;
		public const UInt32 MONEY_CONTRIBUTE02 = 1008;
		public const UInt32 MONEY_CONTRIBUTE03 = 1009;
		public const UInt32 MONEY_CONTRIBUTE04 = 1010;
		public const UInt32 MONEY_CONTRIBUTE05 = 1011;
		public const UInt32 WORSHIP_ITEM = 1012;

		public int GetCostAP()
		{
			return this.nParam[0];
		}

		public int GetFeelingIncrease()
		{
			return this.nParam[1];
		}

		/// <summary>
		/// Total is the base Point plus time times the per-unit nParam[0]. For example, Point 10,
		/// param 5 and time 3 give 25.
		/// </summary>
		public static int GetEnergyResume(UInt32 time)
		{
			// There is no null check here, unlike the 8xx accessors, so row 1 has to exist.
			_PRICEDATA_ EnergyResume = _PRICEDATA_.GetData((uint)PriceKind.PK_ENERGYRESUME);
			return EnergyResume.Point + (int)time * EnergyResume.nParam[0];
		}

		public static int GetEnergyResumePoint()
		{
			_PRICEDATA_ EnergyResume = _PRICEDATA_.GetData((uint)PriceKind.PK_ENERGYRESUME);
			return EnergyResume.nParam[0];
		}

		public static int GetFenceExpand()
		{
			return _PRICEDATA_.GetData((uint)PriceKind.PK_FENCEEXPAND).Point;
		}

		public static int GetItemExpand()
		{
			return _PRICEDATA_.GetData((uint)PriceKind.PK_ITEMEXPAND).Point;
		}

		public static int GetFriendExpand()
		{
			return _PRICEDATA_.GetData((uint)PriceKind.PK_FRIENDEXPAND).Point;
		}

		public static int GetReborn()
		{
			return _PRICEDATA_.GetData((uint)PriceKind.PK_REBORN).Point;
		}

		public static int GetAddExplore()
		{
			return _PRICEDATA_.GetData(14).Point;
		}

		/// <summary>
		/// This is a flag row: nParam[0] equal to 1 means on, and any other value means off.
		/// </summary>
		public static bool OpenDrawTenGift()
		{
			return _PRICEDATA_.GetData(500).nParam[0] == 1;
		}

		public static bool OpenOneIABGift()
		{
			return _PRICEDATA_.GetData(501).nParam[0] == 1;
		}

		public static int OneIABPoint()
		{
			return _PRICEDATA_.GetData(501).nParam[1];
		}
		/// <summary>
		/// Row 502 is read twice. nParam[1] is cast to byte, so values above 255 wrap.
		/// </summary>
		public static DB_HERO_DATA GetOneIABHero(Int64 LoginID)
		{
			return DB_HERO_DATA.CreateHero((uint)_PRICEDATA_.GetData(502).nParam[0], (byte)_PRICEDATA_.GetData(502).nParam[1], LoginID);
		}
		public static bool OpenFirstIAB()
		{
			return _PRICEDATA_.GetData(503).nParam[0] == 1;
		}
		/// <summary>
		/// Row 504 supplies the reputation, money and hero that the three FirstIAB accessors read.
		/// </summary>
		public static int GetFirstIABReputation()
		{
			return _PRICEDATA_.GetData(504).Reputation;
		}
		public static int GetFirstIABMoney()
		{
			return _PRICEDATA_.GetData(504).Money;
		}
		public static DB_HERO_DATA GetFirstIABHero(Int64 LoginID)
		{
			return DB_HERO_DATA.CreateHero((uint)_PRICEDATA_.GetData(504).nParam[0], (byte)_PRICEDATA_.GetData(504).nParam[1], LoginID);
		}

		//加成奖励 temple PriceData ==> 505
		public static bool IsActive()
		{
			return _PRICEDATA_.GetData(505).nParam[0] == 1;
		}

		public static int GetActiveRate()
		{
			return _PRICEDATA_.GetData(505).nParam[1];
		}

		//世界Boss价格temple PriceData ==> 401
		public static Int64 GetWorldBossPrice()
		{
			return _PRICEDATA_.GetData(401).Point;
		}

		//pvp次数价格
		public static int GetPVPTimes()
		{
			return _PRICEDATA_.GetData(700).nParam[0];
		}

		//pvp次数价格
		public static Int64 GetPVPPrice()
		{
			return _PRICEDATA_.GetData(701).Point;
		}
		//世界Boss价格次数 temple PriceData ==> 402
		public static int GetWorldBossTimes()
		{
			return _PRICEDATA_.GetData(402).nParam[0];
		}

		/// <summary>
		/// GetData(801) is called once for the null test and again for the read. The result is 0
		/// when the row is missing.
		/// </summary>
		public static int GetUseFeelingToRankUpNum()
		{
			if (_PRICEDATA_.GetData(801) == null)
			{
				return 0;
			}

			return _PRICEDATA_.GetData(801).nParam[0];
		}

		public static int GetRankUpFeeling()
		{
			if (_PRICEDATA_.GetData(801) == null)
			{
				return 0;
			}

			return _PRICEDATA_.GetData(801).nParam[1];
		}

		/// <summary>
		/// Falls back to 10 when row 802 is absent. The two methods below use the same pattern with
		/// 200 and 30.
		/// </summary>
		public static int GetBattleMaxLimit()
		{
			if (_PRICEDATA_.GetData(802) == null)
			{
				return 10;
			}

			return _PRICEDATA_.GetData(802).nParam[0];
		}

		public static int GetMateLevelLimit()
		{
			if (_PRICEDATA_.GetData(803) == null)
			{
				return 200;
			}

			return _PRICEDATA_.GetData(803).nParam[0];
		}
		public static int GetFirstClearBonus()
		{
			if (_PRICEDATA_.GetData(806) == null)
			{
				return 30;
			}

			return _PRICEDATA_.GetData(806).nParam[0];
		}
		/// <summary>
		/// Maps each achievement type to one of rows 901–909 and returns nParam[0]. For example,
		/// ARENA reads row 905. A listed type whose row is missing gives 1, and an unlisted type
		/// gives 0.
		/// </summary>
		public static int GetAchievementTarget(UInt32 uType)
		{
			switch (uType)
			{
				case ((int)DB_ACHIEVEMENT_DATA.Types.NORMAL_MONSTERS):
					{
						if (_PRICEDATA_.GetData(901) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(901).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.NORMAL_MONSTERS_N4):
					{
						if (_PRICEDATA_.GetData(902) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(902).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.POINT_BOX):
					{
						if (_PRICEDATA_.GetData(903) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(903).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.GOLDFINGER):
					{
						if (_PRICEDATA_.GetData(904) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(904).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.ARENA):
					{
						if (_PRICEDATA_.GetData(905) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(905).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.QUEST):
					{
						if (_PRICEDATA_.GetData(906) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(906).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.FRIENDPENALTY):
					{
						if (_PRICEDATA_.GetData(907) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(907).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.TRAVEL):
					{
						if (_PRICEDATA_.GetData(908) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(908).nParam[0];
					}
				case ((int)DB_ACHIEVEMENT_DATA.Types.BLUE_BOX):
					{
						if (_PRICEDATA_.GetData(909) == null)
						{
							return 1;
						}

						return _PRICEDATA_.GetData(909).nParam[0];
					}
				default:
					{
						break;
					}
			}

			return 0;
		}

		public static int GetGoldFingerScale()
		{
			if (_PRICEDATA_.GetData(807) == null)
				return 3;

			return _PRICEDATA_.GetData(807).nParam[0];
		}

		/// <summary>
		/// The upper bound is ten times the scale. With the fallback scale of 3, GetRandomInt
		/// receives 10 and 30.
		/// </summary>
		public static int GetGoldFingerRandScale()
		{
			int nMaxScale = (_PRICEDATA_.GetData(807) == null) ? 3 : _PRICEDATA_.GetData(807).nParam[0];
			int nRandScale = Utility.GetRandomInt(10, nMaxScale * 10);

			return nRandScale;
		}

		/// <summary>
		/// Unlike the scale rows, this reads Point and falls back to 60.
		/// </summary>
		public static int GetGoldFingerResetPoint()
		{
			if (_PRICEDATA_.GetData(808) == null)
				return 60;

			return _PRICEDATA_.GetData(808).Point;
		}

		public static int GetQuickBattlePoint()
		{
			if (_PRICEDATA_.GetData(809) == null)
				return 10;

			return _PRICEDATA_.GetData(809).Point;
		}

	}
}
namespace TELRELIN.GameData
{
	public class _EFFECTDATA_ : _GAMEDATA_<_EFFECTDATA_>
	{
		/// <summary>
		/// The byte column is cast to Type without a range check.
		/// </summary>
		public int nStartTime = GetInt("start_time");
		public Type cType = (Type)GetByte("type");
		/// <summary>
		/// Holds seven parameters whose use depends on cType.
		/// </summary>
		public int[] nParam = GetintToArray("param", 7);

		#region TYPE
		public enum Type : int
		{
			AttackerJumpAttack = 1,

			AttackerAttack = 2,

			AttackerCast = 3,

			AttackerBlur = 4,

			DefenderScale = 5,

			DefenderMove = 6,

			DefenderReborn = 7,

			Hit = 8,

			CreateAttackerParticle = 9,

			CreateDefenderParticle = 10,

			CreateWorldParticle = 11,

			ParticleRemove = 12,

			ParticleFade = 13,

			ParticleScale = 14,

			ParticleMoveDir = 15,

			ParticleTraceLinear = 16,

			ParticleParabola = 17,

			ParticleDrag = 18,

			ParticleRotate = 19,

			PlaySound = 20,

			EarthQuake = 21,
		}
		#endregion

		#region Read Excel Data
		/// <summary>
		/// Holds the last key issued. It is shared by all rows during loading and stays set after
		/// Load returns.
		/// </summary>
		private static UInt32 m_qLastKey = 0;
		protected static KeyFunc m_KeyFunc;

		static _EFFECTDATA_()
		{
			m_qLastKey = 0;
			// Gives row id n the block starting at n*65536. A row with the same id as the previous
			// one takes the next key. For example, ids 3, 3, 4 become 196608, 196609 and 262144.
			// Rows of one id must be adjacent: after 3, 4, 3 the second 3 gets 196608 again. Ids
			// must stay below 65536, because the uint product wraps beyond that.
			m_KeyFunc = delegate(out UInt32 key)
			{
				key = GetUInt("id") * 65536;
				// A zero id yields key 0 and is reported to the loader as failure.
				if (key == 0)
					return false;

				if (m_qLastKey / 65536 == key / 65536)
					key = ++m_qLastKey;
				else
					m_qLastKey = key;

				return true;
			};
		}

		/// <summary>
		/// 讀取Excle檔
		/// </summary>
		public static void Load(List<Dictionary<string, string>> Data_list)
		{
			if (Data_list == null)
				return;

			// The base Load uses this key function instead of a plain id.
			Load(Data_list, m_KeyFunc);
		}

		/// <summary>
		/// Covers the whole block of one id, which holds up to 65536 rows.
		/// </summary>
		public static List<_EFFECTDATA_> Range(UInt32 id)
		{
			return RangeData(id * 65536, id * 65536 + 65535);
		}
		#endregion
	}
}

namespace TELRELIN.GameData
{
	public class _DIALOGDATA_ : _GAMEDATA_<_DIALOGDATA_>
	{
		/// <summary>
		/// uGroup keeps the raw "id" column, because the row's own key is the packed value.
		/// </summary>
		public UInt32 uGroup = GetUInt("id");
		public String pTitle = GetString("title");
		public String pBackground = GetString("background");
		public String pAtlas = GetString("atlas");
		public String pSprite = GetString("sprite");
		public Int32 nPos = GetInt("pos");
		public String pName = GetString("name");
		public String pText = GetString("text");

		#region DIALOG TYPE
		/// <summary>
		/// Talk through Gift_Favorite take 1–3, and Num equals 4.
		/// </summary>
		public enum DialogType : byte
		{
			None = 0,

			Talk,

			Gift_Normal,

			Gift_Favorite,

			Num,
		}
		#endregion

		#region POSTYPE
		/// <summary>
		/// These are the allowed nPos values.
		/// </summary>
		public const int POS_LEFT = 1;
		public const int POS_RIGHT = 2;
		public const int POS_CENTER = 3;
		#endregion

		#region Read Excel Data
		/// <summary>
		/// Each class has its own static counter, so effect and dialog loading do not disturb each
		/// other.
		/// </summary>
		private static UInt32 m_qLastKey = 0;
		protected static KeyFunc m_KeyFunc;

		static _DIALOGDATA_()
		{
			m_qLastKey = 0;
			m_KeyFunc = delegate(out UInt32 key)
			{
				key = GetUInt("id") * 65536;
				if (key == 0)
					return false;

				if (m_qLastKey / 65536 == key / 65536)
				    key = ++m_qLastKey;
				else
					m_qLastKey = key;

				return true;
			};
		}

		/// <summary>
		/// 讀取Excle檔
		/// </summary>
		public static void Load(List<Dictionary<string, string>> Data_list)
		{
			if (Data_list == null)
				return;

		    Load(Data_list, m_KeyFunc);
		}

		public static List<_DIALOGDATA_> Range(UInt32 id)
		{
            return RangeData(id * 65536, id * 65536 + 65535);
		}
		#endregion
	}

}

namespace TELRELIN.GameData
{
	/// <summary>
	/// The constructor sorts rows into lists by this value. Other values go into no list.
	/// </summary>
	public enum StoryType : byte
	{
		MAIN_STORY = 1,
		ADVENTURER_STORY,
		CONNECT_STORY,
	}

	/// <summary>
	/// This enum has no members, so the fintype bytes are kept as raw cast values.
	/// </summary>
	public enum Fintype : byte
	{
	}

	public class _STORYDATA_ : _GAMEDATA_<_STORYDATA_>
	{
		public String pName = GetString("name");
		public String pTitle = GetString("title");
		public StoryType cType = (StoryType)GetByte("type");
		public UInt32 uDialog = GetUInt("dialog");
		public Fintype cFintype1 = (Fintype)GetByte("fintype1");
		public UInt32[] uFinterm1 = GetUIntArray("finterm1");
		public Int32 nFinval1 = GetInt("finval1");
		public Fintype cFintype2 = (Fintype)GetByte("fintype2");
		public UInt32[] uFinterm2 = GetUIntArray("finterm2");
		public Int32 nFinval2 = GetInt("finval2");
		public Fintype cFintype3 = (Fintype)GetByte("fintype3");
		public UInt32[] uFinterm3 = GetUIntArray("finterm3");
		public Int32 nFinval3 = GetInt("finval3");
		public Fintype cFintype4 = (Fintype)GetByte("fintype4");
		public UInt32[] uFinterm4 = GetUIntArray("finterm4");
		public Int32 nFinval4 = GetInt("finval4");
		public UInt32 uCrystal = GetUInt("crystal");
		public UInt32 uReputation = GetUInt("reputation");
		public UInt32 uPoint = GetUInt("point");

		/// <summary>
		/// These lists are filled from the constructor and never cleared here. SortedList.Add
		/// throws ArgumentException when the same id arrives twice.
		/// </summary>
		protected static SortedList<UInt32, _STORYDATA_> MaidMainStory = new SortedList<UInt32, _STORYDATA_>();
		protected static SortedList<UInt32, _STORYDATA_> WitchMainStory = new SortedList<UInt32, _STORYDATA_>();
		protected static SortedList<UInt32, _STORYDATA_> AdventurerStory = new SortedList<UInt32, _STORYDATA_>();
		protected static SortedList<UInt32, _STORYDATA_> ConnectStory = new SortedList<UInt32, _STORYDATA_>();

		/// <summary>
		/// Field initializers run before the constructor body, so cType already holds this row's
		/// type.
		/// </summary>
		public _STORYDATA_()
		{
			switch (cType)
			{
				case StoryType.MAIN_STORY:
					{
						// Ids above 5000 go to WitchMainStory. Id 5000 and below go to
						// MaidMainStory.
						if (this.id > 5000)
						{
							WitchMainStory.Add(id, this);
						}
						else
						{
							MaidMainStory.Add(id, this);
						}

						break;
					}
				case StoryType.ADVENTURER_STORY:
					{
						AdventurerStory.Add(id, this);
						break;
					}
				case StoryType.CONNECT_STORY:
					{
						ConnectStory.Add(id, this);
						break;
					}
				default:
					break;
			}
		}

		/// <summary>
		/// A cServant of 1 selects the witch list, and any other value selects the maid list.
		/// </summary>
		public static SortedList<UInt32, _STORYDATA_> GetMainStory(Byte cServant)
		{
			return (cServant == 1) ? WitchMainStory : MaidMainStory;
		}

		/// <summary>
		/// Returns the live static list, so changes made by callers affect every reader.
		/// </summary>
		public static SortedList<UInt32, _STORYDATA_> GetAdventurerStory()
		{
			return AdventurerStory;
		}

		public static SortedList<UInt32, _STORYDATA_> GetConnectStory()
		{
			return ConnectStory;
		}
	}
}

namespace TELRELIN.GameData
{
	public class _SDIALOGDATA_ : _GAMEDATA_<_SDIALOGDATA_>
	{
		/// <summary>
		/// uGroup forms the high half of the collection key.
		/// </summary>
		public UInt32 uGroup = GetUInt("group");
		public UInt32 uOrder = GetUInt("order");
		public String pAtlas = GetString("atlas");
		public String pSprite = GetString("sprite");
		public Byte cShy = GetByte("shy");
		public Byte cTpos = GetByte("tpos");
		public Byte cHorizontal = GetByte("horizontal");
		public String pCaller = GetString("caller");
		public String pContent = GetString("content");

		/// <summary>
		/// Keys are group*2^32 + id, so rows are ordered by group and then by id.
		/// </summary>
		protected static SortedList<UInt64, _SDIALOGDATA_> DialogCollection = new SortedList<UInt64, _SDIALOGDATA_>();

		public _SDIALOGDATA_()
		{
			// The multiply is done in ulong, so it cannot overflow. For example, group 2 and id 7
			// give 8589934599. A repeated group and id pair throws on Add.
			DialogCollection.Add(uGroup * 4294967296ul + id, this);
		}

		/// <summary>
		/// Returns every row of one group, ordered by id.
		/// </summary>
		public static List<_SDIALOGDATA_> GetDialog(UInt32 uDialogID)
		{
			// Casting to UInt64 before multiplying keeps the full key range. The range runs from
			// g*2^32 to g*2^32 + 4294967295.
			return Utility.RangeValue(DialogCollection, uDialogID * (UInt64)4294967296, uDialogID * (UInt64)4294967296 + (UInt64)4294967295);
		}
	}
}
