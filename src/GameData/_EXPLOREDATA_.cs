/*
 * Turns a probability table into thirteen per-category weight lists. Each row with a prob0 column
 * becomes one position j, and that row's probN value lands in nProbs[j] of the instance for
 * category N. Every category therefore has one entry per such row. The thirteen instances, keyed 0
 * to 12, are then published through static fields.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.GameData
{
    public class _EXPLOREDATA_ : _GAMEDATA_<_EXPLOREDATA_>
    {
        public enum Type
        {
            AWARDID = 0,
            GROUP = 1,
            REPUTATION = 2,
            MONEY = 3,
            ITEM = 4,
            HERO = 5,
            RANK = 6,
            TYPE = 7,
            ELEMENT = 8,
            PECULIARITY = 9,
            SKILL = 10,
            LEVEL = 11,
            RATE = 12,
            COUNT = 13,
        }

        /// <summary>
        /// The length equals the number of rows that have a prob0 column; index j is the j-th such
        /// row in input order.
        /// </summary>
        public int[] nProbs;

        public static _EXPLOREDATA_ g_Award;
        public static _EXPLOREDATA_ g_Group;
        public static _EXPLOREDATA_ g_Reputation;
        public static _EXPLOREDATA_ g_Money;
        public static _EXPLOREDATA_ g_Item;
        public static _EXPLOREDATA_ g_Hero;
        public static _EXPLOREDATA_ g_Rank;
        public static _EXPLOREDATA_ g_Type;
        public static _EXPLOREDATA_ g_Element;
        public static _EXPLOREDATA_ g_Peculiarity;
        public static _EXPLOREDATA_ g_Skill;
        public static _EXPLOREDATA_ g_Level;
        public static _EXPLOREDATA_ g_Rate;

        //========================================================================
        //	功能：導出一個獎勵物
        //	輸入：Data_list資料列表
        //  錯誤處理說明：無
        //	MB 變數與控制項變數應用說明：XMLDATA 所有獎勵物
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;

            // 首先進行現有物件的資料清理
            SortedList<uint, _EXPLOREDATA_> pList = m_datas;
            m_datas = null;
            // Previous instances are marked invalid, and m_datas stays null until the rebuilt
            // table is assigned at the end.
            if (pList != null)
            {
                foreach (_EXPLOREDATA_ pData in pList.Values)
                {
                    pData.m_Valid = false;
                }
                pList.Clear();
            }

            pList = new SortedList<uint, _EXPLOREDATA_>();
            int nMaxProb = 0;
            foreach (Dictionary<string, string> Item in Data_list)
            {
                // The count covers rows that have a prob0 column, the rows the fill loop below
                // reads.
                if (Item.ContainsKey("prob0"))
                    nMaxProb++;
            }
            // Keys are added 0 to 12 in order, and SortedList orders values by key, so Values[i]
            // below is the instance for key i.
            for (uint i = 0; i < (uint)Type.COUNT; i++)
            {
                _EXPLOREDATA_ pData = new _EXPLOREDATA_();
                pData.id = i;
                pData.nProbs = new int[nMaxProb];
                pList.Add(i, pData);
            }

            int j = 0;
            foreach (Dictionary<string, string> Item in Data_list)
            {
                // Setting m_Table points the GetInt calls below at this row.
                m_Table = Item;
                if (!Item.ContainsKey("prob0")) continue;

                for (int i = 0; i < (int)Type.COUNT; i++)
                {
                    // For example, with three prob0 rows, the second row's prob3 value goes to
                    // g_Money.nProbs[1].
                    pList.Values[i].nProbs[j] = GetInt("prob" + i.ToString());
                }
                j++;
            }

            g_Award = pList.Values[(int)Type.AWARDID];
            g_Group = pList.Values[(int)Type.GROUP];
            g_Reputation = pList.Values[(int)Type.REPUTATION];
            g_Money = pList.Values[(int)Type.MONEY];
            g_Item = pList.Values[(int)Type.ITEM];
            g_Hero = pList.Values[(int)Type.HERO];
            g_Rank = pList.Values[(int)Type.RANK];
            g_Type = pList.Values[(int)Type.TYPE];
            g_Element = pList.Values[(int)Type.ELEMENT];
            g_Peculiarity = pList.Values[(int)Type.PECULIARITY];
            g_Skill = pList.Values[(int)Type.SKILL];
            g_Level = pList.Values[(int)Type.LEVEL];
            g_Rate = pList.Values[(int)Type.RATE];

            m_datas = pList;
        }
    }
}
