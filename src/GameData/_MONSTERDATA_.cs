/*
 * Describes one monster row and builds a static reverse index from each dropped item id to the ids
 * of the monsters that drop it. Each constructed instance adds itself to g_ItemGroup, and Load
 * clears that index before handing the rows to the base loader.
 */
using System.Collections.Generic;

namespace TELRELIN.GameData

{
    public class _MONSTERDATA_ : _GAMEDATA_<_MONSTERDATA_>
    {
        public static SortedList<uint, List<uint>> g_ItemGroup = new SortedList<uint, List<uint>>();

        /// <summary>
        /// Hides the base Load, so the index is rebuilt only through this method; a null list
        /// returns early and keeps the old index.
        /// </summary>
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;
            g_ItemGroup.Clear();
            _GAMEDATA_<_MONSTERDATA_>.Load(Data_list);
        }
        
        public _MONSTERDATA_()
		{
            // An item listed twice in one monster's drops adds that monster's id twice to the same
            // list.
            foreach(uint item in uDropItem)
            {
                if (g_ItemGroup.ContainsKey(item))
                {
                    g_ItemGroup[item].Add(id);
                    continue;
                }
                List<uint> listMonst = new List<uint>();
                listMonst.Add(id);
                g_ItemGroup.Add(item, listMonst);
            }

		}
		public string pName = _GAMEDATA_<_MONSTERDATA_>.GetString("name");		//名称
		public string pAtlas = _GAMEDATA_<_MONSTERDATA_>.GetString("atlas");		//图集
		public string pSprite = _GAMEDATA_<_MONSTERDATA_>.GetString("sprite");		//图片
        public float fScale = _GAMEDATA_<_MONSTERDATA_>.GetFloat("scale", 1.0f);				//放大比例
		public int[] nType = _GAMEDATA_<_MONSTERDATA_>.GetIntArray("type");			//兵种[类型ID]
		public uint[] uElement = _GAMEDATA_<_MONSTERDATA_>.GetUIntToArray("element", 6);		//属性[土,水,火,风,光,暗]
		public byte cDropRank = _GAMEDATA_<_MONSTERDATA_>.GetByte	("drop_rank");	//掉落等级
		public uint[] uDropHero = _GAMEDATA_<_MONSTERDATA_>.GetUIntArray("drop_hero");	//掉落英雄
		public uint[] uDropItem = _GAMEDATA_<_MONSTERDATA_>.GetUIntArray("drop_item");	//掉落物品
		public int[] nDropProb = _GAMEDATA_<_MONSTERDATA_>.GetIntArray("drop_prob");	//掉落英雄，物品的几率
		public _ATTRIBDATA_ Attr = _ATTRIBDATA_.TryLoadAttribData((string p) => { return _GAMEDATA_<_MONSTERDATA_>.GetLong(p); });					//属性 [max_hp,atk,resume,def,critica,resist];
		public int nAction = _GAMEDATA_<_MONSTERDATA_>.GetInt("action");			//行动力
		public uint[] uMagics = _GAMEDATA_<_MONSTERDATA_>.GetUIntArray("magics");		//魔法 [魔法ID,魔法ID,魔法ID]
		public uint[] uBuffs = _GAMEDATA_<_MONSTERDATA_>.GetUIntArray("buffs");
    }
}
