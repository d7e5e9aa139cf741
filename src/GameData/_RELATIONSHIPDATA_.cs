/*
 * Holds a name plus five parallel ten-entry string arrays (id, name, description, quest, feeling),
 * one slot per relationship.
 */
namespace TELRELIN.GameData
{
    public class _RELATIONSHIPDATA_ : _GAMEDATA_<_RELATIONSHIPDATA_>
    {
        /// <summary>
        /// RELATIONSHIP_n is bit n-1; for example, RELATIONSHIP_10 = 1 &lt;&lt; 9 = 0x200. Several
        /// can be combined in one uint with | and tested with &amp;.
        /// </summary>
        public const uint RELATIONSHIP_1 = 0x00000001;
        public const uint RELATIONSHIP_2 = 0x00000002;
        public const uint RELATIONSHIP_3 = 0x00000004;
        public const uint RELATIONSHIP_4 = 0x00000008;
        public const uint RELATIONSHIP_5 = 0x00000010;
        public const uint RELATIONSHIP_6 = 0x00000020;
        public const uint RELATIONSHIP_7 = 0x00000040;
        public const uint RELATIONSHIP_8 = 0x00000080;
        public const uint RELATIONSHIP_9 = 0x00000100;
        public const uint RELATIONSHIP_10 = 0x00000200;
        public string pName = GetString("name");
        public string[] pRID = GetStringToArray("rid",10);
        public string[] pRName = GetStringToArray("rname", 10);
        public string[] pRDescript = GetStringToArray("rdescript", 10);
        public string[] pRQuest = GetStringToArray("rquest", 10);
        public string[] pRFeeling = GetStringToArray("rfeeling", 10);

    }
}
