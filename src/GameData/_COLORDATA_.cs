/*
 * Color rows are stored under a combined key built from id, element and rank, and looked up by
 * that key. Load registers GetKey as the key function. Range then rebuilds the same key layout to
 * search a span of keys.
 */
using System.Collections.Generic;
using TELRELIN.GameData;

namespace TELRELIN.GameData {
/// <summary>
/// 颜色数据
/// </summary>
public class _COLORDATA_ : _GAMEDATA_<_COLORDATA_>
{
	public uint	element		= GetUInt("element");
	public uint	rank		= GetUInt("rank");

	public string pAtlas	= GetString("atlas");
	public string pSprite	= GetString("sprite");

	protected static KeyFunc m_KeyFunc = GetKey;

	public _COLORDATA_()
	{
	
	}

	public static void Load(List<Dictionary<string, string>> Data_list)
	{
		// A null list returns at once, so nothing is loaded.
		if(Data_list == null) return;
		_GAMEDATA_<_COLORDATA_>.Load(Data_list, m_KeyFunc);
	}


	public static _COLORDATA_ Range(uint id, byte element, byte rank)
	{	
		// The span runs from the element's base key up to the exact rank key. For example, id 3,
		// element 2 and rank 4 give the span 3200 to 3204. The last row that RangeData returns is
		// chosen, and null comes back when there is none.
		var datas = RangeData(id*1000+element*100u, id*1000+element*100u+rank);
		if(datas.Count<=0)	return null;
		return datas[datas.Count-1];
	}

	private static bool GetKey(out uint key)
	{
		// For example, id 3, element 2 and rank 4 give 3000 + 200 + 4 = 3204. A key of 0 makes
		// this return false to the loader.
		key = GetUInt("id")*1000 + GetUInt("element")*100 + GetUInt("rank");
		if(key == 0)
			return false;		
		return true;
	}
}
}
