/*
 * Reads one exchange row: an id, a Type cast from the type byte, and two int parameters.
 */
using System;

namespace TELRELIN.GameData
{
    public class _EXCHANGEDATA_ : _GAMEDATA_<_EXCHANGEDATA_>
    {
        public uint uID = GetUInt("id");
        public Type type = (Type)GetByte("type");
        public int[] nParam = GetintToArray("param", 2);

        public enum Type
        {
            POINT2CRYSTAL = 1,
        }
    }
}
