/*
 * Defines stored records as ProtocolBase types: a world-boss entry, a guild-boss record with the
 * same fields plus identifiers, and a deposit/consume entry. Each uses the same codec scheme: an
 * optional ID prefix, members in a fixed order, and comma-separated text with hex numbers. The two
 * boss records also carry round logic. IsTimesLimit checks UpdateTime's day and Times against a
 * configured limit, CalResult rolls the current round into the Last fields, and GetAward scans the
 * _WORLDBOSSDATA_ table for the first matching rank or percent band. The static Create methods
 * build a starting record with zeroed counters.
 */
using System;
using System.Runtime.CompilerServices;
using TELRELIN.Network.Protocols;
using TELRELIN.GameData;

namespace TELRELIN.Network.Protocols
{
    namespace GameClient
    {
        namespace GameServer
        {
            //世界BOSS数据库
            public class DB_WORLDBOSS_DATA : ProtocolBase
            {
                /// <summary>
                /// Written first, as a string, in all four codecs of this type. Create fills it
                /// from its argument.
                /// </summary>
                public string InviteID = string.Empty;

                public string Name = string.Empty;

                /// <summary>
                /// Packed as a single byte, so values are limited to 0–255.
                /// </summary>
                public byte Level;

                /// <summary>
                /// Nested with the false flag on both pack and unpack, so the hero record's layout
                /// is embedded in this one.
                /// </summary>
                public DB_HERO_DATA Leader = new DB_HERO_DATA();

                /// <summary>
                /// Score, Rank and Percent describe the current round. CalResult copies them into
                /// LastScore, LastRank and LastPercent, then zeroes them.
                /// </summary>
                public long Score;

                public uint Rank;

                public long LastScore;

                public uint LastRank;

                /// <summary>
                /// Compared against the configured limit in IsTimesLimit and reset to zero by
                /// CalResult.
                /// </summary>
                public uint Times;

                /// <summary>
                /// Written with PackArray and read back with GetArray_uint32. It starts as an empty
                /// array rather than null.
                /// </summary>
                public uint[] Awards = new uint[0];

                /// <summary>
                /// GetAward multiplies this by 1000 before comparing it with a table band, so
                /// Percent 5 is tested as 5000.
                /// </summary>
                public int Percent;

                public int LastPercent;

                /// <summary>
                /// Treated as a DateTime tick count by IsTimesLimit. Create leaves it at zero.
                /// </summary>
                public long UpdateTime;

                public DB_WORLDBOSS_DATA()
                {
                    ID = ProtocolID.DB_WORLDBOSS_DATA;
                }

                public static DB_WORLDBOSS_DATA Load(byte[] UnpackData)
                {
                    DB_WORLDBOSS_DATA pData = new DB_WORLDBOSS_DATA(); pData.Unpack(UnpackData); return pData;
                }

                public static DB_WORLDBOSS_DATA Load(String p)
                {
                    DB_WORLDBOSS_DATA pData = new DB_WORLDBOSS_DATA(); pData.Parse(p); return pData;
                }

                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                /// <summary>
                /// This order defines the record format. UnpackMembers, DefaultToString and
                /// DefaultParse all follow it, with UpdateTime last.
                /// </summary>
                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    packer.Pack_string(this.InviteID);
                    packer.Pack_string(this.Name);
                    packer.Pack_byte(this.Level);
                    packer.PackProtocolBase(this.Leader, false);

                    packer.Pack_int64(this.Score);
                    packer.Pack_uint32(this.Rank);

                    packer.Pack_int64(this.LastScore);
                    packer.Pack_uint32(this.LastRank);

                    packer.Pack_uint32(this.Times);
                    packer.PackArray(this.Awards);
                    packer.Pack_int32(this.Percent);
                    packer.Pack_int32(this.LastPercent);
                    packer.Pack_int64(this.UpdateTime);
                }

                public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                {
                    BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                    if (unpackID) { this.ID = (ProtocolID)unpacker.GetU32(); }
                    this.UnpackMembers(ref unpacker);
                    this.UnpackedIndex = unpacker.Index;
                }

                /// <summary>
                /// The Get_ calls must match the widths packed above: Level is a byte, Rank,
                /// LastRank and Times are uint32, and Percent and LastPercent are int32.
                /// </summary>
                public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                {
                    base.UnpackMembers(ref Unpacker);
                    this.InviteID = Unpacker.Get_string();
                    this.Name = Unpacker.Get_string();
                    this.Level = Unpacker.Get_byte();
                    this.Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);

                    this.Score = Unpacker.Get_int64();
                    this.Rank = Unpacker.Get_uint32();

                    this.LastScore = Unpacker.Get_int64();
                    this.LastRank = Unpacker.Get_uint32();

                    this.Times = Unpacker.Get_uint32();
                    this.Awards = Unpacker.GetArray_uint32();
                    this.Percent = Unpacker.Get_int32();
                    this.LastPercent = Unpacker.Get_int32();
                    this.UpdateTime = Unpacker.Get_int64();
                }

                /// <summary>
                /// Numbers are written in hex, strings as they are, Leader in braces, and Awards
                /// through ArrayToString, each followed by a comma.
                /// </summary>
                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    p += this.InviteID + ",";
                    p += this.Name + ",";
                    p += this.Level.ToString("x") + ",";
                    p += "{" + this.Leader.ToString() + "},";

                    p += this.Score.ToString("x") + ",";
                    p += this.Rank.ToString("x") + ",";

                    p += this.LastScore.ToString("x") + ",";
                    p += this.LastRank.ToString("x") + ",";

                    p += this.Times.ToString("x") + ",";
                    p += ArrayToString(this.Awards) + ",";
                    p += this.Percent.ToString("x") + ",";
                    p += this.LastPercent.ToString("x") + ",";
                    p += this.UpdateTime.ToString("x") + ",";
                    return p;
                }

                /// <summary>
                /// An empty string succeeds with no change, and a leading brace group is taken as
                /// base fields. Each field is then read with the parser matching its type, unsigned
                /// for Rank, LastRank and Times and signed for the Percent fields, stopping with
                /// false at the first failure.
                /// </summary>
                public override bool DefaultParse(ref String p)
                {
                    if (p == String.Empty) { return true; }
                    if (p[0] == '{')
                    {
                        string pS = p.Substring(1);
                        if (base.DefaultParse(ref pS))
                        {
                            int index = pS.IndexOf("},");
                            if (index >= 0) { p = pS.Substring(index + 2); }
                        }
                    }
                    if (!ParseString(ref p, ref this.InviteID)) { return false; }
                    if (!ParseString(ref p, ref this.Name)) { return false; }
                    if (!ParseByte(ref p, ref this.Level)) { return false; }
                    if (!ParseProtocol<DB_HERO_DATA>(ref p, out this.Leader)) { return false; }
                    if (!ParseLong(ref p, ref this.Score)) { return false; }
                    if (!ParseUInt(ref p, ref this.Rank)) { return false; }
                    if (!ParseLong(ref p, ref this.LastScore)) { return false; }
                    if (!ParseUInt(ref p, ref this.LastRank)) { return false; }
                    if (!ParseUInt(ref p, ref this.Times)) { return false; }
                    if (!ParseArray(ref p, out this.Awards)) { return false; }
                    if (!ParseInt(ref p, ref this.Percent)) { return false; }
                    if (!ParseInt(ref p, ref this.LastPercent)) { return false; }
                    if (!ParseLong(ref p, ref this.UpdateTime)) { return false; }
                    return true;
                }
                /// <summary>
                /// Returns true only when UpdateTime, taken as ticks, falls on the same date as
                /// SysteTime and Times has reached the first nParam of the _PRICEDATA_ entry keyed
                /// 400. The table is read only when the dates match. A zero UpdateTime is 1 January
                /// of year 1, so a record fresh from Create reports false for a current date.
                /// </summary>
                public bool IsTimesLimit(DateTime SysteTime)
                {
                    return new DateTime(UpdateTime).Date == SysteTime.Date && Times >= GameData._GAMEDATA_<uint, GameData._PRICEDATA_>.GetData(400).nParam[0];
                }
                /// <summary>
                /// Closes a round. The Last fields must be copied before the current values are
                /// zeroed, or they would be recorded as 0. Awards, UpdateTime and the identity
                /// fields are left unchanged.
                /// </summary>
                public void CalResult()
                {
                    LastRank = Rank;
                    LastScore = Score;
                    LastPercent = Percent;

                    Times = 0;
                    Rank = 0;
                    Score = 0;
                    Percent = 0;
                }

                /// <summary>
                /// Scans _WORLDBOSSDATA_ rows by index from 0 until GetByIndex returns null, and
                /// returns the id of the first row that matches, or 0 if none does. Rows with id
                /// 10001 or more, and the row with id 22, are skipped. Table order therefore
                /// decides which row wins when bands overlap.
                /// </summary>
                public uint GetAward()
                {
                    for (int i = 0; ; ++i)
                    {
                        GameData._WORLDBOSSDATA_ dat = GameData._GAMEDATA_<uint, GameData._WORLDBOSSDATA_>.GetByIndex(i);
                        if (dat == null) { break; }
                        if (dat.id >= 10001) { continue; }
                        if (dat.id == 22) { continue; }
                        // A rank band needs RankUp above zero and no greater than RankDown, and
                        // both bounds are inclusive. For example, Rank 3 matches RankUp 1 and
                        // RankDown 5, while Rank 0 never matches any rank band.
                        if (dat.RankUp > 0 && dat.RankUp <= dat.RankDown && Rank >= dat.RankUp && Rank <= dat.RankDown) { return dat.id; }
                        // A percent band applies only when both rank bounds are zero, and both
                        // ends are inclusive. For example, Percent 5 becomes 5000, which matches
                        // PercentUP 0 and PercentDown 10000.
                        if (dat.RankUp == 0 && dat.RankDown == 0 && dat.PercentUP >= 0 && dat.PercentUP < dat.PercentDown && Percent * 1000 >= dat.PercentUP && Percent * 1000 <= dat.PercentDown) { return dat.id; }
                    }
                    return 0;
                }

                /// <summary>
                /// The parameter order is Name before InviteID. Counters and scores start at zero
                /// with an empty Awards, and UpdateTime keeps its default of zero.
                /// </summary>
                static public DB_WORLDBOSS_DATA Create(String Name,String InviteID, DB_HERO_DATA Leader, byte Level)
                {
                    DB_WORLDBOSS_DATA Data = new DB_WORLDBOSS_DATA();
                    Data.InviteID = InviteID;
                    Data.Name = Name;
                    Data.Level = Level;
                    Data.Leader = Leader;
                    Data.Score = 0;
                    Data.Rank = 0;
                    Data.LastScore = 0;
                    Data.LastRank = 0;
                    Data.Times = 0;
                    Data.Awards = new uint[0] { };
                    Data.Percent = 0;
                    Data.LastPercent = 0;
                    return Data;
                }
            }


            /// <summary>
            /// Holds the same fields as DB_WORLDBOSS_DATA plus lUniqeID, lGuildBossID and guildID.
            /// The layout differs: lUniqeID comes first, lGuildBossID after InviteID, and guildID
            /// last, so bytes written by one type do not read correctly as the other.
            /// </summary>
            public class DB_GUILDBOSS_RECORD_DATA : ProtocolBase
            {
                /// <summary>
                /// Set from Utility.BigTime() by Create.
                /// </summary>
                public long lUniqeID;
                public string InviteID = string.Empty;
                public long lGuildBossID;
                public string Name = string.Empty;
                public byte Level;
                public DB_HERO_DATA Leader = new DB_HERO_DATA();
                public long Score;
                public uint Rank;
                public long LastScore;
                public uint LastRank;
                public uint Times;
                public uint[] Awards = new uint[0];
                public int Percent;
                public int LastPercent;
                public long UpdateTime;

                /// <summary>
                /// Last in every codec. Create does not set it, so it stays 0 until a caller
                /// assigns it.
                /// </summary>
                public long guildID;

                public DB_GUILDBOSS_RECORD_DATA()
                {
                    ID = ProtocolID.DB_GUILDBOSS_RECORD_DATA;
                }

                public static DB_GUILDBOSS_RECORD_DATA Load(byte[] UnpackData)
                {
                    DB_GUILDBOSS_RECORD_DATA pData = new DB_GUILDBOSS_RECORD_DATA(); pData.Unpack(UnpackData); return pData;
                }

                public static DB_GUILDBOSS_RECORD_DATA Load(String p)
                {
                    DB_GUILDBOSS_RECORD_DATA pData = new DB_GUILDBOSS_RECORD_DATA(); pData.Parse(p); return pData;
                }

                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                /// <summary>
                /// This order is lUniqeID, InviteID, lGuildBossID, then the world-boss fields, then
                /// guildID. UnpackMembers, DefaultToString and DefaultParse follow it exactly.
                /// </summary>
                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    packer.Pack_int64(lUniqeID);
                    packer.Pack_string(this.InviteID);
                    packer.Pack_int64(this.lGuildBossID);
                    packer.Pack_string(this.Name);
                    packer.Pack_byte(this.Level);
                    packer.PackProtocolBase(this.Leader, false);

                    packer.Pack_int64(this.Score);
                    packer.Pack_uint32(this.Rank);

                    packer.Pack_int64(this.LastScore);
                    packer.Pack_uint32(this.LastRank);

                    packer.Pack_uint32(this.Times);
                    packer.PackArray(this.Awards);
                    packer.Pack_int32(this.Percent);
                    packer.Pack_int32(this.LastPercent);
                    packer.Pack_int64(this.UpdateTime);
                    packer.Pack_int64(this.guildID);
                }

                public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                {
                    BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                    if (unpackID) { this.ID = (ProtocolID)unpacker.GetU32(); }
                    this.UnpackMembers(ref unpacker);
                    this.UnpackedIndex = unpacker.Index;
                }

                /// <summary>
                /// Reads the same widths in the same order as PackMembers. guildID is consumed
                /// last, so UnpackedIndex ends after it.
                /// </summary>
                public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                {
                    base.UnpackMembers(ref Unpacker);
                    this.lUniqeID = Unpacker.Get_int64();
                    this.InviteID = Unpacker.Get_string();
                    this.lGuildBossID = Unpacker.Get_int64();
                    this.Name = Unpacker.Get_string();
                    this.Level = Unpacker.Get_byte();
                    this.Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);

                    this.Score = Unpacker.Get_int64();
                    this.Rank = Unpacker.Get_uint32();

                    this.LastScore = Unpacker.Get_int64();
                    this.LastRank = Unpacker.Get_uint32();

                    this.Times = Unpacker.Get_uint32();
                    this.Awards = Unpacker.GetArray_uint32();
                    this.Percent = Unpacker.Get_int32();
                    this.LastPercent = Unpacker.Get_int32();
                    this.UpdateTime = Unpacker.Get_int64();
                    this.guildID = Unpacker.Get_int64();
                }

                /// <summary>
                /// Like the world-boss text form, with lUniqeID and lGuildBossID in hex at their
                /// binary positions and guildID appended at the end.
                /// </summary>
                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    p += this.lUniqeID.ToString("x") + ",";
                    p += this.InviteID + ",";
                    p += this.lGuildBossID.ToString("x") + ",";
                    p += this.Name + ",";
                    p += this.Level.ToString("x") + ",";
                    p += "{" + this.Leader.ToString() + "},";

                    p += this.Score.ToString("x") + ",";
                    p += this.Rank.ToString("x") + ",";

                    p += this.LastScore.ToString("x") + ",";
                    p += this.LastRank.ToString("x") + ",";

                    p += this.Times.ToString("x") + ",";
                    p += ArrayToString(this.Awards) + ",";
                    p += this.Percent.ToString("x") + ",";
                    p += this.LastPercent.ToString("x") + ",";
                    p += this.UpdateTime.ToString("x") + ",";
                    p += this.guildID.ToString("x") + ",";
                    return p;
                }

                /// <summary>
                /// Parses in ToString order. A string missing the trailing guildID fails at the
                /// last step, although every earlier field has already been assigned.
                /// </summary>
                public override bool DefaultParse(ref String p)
                {
                    if (p == String.Empty) { return true; }
                    if (p[0] == '{')
                    {
                        string pS = p.Substring(1);
                        if (base.DefaultParse(ref pS))
                        {
                            int index = pS.IndexOf("},");
                            if (index >= 0) { p = pS.Substring(index + 2); }
                        }
                    }
                    if (!ParseLong(ref p, ref this.lUniqeID)) { return false; }
                    if (!ParseString(ref p, ref this.InviteID)) { return false; }
                    if (!ParseLong(ref p, ref this.lGuildBossID)) { return false; }
                    if (!ParseString(ref p, ref this.Name)) { return false; }
                    if (!ParseByte(ref p, ref this.Level)) { return false; }
                    if (!ParseProtocol<DB_HERO_DATA>(ref p, out this.Leader)) { return false; }
                    if (!ParseLong(ref p, ref this.Score)) { return false; }
                    if (!ParseUInt(ref p, ref this.Rank)) { return false; }
                    if (!ParseLong(ref p, ref this.LastScore)) { return false; }
                    if (!ParseUInt(ref p, ref this.LastRank)) { return false; }
                    if (!ParseUInt(ref p, ref this.Times)) { return false; }
                    if (!ParseArray(ref p, out this.Awards)) { return false; }
                    if (!ParseInt(ref p, ref this.Percent)) { return false; }
                    if (!ParseInt(ref p, ref this.LastPercent)) { return false; }
                    if (!ParseLong(ref p, ref this.UpdateTime)) { return false; }
                    if (!ParseLong(ref p, ref this.guildID)) { return false; }
                    return true;
                }
                /// <summary>
                /// Applies the same rule and reads the same _PRICEDATA_ entry as the world-boss
                /// version, so both record types share one daily limit value.
                /// </summary>
                public bool IsTimesLimit(DateTime SysteTime)
                {
                    return new DateTime(UpdateTime).Date == SysteTime.Date && Times >= GameData._GAMEDATA_<uint, GameData._PRICEDATA_>.GetData(400).nParam[0];
                }
                /// <summary>
                /// Rolls the round exactly as the world-boss CalResult does. lGuildBossID, guildID
                /// and lUniqeID are not touched.
                /// </summary>
                public void CalResult()
                {
                    LastRank = Rank;
                    LastScore = Score;
                    LastPercent = Percent;

                    Times = 0;
                    Rank = 0;
                    Score = 0;
                    Percent = 0;
                }

                /// <summary>
                /// Reads the world-boss reward table with the same skips and bands, so guild
                /// records get award ids from that same table.
                /// </summary>
                public uint GetAward()
                {
                    for (int i = 0; ; ++i)
                    {
                        GameData._WORLDBOSSDATA_ dat = GameData._GAMEDATA_<uint, GameData._WORLDBOSSDATA_>.GetByIndex(i);
                        if (dat == null) { break; }
                        if (dat.id >= 10001) { continue; }
                        if (dat.id == 22) { continue; }
                        if (dat.RankUp > 0 && dat.RankUp <= dat.RankDown && Rank >= dat.RankUp && Rank <= dat.RankDown) { return dat.id; }
                        if (dat.RankUp == 0 && dat.RankDown == 0 && dat.PercentUP >= 0 && dat.PercentUP < dat.PercentDown && Percent * 1000 >= dat.PercentUP && Percent * 1000 <= dat.PercentDown) { return dat.id; }
                    }
                    return 0;
                }

                /// <summary>
                /// Like the world-boss Create, but it also stamps lUniqeID and stores lGuildBossID.
                /// guildID and UpdateTime remain zero.
                /// </summary>
                static public DB_GUILDBOSS_RECORD_DATA Create(String Name, String InviteID, DB_HERO_DATA Leader, byte Level, long lGuildBossID)
                {
                    DB_GUILDBOSS_RECORD_DATA Data = new DB_GUILDBOSS_RECORD_DATA();
                    Data.lUniqeID = Utility.BigTime();
                    Data.InviteID = InviteID;
                    Data.lGuildBossID = lGuildBossID;
                    Data.Name = Name;
                    Data.Level = Level;
                    Data.Leader = Leader;
                    Data.Score = 0;
                    Data.Rank = 0;
                    Data.LastScore = 0;
                    Data.LastRank = 0;
                    Data.Times = 0;
                    Data.Awards = new uint[0] { };
                    Data.Percent = 0;
                    Data.LastPercent = 0;
                    return Data;
                }
            }


            /// <summary>
            /// A flat entry: a 64-bit id, a type byte, a signed 32-bit point amount and a 64-bit
            /// time, with no strings or nested records.
            /// </summary>
            public class DEPOSIT_COMSUME_DATA : ProtocolBase
            {
                /// <summary>
                /// DEPOSIT and COMSUME are the two named values for cType. The codec writes and
                /// reads whatever byte cType holds without comparing it to them.
                /// </summary>
                public const byte DEPOSIT = 1;

                public const byte COMSUME = 2;

                public long lID;

                public byte cType;

                /// <summary>
                /// Signed, so a negative amount prints in hex as its two's-complement bits, for
                /// example -1 as eight f digits.
                /// </summary>
                public Int32 nPoint;

                public long lTime;

                public DEPOSIT_COMSUME_DATA()
                {
                    ID = ProtocolID.DEPOSIT_COMSUME_DATA;
                }

                public static DEPOSIT_COMSUME_DATA Load(byte[] UnpackData)
                {
                    DEPOSIT_COMSUME_DATA pData = new DEPOSIT_COMSUME_DATA(); pData.Unpack(UnpackData); return pData;
                }

                public static DEPOSIT_COMSUME_DATA Load(String p)
                {
                    DEPOSIT_COMSUME_DATA pData = new DEPOSIT_COMSUME_DATA(); pData.Parse(p); return pData;
                }

                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                /// <summary>
                /// The order is lID, cType, nPoint, lTime, matched by UnpackMembers,
                /// DefaultToString and DefaultParse.
                /// </summary>
                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    packer.Pack_int64(this.lID);
                    packer.Pack_byte(this.cType);
                    packer.Pack_int32(this.nPoint);
                    packer.Pack_int64(this.lTime);
                }

                public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                {
                    BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                    if (unpackID) { this.ID = (ProtocolID)unpacker.GetU32(); }
                    this.UnpackMembers(ref unpacker);
                    this.UnpackedIndex = unpacker.Index;
                }

                public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                {
                    base.UnpackMembers(ref Unpacker);
                    this.lID = Unpacker.Get_int64();
                    this.cType = Unpacker.Get_byte();
                    this.nPoint = Unpacker.Get_int32();
                    this.lTime = Unpacker.Get_int64();
                }

                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    p += this.lID.ToString("x") + ",";
                    p += this.cType.ToString("x") + ",";
                    p += this.nPoint.ToString("x") + ",";
                    p += this.lTime.ToString("x") + ",";
                    return p;
                }

                /// <summary>
                /// Empty input succeeds with no change. Otherwise the optional base group is
                /// skipped, and the four fields are read in packing order, returning false at the
                /// first that fails.
                /// </summary>
                public override bool DefaultParse(ref String p)
                {
                    if (p == String.Empty) { return true; }
                    if (p[0] == '{')
                    {
                        string pS = p.Substring(1);
                        if (base.DefaultParse(ref pS))
                        {
                            int index = pS.IndexOf("},");
                            if (index >= 0) { p = pS.Substring(index + 2); }
                        }
                    }
                    if (!ParseLong(ref p, ref this.lID)) { return false; }
                    if (!ParseByte(ref p, ref this.cType)) { return false; }
                    if (!ParseInt(ref p, ref this.nPoint)) { return false; }
                    if (!ParseLong(ref p, ref this.lTime)) { return false; }
                    return true;
                }
            }
        }
    }
}
