/*
 * Holds a merge row's level-up probability and a five-entry skill id array, plus three fixed merge
 * probability constants.
 */
namespace TELRELIN.GameData
{
    public class _MERGEDATA_ : _GAMEDATA_<_MERGEDATA_>
    {
        public const int MERGE_PROB1 = 500;
        public const int MERGE_PROB2 = 300;
        public const int MERGE_PROB3 = 200;

        public int nLevelUpProb = GetInt("prob");

        //set resource
        public uint[] uMergeSkill = GetUIntToArray("skill", 5);
    }
}
