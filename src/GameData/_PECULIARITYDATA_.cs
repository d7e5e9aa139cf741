/*
 * Holds one peculiarity record whose fields are filled at construction by reading named columns
 * through the base class's getters, alongside constants for a texture atlas path and two name
 * prefixes.
 */
using System.Data;

namespace TELRELIN.GameData
{
    public class _PECULIARITYDATA_ : _GAMEDATA_<_PECULIARITYDATA_>
    {
        public const string pPecWeekRoute = "THSGUIEx/Texture/01_TextureAltas/AdventurerScreen/AdventurerSmallUI";
        public const string pPecTypeName = "SmallIcon_";
        public const string pPecWeekName = "PecuiliarityArri";

#region Data
        public string pName = GetString("name");
        public byte cType = GetByte("type");
        public byte cElement = GetByte("element");

        public enum Rule
        {
            AttrRate = 1,
            CondHP = 2,
            Reduce = 3,
            AvoidDead = 4,
            CondEliminate = 5,
            Change = 6,
            Resume = 7,
            Gain = 8,
            CondHeroElement = 9,
            CondHeroType = 10
        }
        /// <summary>
        /// Reads three rule slots from columns rule1 to rule3; each byte is cast to Rule without
        /// checking, so 0 or anything above 10 becomes an unnamed Rule value.
        /// </summary>
        public Rule[] cRule = new Rule[]
        {
            (Rule)GetByte("rule1"),
            (Rule)GetByte("rule2"),
            (Rule)GetByte("rule3")
        };

        /// <summary>
        /// Builds a 3 by 3 table whose column names come from the pattern param{0}_{1} filled with
        /// two indices.
        /// </summary>
        public int[,] nParam = GetIntToArray2("param{0}_{1}", 3, 3);
        public string pCommon = GetString("common");
#endregion
    }
}
