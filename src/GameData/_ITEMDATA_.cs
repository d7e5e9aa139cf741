/*
 * Describes one item row and interprets its seven generic parameter arrays according to the item
 * type byte. Piece items read single values from the first four arrays, bags split items,
 * probabilities and a count across the first three, and boxes concatenate all seven. Each getter
 * checks the type first and returns 0 or an empty list when the type or the array length does not
 * fit, so a getter can be called on any item.
 */
using System.Collections.Generic;

namespace TELRELIN.GameData

{
	public class _ITEMDATA_ :_GAMEDATA_<_ITEMDATA_>
	{
		/// <summary>
		/// cType is kept as a raw byte and cast to this enum only where needed; Num counts the
		/// defined types and is rejected by CanUse.
		/// </summary>
		public enum ITEMTYPE : byte
		{
			None			= 0, // 无

			GIFT			= 1, // 礼物，友情点
			RANK_UP			= 2, // 友情值升级石,可以吧英雄的职级恢复到1
			MONEY			= 3, // 金钱
			REPUTATION		= 4, // 威望
			POINT			= 5, // 点券
			AP				= 6, // 行动力
			EXP				= 7, // 经验
			ITEM			= 8, // 道具
			HERO			= 9, // 英雄卡
			REPUTATION_DRAW = 10,//威望召唤券
			POINT_DRAW		= 11,//点券召唤券
			SPECIAL_DRAW	= 12,//神将召唤券
			ACTIVITY_ITEM	= 13,//活动道具

			ALL_AP          = 14,//多倍行动力恢复
            HERO_EXPAND     = 15,//英雄栏位拓展
            ITEM_EXPAND     = 16,//道具栏位拓展
            FRIEND_EXPAND   = 17,//好友栏位拓展

            ITEM_PIECES     = 18,//道具碎片
            BAG             = 19,//道具锦囊
            BOX             = 20,//道具宝箱
            HERO_PIECES = 21,//英雄碎片
            QUICKBATTLE     =22, // 快速战斗券

			Num,	//道具类型数量
		};

        public string pName = _GAMEDATA_<_ITEMDATA_>.GetString("name");		//名称
		public string pAtlas = _GAMEDATA_<_ITEMDATA_>.GetString("atlas");		//图集
		public string pSprite = _GAMEDATA_<_ITEMDATA_>.GetString("sprite");		//图片
		public byte cMaxLevel = _GAMEDATA_<_ITEMDATA_>.GetByte	("max_level");	//最大数量
		/// <summary>
		/// Stored as a byte rather than ITEMTYPE, so each type test in this class compares against
		/// a (byte) cast.
		/// </summary>
		public byte cType = _GAMEDATA_<_ITEMDATA_>.GetByte	("type");		//道具类型，参考C#代码编码说明
		public int Stack = _GAMEDATA_<_ITEMDATA_>.GetInt("stack");			//堆叠数量
		public uint[] uParam1 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param1");		//道具功能参数，具体参考 C#说明
		public uint[] uParam2 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param2");		//同上
		public uint[] uParam3 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param3");		//同上
		public uint[] uParam4 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param4");		//同上
		public uint[] uParam5 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param5");		//同上
		public uint[] uParam6 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param6");
		public uint[] uParam7 = _GAMEDATA_<_ITEMDATA_>.GetUIntArray("param7");
        /// <summary>
        /// Read from the sell column despite the field name.
        /// </summary>
        public int nPriceRate = _GAMEDATA_<_ITEMDATA_>.GetInt("sell");		//价格
		public string pComment = _GAMEDATA_<_ITEMDATA_>.GetString("comment");	//备注

		public _ITEMDATA_()
		{
		}

		/// <summary>
		/// Returns the parameter array itself, not a copy, so changes made by the caller alter this
		/// item's data.
		/// </summary>
		public uint[] GetAddFeeling()
		{
			return uParam1;
		}

		public uint[] GetFavoriteHero()
		{
			return uParam2;
		}

		/// <summary>
		/// Only the listed types return false; every other byte value, including values above Num
		/// that match no member, returns true.
		/// </summary>
		public bool CanUse()
		{
			switch((ITEMTYPE)cType)
			{
				case ITEMTYPE.REPUTATION_DRAW:
				case ITEMTYPE.POINT_DRAW:
				case ITEMTYPE.SPECIAL_DRAW:
				case ITEMTYPE.ACTIVITY_ITEM:
				case ITEMTYPE.None:
				case ITEMTYPE.RANK_UP:
				case ITEMTYPE.QUICKBATTLE:
				case ITEMTYPE.Num:
					return false;
			}
			return true;
		}

        /// <summary>
        /// 判断是否能够合成道具
        /// </summary>
        /// <returns></returns>
        public bool HeroPieceCheck()
        {
            // Requires a hero-piece type, at least two entries in the second parameter array and,
            // when the first entry of the third array is above zero, at least two entries in the
            // fourth. Example: param3 {30} with param4 {5} fails, while param3 {0} passes without
            // looking at param4.
            if (cType != (byte)ITEMTYPE.HERO_PIECES)
            {
                return false;
            }
            if (uParam2.Length < 2)
            {
                return false;
            }
            // The length test on uParam3 runs first, so an empty array never reaches uParam3[0].
            if (uParam3.Length > 0 && uParam3[0] >0 && uParam4.Length < 2)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 返回英雄碎片合成需要幾個碎片
        /// 和碎片合成道具碎片的函數一樣
        /// </summary>
        /// <returns></returns>
        public uint GetNeedPiecesCount()
        {
            // Each piece getter returns the first entry of one parameter array and 0 for other
            // item types or an empty array, so 0 doubles as the answer for not available.
            if (cType == (byte)ITEMTYPE.ITEM_PIECES || cType == (byte)ITEMTYPE.HERO_PIECES)
            {
                if (uParam1.Length > 0)
                {
                    return uParam1[0];
                }
            }
            return 0;
        }

        /// <summary>
        /// 返回碎片可以生成的道具
        /// 和碎片合成道具碎片的函數一樣
        /// </summary>
        /// <returns></returns>
        public uint GetMakeItem()
        {
            if (cType == (byte)ITEMTYPE.ITEM_PIECES || cType == (byte)ITEMTYPE.HERO_PIECES)
            {
                if (uParam2.Length > 0)
                {
                    return uParam2[0];
                }
            }
            return 0;
        }

        /// <summary>
        /// 返回參數三用在多一種碎片生成時的百分比
        /// 和碎片合成道具碎片的函數一樣
        /// </summary>
        /// <returns></returns>
        public int GetMakeAnthoerItemRand()
        {
            if (cType == (byte)ITEMTYPE.ITEM_PIECES || cType == (byte)ITEMTYPE.HERO_PIECES)
            {
                if (uParam3.Length > 0)
                {
                    // The uint is cast to int without a range check, so a value above int.MaxValue
                    // becomes negative.
                    return (int)uParam3[0];
                }
            }
            return 0;
        }

        /// <summary>
        /// 多生成碎片返回碎片id
        /// 和碎片合成道具碎片的函數一樣
        /// </summary>
        /// <returns></returns>
        public uint GetMakeAnthoerItem()
        {
            if (cType == (byte)ITEMTYPE.ITEM_PIECES || cType == (byte)ITEMTYPE.HERO_PIECES)
            {
                if (uParam4.Length > 0)
                {
                    return uParam4[0];
                }
            }
            return 0;
        }

        /// <summary>
        /// 返回锦囊或宝箱中道具的列表
        /// </summary>
        /// <returns></returns>
        public List<uint> GetBagOrBoxInfoList()
        {
            // Always returns a new list; types other than BAG and BOX give an empty list, and a
            // box appends all seven arrays in order, keeping any ids repeated across arrays.
            List<uint> listRes = new List<uint>();

            //如果是锦囊，只取参数一
            if (cType == (byte)ITEMTYPE.BAG)
            {
                foreach (uint item in uParam1)
                {
                    listRes.Add(item);
                }
            }
            else if(cType == (byte)ITEMTYPE.BOX)//如果是宝箱，取全部参数
            {
                foreach (uint item in uParam1)
                {
                    listRes.Add(item);
                }
                foreach (uint item in uParam2)
                {
                    listRes.Add(item);
                }
                foreach (uint item in uParam3)
                {
                    listRes.Add(item);
                }
                foreach (uint item in uParam4)
                {
                    listRes.Add(item);
                }
                foreach (uint item in uParam5)
                {
                    listRes.Add(item);
                }
                foreach (uint item in uParam6)
                {
                    listRes.Add(item);
                }
                foreach (uint item in uParam7)
                {
                    listRes.Add(item);
                }
            }
            return listRes;
        }

        /// <summary>
        /// 返回锦囊中道具的几率列表
        /// </summary>
        /// <returns></returns>
        public List<uint> GetBagProbList()
        {
            // Builds a new list on each call, so the caller may change it freely; any type other
            // than BAG gives an empty list.
            List<uint> listRes = new List<uint>();
            //如果是锦囊，取参数二
            if (cType == (byte)ITEMTYPE.BAG)
            {
                foreach (uint item in uParam2)
                {
                    listRes.Add(item);
                }
            }
            return listRes;
        }

        /// <summary>
        /// 锦囊能获取的道具最大数量
        /// </summary>
        /// <returns></returns>
        public uint GetBagCanGetNum()
        {
            //如果是锦囊，取参数三
            if (cType == (byte)ITEMTYPE.BAG)
            {
                // Returns 0 for non-bag items and for a bag whose third array is empty.
                if (uParam3.Length > 0)
                {
                    return uParam3[0];
                }
            }
            return 0;
        }
	}
}
