/*
 * Market exchange rows. Each row has a title, the item it needs, a repeat type, a price and reward
 * ids. Two static helpers work over every loaded row in m_datas. One lists each distinct needed
 * item. The other gets the rows that need a given item.
 */
using System.Collections.Generic;
using TELRELIN.GameData;
using System.Linq;

namespace TELRELIN.GameData {
public class _MARKETDATA_ : _GAMEDATA_<_MARKETDATA_> {
    public string Title = GetString("title");
    public uint NeedItem = GetUInt("need_item");
    public AwardType Type = (AwardType)GetByte("type");
    public uint Price = GetUInt("price");
    public uint[] Rewards = GetUIntArray("reward");

    public enum AwardType:byte{ 
     REPEAT = 1,
	ONCE = 2,
	REPEAT_RANDOM = 3,
	ONCE_RANDOM = 4,
    }
    public _MARKETDATA_() {
    }

    public static List<uint> GetNeedItemList() {
        var needItem = new List<uint>();
        // Items are kept in the order they are first seen. Contains skips repeats, and it scans
        // the whole list on every row.
        foreach (var md in m_datas.Values)
        {
            if (!needItem.Contains(md.NeedItem))
                needItem.Add(md.NeedItem);
        }
        return needItem;        
    }

    public static List<_MARKETDATA_> GetItemChangeList(uint NeedItem) {
        // This returns an empty list when no row needs that item.
        return m_datas.Values.ToList().FindAll(x => x.NeedItem == NeedItem);
    }
}
}
