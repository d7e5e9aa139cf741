/*
 * Maps purchasable product rows keyed by their sku string. Each row carries its icon, payment
 * channel Type, display name, price and several point amounts, including a first-purchase free
 * amount and a vip value.
 */
using System;
using System.Collections.Generic;

namespace TELRELIN.GameData
{
//========================================================================
//	功能：取得消費項目資料表格
//========================================================================
    public class _IABDATA_ : _GAMEDATA_<string, _IABDATA_>
    {
        public string pSku = GetString("sku");
        public int nIcon = GetInt("icon");
        public Type type = (Type)GetByte("type");
        public string pName = GetString("name");
        public int nPrice = GetInt("price");
        public int nPoint = GetInt("point");
        public int nFreePoint = GetInt("free_point");
        public int nFirstFreePoint = GetInt("first_free_point");
        public int nVIP = GetInt("vip");

        public enum Type
        {
            GooglePlay=1,
            MyCard=2,
            AppStore=3,
            Joybomb = 4,
            JBGooglePlay=5,
        }

        //========================================================================
        //	功能：導出資料表格
        //	輸入：Data_list資料列表
        //  錯誤處理說明：無
        //	MB 變數與控制項變數應用說明：XMLDATA
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;
            List<Dictionary<string, string>> pList = Data_list;
            // The key function reads each row's sku column and returns false when it is empty. It
            // supplies that sku as the table key instead of a numeric id.
            Load(pList, delegate(out string key) { return (key = GetString("sku")) != string.Empty; });
        }
    }
}
