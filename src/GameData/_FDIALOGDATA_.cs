namespace TELRELIN.GameData
{
    /*
     * 每個英雄固定36種對話
     *  1. 每日登入
     *  2. 探索相關
     *  3. 個性	
     *  4. 技能	
     *  5. 受傷	
     *  6. 攻擊
     *  7. 升級
     *  8. 1~10 Lv相關
     *  9. 11~20 Lv相關
     * 10. 21~30 Lv相關	
     * 11. 31~40 Lv相關	
     * 12. 41~50 Lv相關
     * 13. 51~60 Lv相關	
     * 14. 61~70 Lv相關	
     * 15. 71~80 Lv相關
     * 16. 81~90 Lv相關	
     * 17. 91~99 Lv相關
     * 18. 探索 elem1 完成	
     * 19. 探索 elem2 完成	
     * 20. 探索 elem3 完成	
     * 21. 探索 elem4 完成
     * 22. 探索 elem5 完成	
     * 23. type1 探索完成	
     * 24. type2 探索完成	
     * 25. type3 探索完成	
     * 26. type4 探索完成	
     * 27. type5 探索完成
     * 28. estone探索完成
     * 29. 上古遺跡解放
     * 30. 上古遺跡 1~10層	
     * 31. 上古遺跡 11~20層	
     * 32. 上古遺跡 21~30層	
     * 33. 上古遺跡 31~40層	
     * 34. 上古遺跡 41~50層
     * 35. 上古遺跡 51~60層	
     * 36. 上古遺跡 61~70層
     */

    public class _FDIALOGDATA_ : _GAMEDATA_<_FDIALOGDATA_>
    {
        /// <summary>
        /// The named voice fields hold specific events. The 36 text and voice slots follow the
        /// numbered list above.
        /// </summary>
        public string pName = GetString("name");
        public string pGift = GetString("gift_dialog");


        public string pVoice_Gift = GetString("gift_voice");     //0.獲得禮物
        public string pLogin_Voice = GetString("login_voice");        //1.每日登入
        public string pExplore_Voice = GetString("explore_voice");       //2.閒置地図指示
        public string pPecu_Voice = GetString("peculiaritie_voice");        //3.個性	
        public string pSkill_Voice = GetString("skill_voice");         //4.技能	
        public string pHurt_Voice = GetString("hurt_voice");      //5.受傷	
        public string pAttack_Voice = GetString("attack_voice");    //6.攻撃
        public string pLevelup_Voice = GetString("levelup_voice");     //7.升級

        public uint[] uGP = GetUIntArray("gp");
        /// <summary>
        /// Exactly 36 slots are read from "text" columns; the slot order matches the list above.
        /// </summary>
        public string[] pDialog = GetStringToArray("text", 36);
        public string[] pVoice = GetStringToArray("voice", 36);

    }
}
