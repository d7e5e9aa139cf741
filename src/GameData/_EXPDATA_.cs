/*
 * Builds experience curves from a level table, one curve per expN column, and publishes the first
 * ten through static fields. Load fills each curve by level and trims it to its highest level plus
 * two slots, repeating the top value in the last slot. The lookup methods then clamp to that
 * maximum, and the rank helpers apply fixed level caps per rank.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.GameData
{
    public class _EXPDATA_:_GAMEDATA_<uint,_EXPDATA_>
    {
        public static _EXPDATA_ g_PlayerExp = null;
        public static _EXPDATA_ g_HeroExp = null;
        public static _EXPDATA_ g_FriendLimit = null;
        public static _EXPDATA_ g_EnergyLimit = null;
        public static _EXPDATA_ g_CostLimit = null;
        public static _EXPDATA_ g_HeroLimitAdd = null;
        public static _EXPDATA_ g_ItemLimitAdd = null;
        public static _EXPDATA_ g_RankCost = null;
        public static _EXPDATA_ g_GuildExp = null;
        public static _EXPDATA_ g_GuildMemberLimit = null;
        long[] qExp;

        //========================================================================
        //	功能：導出經驗資料表
        //	輸入：Data_list資料列表
        //  錯誤處理說明：無
        //	MB 變數與控制項變數應用說明：XMLDATA
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;

            // 首先進行現有物件的資料清理
            SortedList<uint, _EXPDATA_> pList = m_datas;
            // Old instances are marked invalid so anyone holding them can tell they are stale.
            // m_datas stays null until the rebuilt table is assigned at the end.
            m_datas = null;
            if (pList != null)
            {
                foreach (_EXPDATA_ pData in pList.Values)
                {
                    pData.m_Valid = false;
                }
                pList.Clear();
            }

            // The curve count is the first row's column count minus one, so the first row must
            // carry the level column plus every expN column.
            pList = new SortedList<uint, _EXPDATA_>(Data_list[0].Count - 1);
            
            int []nMaxLevel= new int[Data_list[0].Count - 1];
            for(uint i = 0; i < nMaxLevel.Length;i++) {
                _EXPDATA_ data = new _EXPDATA_();
                // Every level must be below 300 while loading; the array is trimmed afterwards.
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
                    // The suffix picks the curve: column exp3 writes curve 3 at index nLevel.
                    uint uType = uint.Parse(pKey.Substring(3));
                    pList[uType].qExp[nLevel] = long.Parse(Item[pKey]);
                    if (nMaxLevel[uType] < nLevel) nMaxLevel[uType] = nLevel;
                }
            }

            foreach (KeyValuePair<uint, _EXPDATA_> Item in pList)
            {
                // For example, levels up to 3 give length 5, laid out as [_, L1, L2, L3, L3]. The
                // repeated tail keeps GetMaxLevel at Length-2.
                Array.Resize(ref Item.Value.qExp, nMaxLevel[Item.Key]+2);
                Item.Value.qExp[Item.Value.qExp.Length - 1] = Item.Value.qExp[Item.Value.qExp.Length - 2];
            }

            g_PlayerExp = pList[0];
            g_HeroExp = pList[1];
            g_FriendLimit = pList[2];
            g_EnergyLimit = pList[3];
            g_CostLimit   = pList[4];
            g_HeroLimitAdd = pList[5];
            g_ItemLimitAdd = pList[6];
            g_RankCost = pList[7];
            g_GuildExp = pList[8];
            g_GuildMemberLimit = pList[9];
            m_datas = pList;
        }

        //========================================================================
        //	功能：查詢指定經驗字質的等級
        //	輸入：exp=經驗質量
        //	輸出：level 目前的等級
        //  錯誤處理說明：無
        public byte FindLevel(long exp)
        {
            // Take qExp = [0, 0, 100, 300, 300]. Exp 150 misses with insertion point 3 and yields
            // level 2. Exp 500 has insertion point 5, at or past Length-1, and yields the top
            // level 3. A hit at index 0 yields 1. qExp must be in ascending order for BinarySearch
            // to work.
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

        /// <summary>
        /// Returns the fraction of the way from this level's threshold to the next. For example,
        /// thresholds 100 and 300 with exp 150 give 50 / 200 = 0.25. At the top level GetExp clamps
        /// level+1, so both thresholds are equal and one of the two checks returns before the
        /// division.
        /// </summary>
        public float GetExpRate(byte level, long exp) {
            long curExp = GetExp(level);
            long nextExp = GetExp((byte)(level + 1));
            if (exp >= curExp && exp >= nextExp) return 1.0f;
            if (exp <= curExp && exp <= nextExp) return 0.0f;
            return (float)(exp - curExp) / (float)(nextExp - curExp);
        }

        public byte GetMaxLevelForRank(byte cRank)
        {
            byte maxLevel = 0;
            // Ranks 1 to 10 get fixed caps, which are not clamped to the table; any other rank
            // uses the table maximum.
            switch (cRank)
            {
                case 1: maxLevel = 5; break;
                case 2: maxLevel = 15; break;
                case 3: maxLevel = 25; break;
                case 4: maxLevel = 35; break;
                case 5: maxLevel = 45; break;
                case 6: maxLevel = 55; break;
                case 7: maxLevel = 65; break;
                case 8: maxLevel = 75; break;
                case 9: maxLevel = 85; break;
                case 10: maxLevel = 99; break;
                default: maxLevel = (byte)(qExp.Length - 2); break; 
            }
            return maxLevel;
        }

        public long GetMaxExp() {
            return GetExp(GetMaxLevel());
        }

        /// <summary>
        /// Uses the same caps as GetMaxLevelForRank but reads through GetExp, so a cap above the
        /// table maximum yields the top threshold.
        /// </summary>
        public long GetMaxExpForRank(byte cRank) {
            byte maxLevel = 0;
            switch (cRank) { 
                case 1:maxLevel = 5;break;
                case 2:maxLevel = 15;break;
                case 3:maxLevel = 25;break;
                case 4:maxLevel = 35;break;
                case 5:maxLevel = 45;break;
                case 6:maxLevel = 55;break;
                case 7:maxLevel = 65;break;
                case 8:maxLevel = 75;break;
                case 9:maxLevel = 85;break;
                case 10:maxLevel = 99;break;
                default: maxLevel = GetMaxLevel(); break;
            }
            return GetExp(maxLevel);
        }
    }
}
