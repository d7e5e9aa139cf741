/*
 * Describes one shop entry made of thirteen wire fields: an ID, a name, a cost, an item ID, seven
 * hero values, and a sale window whose start and end are stored as DateTime ticks. The entry is
 * serialised in one fixed field order for both bytes and text. Beyond the wire fields, it lazily
 * builds and caches a hero object and an item object from those values, and tests whether a given
 * time falls inside the sale window. Static helpers look up price records by a per-cycle count
 * from 1 to 5, and decide from a stored time whether that count has reset at 18:00 local time.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class DB_GUILD_SHOP_DATA : ProtocolBase
    {
        /// <summary>
        /// Upper bound for the per-cycle count cTime used by the static price helpers and by
        /// GetLeftTime. Counts outside 1..5 make the helpers return 0.
        /// </summary>
        public const byte m_ContributeMaxTime = 5;
        public long lUID = 0;

        public string pName = string.Empty;
        public uint uNeedGuildPoint = 0;

        public uint uItemID = 0;

        public uint uHeroID = 0;
        public uint uHeroRank = 0;
        public uint uHeroElement = 0;
        public uint uHeroType = 0;
        public uint uHeroLevel = 0;
        public uint uHeroPeculiarity = 0;
        public uint uHeroSkill = 0;
        /// <summary>
        /// lStart and lEnd hold DateTime ticks, which StartTime and EndTime convert to and from.
        /// </summary>
        public long lStart = 0;
        public long lEnd = 0;
        /// <summary>
        /// Caches for GetHero and Item. Once built, they are not rebuilt when the fields change,
        /// including after a later Unpack or Parse on the same object.
        /// </summary>
        private DB_HERO_DATA m_GetHero = null;
        private DB_ITEM_DATA m_Item = null;

        public DB_GUILD_SHOP_DATA()
        {
            ID = ProtocolID.DB_GUILD_SHOP_DATA;
        }

        public static DB_GUILD_SHOP_DATA Load(byte[] UnpackData)
        {
            DB_GUILD_SHOP_DATA data = new DB_GUILD_SHOP_DATA();
            data.Unpack(UnpackData);
            return data;
        }

        public static DB_GUILD_SHOP_DATA Load(string p)
        {
            DB_GUILD_SHOP_DATA data = new DB_GUILD_SHOP_DATA();
            data.Parse(p);
            return data;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker p = new BinaryPacker();
            if (packID)
            {
                p.PackU32((UInt32)ID);
            }
            PackMembers(ref p);
            Data = p.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(lUID);
            packer.Pack_string(pName);
            packer.Pack_uint32(uNeedGuildPoint);
            packer.Pack_uint32(uItemID);
            packer.Pack_uint32(uHeroID);
            packer.Pack_uint32(uHeroRank);
            packer.Pack_uint32(uHeroElement);
            packer.Pack_uint32(uHeroType);
            packer.Pack_uint32(uHeroLevel);
            packer.Pack_uint32(uHeroPeculiarity);
            packer.Pack_uint32(uHeroSkill);
            packer.Pack_int64(lStart);
            // The call order here is the wire layout. UnpackMembers reads the same thirteen values
            // in the same order.
            packer.Pack_int64(lEnd);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker p = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (TELRELIN.Network.ProtocolID)p.GetU32();
            }
            UnpackMembers(ref p);
            UnpackedIndex = p.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            lUID = Unpacker.Get_int64();
            pName = Unpacker.Get_string();
            uNeedGuildPoint = Unpacker.Get_uint32();
            uItemID = Unpacker.Get_uint32();
            uHeroID = Unpacker.Get_uint32();
            uHeroRank = Unpacker.Get_uint32();
            uHeroElement = Unpacker.Get_uint32();
            uHeroType = Unpacker.Get_uint32();
            uHeroLevel = Unpacker.Get_uint32();
            uHeroPeculiarity = Unpacker.Get_uint32();
            uHeroSkill = Unpacker.Get_uint32();
            lStart = Unpacker.Get_int64();
            lEnd = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";


            p = p + lUID.ToString("x") + ",";
            // The name is written as plain text, not hex like the numeric fields.
            p = p + pName + ",";
            p = p + uNeedGuildPoint.ToString("x") + ",";
            p = p + uItemID.ToString("x") + ",";
            p = p + uHeroID.ToString("x") + ",";
            p = p + uHeroRank.ToString("x") + ",";
            p = p + uHeroElement.ToString("x") + ",";
            p = p + uHeroType.ToString("x") + ",";
            p = p + uHeroLevel.ToString("x") + ",";
            p = p + uHeroPeculiarity.ToString("x") + ",";
            p = p + uHeroSkill.ToString("x") + ",";
            p = p + lStart.ToString("x") + ",";
            p = p + lEnd.ToString("x") + ",";


            return p;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;

            if (p[0] == '{')
            {
                string bracketString = p.Substring(1);
                if (base.DefaultParse(ref bracketString))
                {
                    int bregend = bracketString.IndexOf("},");
                    if (bregend >= 0)
                    {
                        p = bracketString.Substring(bregend + 2);
                    }
                }
            }

            // Fields are parsed in the same order that DefaultToString writes them. The first
            // failure returns false and leaves the later fields at their earlier values.
            if (!ParseLong(ref p, ref lUID)) { return false; }
            if (!ParseString(ref p, ref pName)) { return false; }
            if (!ParseUInt(ref p, ref uNeedGuildPoint)) { return false; }
            if (!ParseUInt(ref p, ref uItemID)) { return false; }
            if (!ParseUInt(ref p, ref uHeroID)) { return false; }
            if (!ParseUInt(ref p, ref uHeroRank)) { return false; }
            if (!ParseUInt(ref p, ref uHeroElement)) { return false; }
            if (!ParseUInt(ref p, ref uHeroType)) { return false; }
            if (!ParseUInt(ref p, ref uHeroLevel)) { return false; }
            if (!ParseUInt(ref p, ref uHeroPeculiarity)) { return false; }
            if (!ParseUInt(ref p, ref uHeroSkill)) { return false; }
            if (!ParseLong(ref p, ref lStart)) { return false; }
            if (!ParseLong(ref p, ref lEnd)) { return false; }

            return true;
        }

        public DateTime StartTime
        {
            get
            {
                // new DateTime(ticks) throws ArgumentOutOfRangeException for negative ticks or
                // ticks past DateTime.MaxValue. The result has Kind Unspecified.
                return new DateTime(lStart);
            }
            set
            {
                // Only the ticks are stored, so the DateTimeKind of the assigned value is lost.
                lStart = value.Ticks;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return new DateTime(lEnd);
            }
            set
            {
                lEnd = value.Ticks;
            }
        }

        public DB_HERO_DATA GetHero
        {
            get
            {
                // Built on the first read only. Later changes to the hero fields do not affect the
                // cached hero.
                if (m_GetHero == null)
                {
                    // The rank is cast to Byte, so only its low 8 bits survive; a rank of 258
                    // becomes 2.
                    m_GetHero = DB_HERO_DATA.CreateHero(uHeroID, (Byte)uHeroRank, 0);
                    // A zero in any of these fields keeps the value CreateHero set.
                    if (uHeroElement != 0) { m_GetHero.element = (Byte)uHeroElement; }
                    if (uHeroType != 0) { m_GetHero.type = (Byte)uHeroType; }
                    if (uHeroPeculiarity != 0) { m_GetHero.peculiarity = uHeroPeculiarity; }
                    if (uHeroSkill != 0) { m_GetHero.skill = uHeroSkill; }
                    // A level of 0 or 1 keeps the created hero's level. Above 1, the level is set
                    // and exp is taken from the hero exp table for that level. The Byte cast
                    // applies first, so a level of 300 becomes 44 and looks up the exp for 44.
                    if (uHeroLevel > 1)
                    {
                        m_GetHero.level = (Byte)uHeroLevel;
                        m_GetHero.exp = TELRELIN.GameData._EXPDATA_.g_HeroExp.GetExp(m_GetHero.level);
                    }
                }

                return m_GetHero;
            }
        }

        public DB_ITEM_DATA Item
        {
            // Created with count 1 on the first read and kept.
            get { return m_Item == null ? m_Item = DB_ITEM_DATA.CreateItem(uItemID, 1, 0) : m_Item; }
        }

        public bool IsSell(DateTime nowTime)
        {
            // The window is half-open: the result is true when lStart <= now < lEnd. A time
            // exactly at lEnd is outside the window, and if lEnd <= lStart the result is never
            // true.
            return nowTime.Ticks >= lStart && nowTime.Ticks < lEnd;
        }

        public static int GetSpendMoney(int cTime)
        {
            // The price record key is 1007 + cTime - 1, so cTime 1..5 maps to keys 1007..1011. The
            // lookup runs before the range check, but pData is only read when cTime is within
            // 1..5.
            GameData._PRICEDATA_ pData = TELRELIN.GameData._GAMEDATA_<UInt32,GameData._PRICEDATA_>.GetData((UInt32)(1007 + cTime - 1));
            return ((cTime >= 1 && cTime <= m_ContributeMaxTime) ? pData.Money : 0);
        }

        public static int GetSpendPoint(int cTime)
        {
            // Uses keys 1002..1006 for cTime 1..5, so cTime 2 gives key 1003. Returns the record's
            // Point under the same range check.
            GameData._PRICEDATA_ pData = TELRELIN.GameData._GAMEDATA_<UInt32, GameData._PRICEDATA_>.GetData((UInt32)(1002 + cTime - 1));
            return ((cTime >= 1 && cTime <= m_ContributeMaxTime) ? pData.Point : 0);
        }

        public static int GetReturnGuildPointByMoney(int cTime)
        {
            // Reads the same record as GetSpendMoney for the same cTime, but returns nParam[0].
            GameData._PRICEDATA_ pData = TELRELIN.GameData._GAMEDATA_<UInt32, GameData._PRICEDATA_>.GetData((UInt32)(1007 + cTime - 1));
            return ((cTime >= 1 && cTime <= m_ContributeMaxTime) ? pData.nParam[0] : 0);
        }
        public static int GetReturnGuildPointByPoint(int cTime)
        {
            // Reads the same record as GetSpendPoint for the same cTime, and returns nParam[0].
            GameData._PRICEDATA_ pData = TELRELIN.GameData._GAMEDATA_<UInt32, GameData._PRICEDATA_>.GetData((UInt32)(1002 + cTime - 1));
            return ((cTime >= 1 && cTime <= m_ContributeMaxTime) ? pData.nParam[0] : 0);
        }

        public static int GetReturnContributionByMoney(int cTime)
        {
            // Reads the same money record, and returns nParam[1].
            GameData._PRICEDATA_ pData = TELRELIN.GameData._GAMEDATA_<UInt32, GameData._PRICEDATA_>.GetData((UInt32)(1007 + cTime - 1));
            return ((cTime >= 1 && cTime <= m_ContributeMaxTime) ? pData.nParam[1] : 0);
        }
        public static int GetReturnContributionByPoint(int cTime)
        {
            // Reads the same point record, and returns nParam[1].
            GameData._PRICEDATA_ pData = TELRELIN.GameData._GAMEDATA_<UInt32, GameData._PRICEDATA_>.GetData((UInt32)(1002 + cTime - 1));
            return ((cTime >= 1 && cTime <= m_ContributeMaxTime) ? pData.nParam[1] : 0);
        }

        /// <summary>
        /// True when the last donation time is before today's 18:00 and the clock is past the first
        /// 18:00 after that donation. Example: last donation yesterday at 17:00, now today at 10:00,
        /// returns true.
        /// </summary>
        public static bool GetIsReset(long lContributionDataTime)
        {
            DateTime lastdt = new DateTime(lContributionDataTime);
            DateTime lastTimeReset = new DateTime(lastdt.Year, lastdt.Month, lastdt.Day, 18, 0, 0);
            // A time at or after 18:00 resets at 18:00 the following day, so a stored time of
            // 19:00 resets at 18:00 tomorrow.
            if (lastdt >= lastTimeReset) { lastTimeReset = lastTimeReset.AddDays(1); }
            // Today's 18:00 in local time, taken from DateTime.Now.
            DateTime NowTimeReset = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 0, 0);

            // Example: stored time today at 19:00 and now tomorrow at 10:00. The stored time is
            // before tomorrow's 18:00, but now is before lastTimeReset at tomorrow's 18:00, so the
            // result is false. At tomorrow 18:30 both tests hold and the result is true.
            return lContributionDataTime < NowTimeReset.Ticks && DateTime.Now.Ticks >= lastTimeReset.Ticks;
        }

        public static int GetLeftTime(long lContributionTime, byte cTime)
        {
            // Returns the full 5 after a reset, otherwise 5 minus cTime, so cTime 2 gives 3. A
            // cTime above 5 gives a negative number, because the subtraction is done in int.
            return GetIsReset(lContributionTime) ? m_ContributeMaxTime : m_ContributeMaxTime - cTime;
        }
    }
}
