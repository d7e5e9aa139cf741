/*
 * Describes rank-up requirements as nine tiers. Each tier has an array of consumed item ids and an
 * array of hero ids, read from the numbered ItemN and HeroN columns. The constants fix the
 * material limit per upgrade and the starting ids for element and type items.
 */
using System.Xml.Serialization;

namespace TELRELIN.GameData
{
    /// <summary>
    /// 等級升級資料表
    /// </summary>
    public class _RANKUPDATA_ : _GAMEDATA_<_RANKUPDATA_>
    {
        /// <summary>
        /// 一次升級可用的材料最大數量
        /// </summary>
        public const int MAX_MATERIAL_NUMBER = 5;

        /// <summary>
        /// 屬性道具起始編號
        /// </summary>
        public const uint ELEMENT_START = 10;

        /// <summary>
        /// 類型道具起始編號
        /// </summary>
        public const uint TYPE_START = 20;


        /// <summary>
        /// All nine pairs follow one pattern: RankN reads columns ItemN and HeroN. Adding a tier
        /// means adding both fields with the next number.
        /// </summary>
        public uint[] Rank1Items = GetUIntArray("Item1");       //4星 消耗道具id
        public uint[] Rank1Heros = GetUIntArray("Hero1");       //4星 之升級前道具id
        public uint[] Rank2Items = GetUIntArray("Item2");       //5星
        public uint[] Rank2Heros = GetUIntArray("Hero2");       //5星
        public uint[] Rank3Items = GetUIntArray("Item3");       //6星
        public uint[] Rank3Heros = GetUIntArray("Hero3");       //6星
        public uint[] Rank4Items = GetUIntArray("Item4");       //7星
        public uint[] Rank4Heros = GetUIntArray("Hero4");       //7星
        public uint[] Rank5Items = GetUIntArray("Item5");       //8星
        public uint[] Rank5Heros = GetUIntArray("Hero5");       //8星
        public uint[] Rank6Items = GetUIntArray("Item6");       //9星
        public uint[] Rank6Heros = GetUIntArray("Hero6");       //9星
        public uint[] Rank7Items = GetUIntArray("Item7");       //10星
        public uint[] Rank7Heros = GetUIntArray("Hero7");       //10星
        public uint[] Rank8Items = GetUIntArray("Item8");       //11星
        public uint[] Rank8Heros = GetUIntArray("Hero8");       //11星
        public uint[] Rank9Items = GetUIntArray("Item9");       //12星
        public uint[] Rank9Heros = GetUIntArray("Hero9");       //12星
    }
}
