/*
 * Maps one adventurer profile row. Ids and counters are read as uint. The profile text
 * (occupation, height, weight, age, birth month and day, likes and dislikes) is kept as raw
 * strings with no parsing. Each field is read by its column name when an instance is constructed.
 */
namespace TELRELIN.GameData
{
    public class _BOOKDATA_ : _GAMEDATA_<_BOOKDATA_>
    {
        public uint uAdventurerID = GetUInt("adventurerid");
        public string pName = GetString("name");
        public string pAtlas = GetString("atlas");
        public string pSprite = GetString("sprite");
        public string pOccupation = GetString("occupation");
        public string pHeight = GetString("height");
        public string pWeight = GetString("weight");
        public string pAge = GetString("age");
        public string pMonth = GetString("month");
        public string pDay = GetString("day");
        public string pLove = GetString("love");
        public string pHate = GetString("hate");
        public uint uFDialog = GetUInt("fdialog");
        public uint uRelationship = GetUInt("relationship");
        public uint uBonusPoint = GetUInt("bonuspoint");
    }
}
