/*
 * PVP AI rows. Each row holds a rank range with level and name lists. GetPVPAI returns the first
 * row whose range contains a given rank.
 */
using TELRELIN.GameData;
using System.Linq;

namespace TELRELIN.GameData {
public class _PVPAIDATA_ : _GAMEDATA_<_PVPAIDATA_>
{
    public uint[] Rank = GetUIntArray("rank");
    public uint[] level = GetUIntArray("level");
    public string[] name = GetStringArray("name"); 
    public _PVPAIDATA_()
    {
    }

    public static _PVPAIDATA_ GetPVPAI(uint Rank)
    {
        // The bounds are inclusive, and every row needs at least two rank values. The first match
        // in m_datas enumeration order wins, and null comes back when no row matches.
        return m_datas.Values.ToList().Find(x => Rank >= x.Rank[0] && Rank <= x.Rank[1]) ;
    }
}
}
