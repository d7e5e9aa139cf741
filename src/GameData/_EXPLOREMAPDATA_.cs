/*
 * Holds one explore map row: display name and sprite, group and island, suggested level, reward
 * element bytes, time limit, treasure cap and quick-explore points. Each value is read by column
 * name at construction. MAX_HERO_NUMBER caps the team size for a single exploration.
 */
namespace TELRELIN.GameData
{
    public class _EXPLOREMAPDATA_ : _GAMEDATA_<_EXPLOREMAPDATA_>
    {
        /// <summary>
        /// 一次探索地圖允許最大的探索隊伍員數量
        /// </summary>
        public const int MAX_HERO_NUMBER = 5;

        public string Name = GetString("name");
        public string pAtlas = GetString("atlas");
        public string pSprite = GetString("sprite");
        public uint uGroup = GetUInt("group");
        public string pIsland = GetString("island");
        public int Level = GetInt("level");                 //建議至少這個等級以上，探索值較高
        public byte[] Element = GetByteToArray("element");   //奬勵的元素種類
        public uint ExploreTime = GetUInt("time");          //探索時間限制(分)最長允許加速30%=1/3
        public uint ItemNumber = GetUInt("item");           //最多可以獲得多少寶物
        public uint uQuickPoint = GetUInt("quickpoint");    // 快速探索可獲得快速探索值
    }
}
