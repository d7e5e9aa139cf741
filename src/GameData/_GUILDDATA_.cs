/*
 * Loads guild level curves with the same scheme as the experience table. The first row's column
 * count sets how many expN curves there are. Each curve is filled by level, trimmed to its highest
 * level plus two slots, and has its top value repeated. Curves 0 and 1 are published as the
 * member-number and level-exp tables. Static tables give per-attempt contribution and crystal
 * amounts, plus their running totals.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.GameData
{
    public class _GUILDDATA_ : _GAMEDATA_<uint, _GUILDDATA_>
    {
        public static _GUILDDATA_ g_MemberNumber = null;
        public static _GUILDDATA_ g_LevelExp = null;
        public static _GUILDDATA_ g_GuildBattle = null;
        long[] qExp;

        //========================================================================
        //	功能：導出公會資料表
        //	輸入：Data_list資料列表
        //  錯誤處理說明：無
        //	MB 變數與控制項變數應用說明：XMLDATA
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;

            // 首先進行現有物件的資料清理
            SortedList<uint, _GUILDDATA_> pList = m_datas;
            m_datas = null;
            if (pList != null)
            {
                foreach (_GUILDDATA_ pData in pList.Values)
                {
                    pData.m_Valid = false;
                }
                pList.Clear();
            }

            // The assignments below need at least two exp columns, and the first row must hold
            // level plus every expN column.
            pList = new SortedList<uint, _GUILDDATA_>(Data_list[0].Count - 1);
            
            int []nMaxLevel= new int[Data_list[0].Count - 1];
            for(uint i = 0; i < nMaxLevel.Length;i++) {
                _GUILDDATA_ data = new _GUILDDATA_();
                // Every level must be below 300 while loading.
                data.qExp = new long[300];
                pList.Add(i, data);
                nMaxLevel[i] = 0;
            }

            foreach (Dictionary<string, string> Item in Data_list)
            {
                if (!Item.ContainsKey("level")) continue;

                int nLevel = int.Parse(Item["level"]);
                foreach (string pKey in Item.Keys)
                {
                    if (!pKey.StartsWith("exp")) continue;
                    uint uType = uint.Parse(pKey.Substring(3));
                    pList[uType].qExp[nLevel] = long.Parse(Item[pKey]);
                    if (nMaxLevel[uType] < nLevel) nMaxLevel[uType] = nLevel;
                }
            }

            foreach (KeyValuePair<uint, _GUILDDATA_> Item in pList)
            {
                // For example, levels up to 3 give length 5 with slot 4 equal to slot 3, so
                // GetMaxLevel returns 3.
                Array.Resize(ref Item.Value.qExp, nMaxLevel[Item.Key]+2);
                Item.Value.qExp[Item.Value.qExp.Length - 1] = Item.Value.qExp[Item.Value.qExp.Length - 2];
            }

            g_MemberNumber = pList[0];
            g_LevelExp = pList[1];
            m_datas = pList;
        }

        //========================================================================
        //	功能：查詢指定經驗字質的等級
        //	輸入：exp=經驗質量
        //	輸出：level 目前的等級
        //  錯誤處理說明：無
        public byte FindLevel(long exp)
        {
            // Take qExp = [0, 0, 50, 120, 120]. Exp 80 misses with insertion point 3 and returns
            // level 2. Exp 200 lands at or past Length-1 and returns the top level 3.
            int nIndex = Array.BinarySearch(qExp, exp);
            if ((~nIndex) >= qExp.Length - 1) return (byte)(qExp.Length - 2);
            if (nIndex > 0) return (byte)nIndex;
            if (nIndex == 0) return 1;
            return (byte)((~nIndex) - 1);
        }

        public long GetExp(byte level) {
            if (level > GetMaxLevel()) level = GetMaxLevel();

            return qExp[level];
        }

        public byte GetMaxLevel() {
            return (byte)(qExp.Length - 2);
        }

        public long GetMaxExp() {
            return GetExp(GetMaxLevel());
        }

        public static long GetAddContirbution(byte times)
        {
            // Attempts 1 to 5 and attempts 6 to 10 form two series whose steps TotalContribution
            // accumulates; any other count adds nothing.
            switch (times)
            {
                case 1:		return 100;
                case 2:		return 300;
                case 3:		return 500;
                case 4:		return 700;
                case 5:		return 1000;
                case 6:		return 800;
                case 7:		return 1000;
                case 8:		return 1200;
                case 9:		return 1400;
                case 10:	return 1600;
                default: return 0L;
            }
        }

        public static long GetDecCrystal(byte times)
        {
            // Gives the crystal deduction per attempt on the same 1 to 10 numbering; counts
            // outside that range cost 0.
            switch (times)
            {
                case 1:		return 1000;
                case 2:     return 3000;
                case 3:		return 6000;
                case 4:		return 8000;
                case 5:		return 10000;
                case 6:		return 250;
                case 7:		return 400;
                case 8:		return 600;
                case 9:		return 800;
                case 10:	return 1000;
                default: return 0L;
            }
        }

        /// <summary>
        /// Holds running sums of GetAddContirbution. Crystal count 3 gives 100+300+500 = 900, and
        /// point count 2 gives the attempt 6 and 7 amounts, 800+1000 = 1800, for a total of 2700. A
        /// count above 5 adds nothing for its series.
        /// </summary>
        public static long TotalContribution(byte cCrystalTimes, byte cPointTimes)
        {
            long ret = 0;

            switch (cCrystalTimes)
            {
                case 1:		ret += 100;     break;
                case 2:		ret += 400;     break;
                case 3:		ret += 900;     break;
                case 4:		ret += 1600;    break;
                case 5:		ret += 2600;    break;
            }

            switch (cPointTimes)
            {
                case 1:		ret += 800;     break;
                case 2:		ret += 1800;    break;
                case 3:		ret += 3000;    break;
                case 4:		ret += 4400;    break;
                case 5:		ret += 6000;    break;
            }

            return ret;
        }
    }
}
