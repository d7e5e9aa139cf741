using System;
using System.Collections.Generic;

namespace TELRELIN.GameData
{
    /// <summary>
    /// 
    /// id 指南篇章
    /// serial 序列號
    /// post_msg 過關訊息
    /// type 1.摘要過關 2. 對話框/3. 延遲
    /// param /
    /// 摘要過關 proc_id/ end_level
    /// 對話框  標題/彈出內容/型態 1.Oke 2.Oke-Cancel 3.對白
    /// 延遲    延遲時間/0/0
    /// 
    /// 每個id中為一個片段
    /// 
    /// 基本類型: Client 端處理類型
    /// 流程企劃:
    /// 1. 對話機: 參數 標題 對話 對話類型(Ok=1.Button 2.Select 3. Cancel). 感應指定: 不需要
    /// 2. 延遲關卡: 參數 延遲時間		 感應指定: 不需要
    /// 3. 隨機點選關卡: 參數 endlevel=結束關卡 endcount 結束關卡 cout=>終止條件式  感應指定: 不需要
    /// 4. 指定點選關卡: 指定畫面 參數 頁面層級 結束廢數 下一個頁面層級, 感應指定: name
    /// 4. 指定拖曳關卡: 指定畫面 參數 方向, 距離
    /// 
    /// 畫面定位回呼類型:
    /// 1. cur_level
    /// 2. next_level
    /// 3. loaded
    /// 4. click
    /// 5. longpress
    /// 6. screen
    /// 7. drag
    /// 8. nodrag
    /// </summary>
    /// // 檔名: _TUTORIALDATA_.cs
    // 目的: 遊戲指南資料導入
    public class _TUTORIALDATA_ : _GAMEDATA_<_TUTORIALDATA_>
    {
        public string pPostMsg = GetString("post_msg");
        /// <summary>
        /// The value is cast without range checking, so numbers outside the enum pass through
        /// unchanged.
        /// </summary>
        public Type cType = (Type)GetByte("type");
        public string[] pParams = GetStringToArray("param", 3);

        #region Initialize
        static _TUTORIALDATA_() { m_KeyFunc = delegate(out uint key)
        {
            // Each chapter id takes up a block of 0x10000 keys. Id 0 rejects the row.
            key = GetUInt("id") * 0x10000;
            if (key == 0) return false;
            // Rows in the same chapter as the previous one get consecutive keys, which keeps them
            // in file order. For example, chapter 2 gives 0x20000, 0x20001 and so on. This relies
            // on rows being loaded in order, and on m_qLastKey staying static across loads.
            if (m_qLastKey / 0x10000 == key / 0x10000) key = ++m_qLastKey;
            else m_qLastKey = key;
            return true;
        }; }
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;

            Load(Data_list, m_KeyFunc);
        }

        static uint m_qLastKey = 0;
        protected static KeyFunc m_KeyFunc;

        #endregion

        public static List<_TUTORIALDATA_> Range(uint id)
        {
            // Returns every step of one chapter, using the same 0x10000 block layout as the key
            // function.
            return RangeData(id * 0x10000, id * 0x10000 + 0xFFFF);
        }

        public enum Type
        {
            SUMMARY = 1,
            DIALOG = 2,
            DELAY = 3,
            RANDOM_CLICK = 4,
            ASSIGN_CLICK = 5,
            ASSIGN_DRAG = 6,
        }
    }
}
