/*
 * Defines five guild-boss messages as ProtocolBase subclasses, each with a binary form and a
 * comma-separated text form. Three of them carry a nested DB_GUILDBOSS_RECORD_DATA, and two carry
 * only identifiers plus, in one case, a string. Every class follows the same path. The constructor
 * stamps the protocol ID, and the static Load overloads build a fresh instance and fill it through
 * the inherited Unpack or Parse. DefaultPack and DefaultUnpack wrap PackMembers and UnpackMembers,
 * while DefaultToString and DefaultParse do the same for text. Within a class, all four of these
 * must handle the fields in the same order, or the data read back lands in the wrong fields.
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
            /// <summary>
            /// Pairs a login_id with a whole guild boss record. The record is nested with its own
            /// layout, so any change to DB_GUILDBOSS_RECORD_DATA also changes this message's binary
            /// and text form.
            /// </summary>
            public class M2A_AddGuildBossRecordTimes : ProtocolBase
            {
                public Int64 login_id;

                /// <summary>
                /// Initialised so that packing or printing a freshly built message has a record to
                /// work on. UnpackMembers and DefaultParse replace this instance rather than
                /// filling it in place.
                /// </summary>
                public DB_GUILDBOSS_RECORD_DATA guildBossRecord = new DB_GUILDBOSS_RECORD_DATA();

                public M2A_AddGuildBossRecordTimes()
                {
                    // Setting ID in the constructor means DefaultPack(true) writes the right
                    // protocol number without the caller supplying it. Every constructor in this
                    // file does the same for its own ID.
                    ID = ProtocolID.M2A_AddGuildBossRecordTimes;
                }

                /// <summary>
                /// Creates a new instance, so ID is already set, then hands the bytes to the
                /// inherited Unpack and returns the filled message.
                /// </summary>
                public static M2A_AddGuildBossRecordTimes Load(byte[] UnpackData)
                {
                    M2A_AddGuildBossRecordTimes pData = new M2A_AddGuildBossRecordTimes(); pData.Unpack(UnpackData); return pData;
                }

                /// <summary>
                /// Text counterpart of the byte loader. It fills a fresh instance through the
                /// inherited Parse from text in the form DefaultToString produces.
                /// </summary>
                public static M2A_AddGuildBossRecordTimes Load(String p)
                {
                    M2A_AddGuildBossRecordTimes pData = new M2A_AddGuildBossRecordTimes(); pData.Parse(p); return pData;
                }

                /// <summary>
                /// Writes the 32-bit ID only when packID is true, then the fields. The buffer is
                /// stored in Data rather than returned, so callers read Data afterwards.
                /// </summary>
                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                /// <summary>
                /// The binary order is base fields, then login_id as a 64-bit value, then the
                /// nested record with the false flag. UnpackMembers reads in this order and passes
                /// the same flag; if either side changes alone, every later field is misread.
                /// </summary>
                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    packer.Pack_int64(this.login_id);
                    packer.PackProtocolBase(this.guildBossRecord, false);
                }

                /// <summary>
                /// Mirrors DefaultPack. The ID is read only when unpackID says the buffer starts
                /// with one, and UnpackedIndex keeps the unpacker's position after the last field.
                /// </summary>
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
                    this.login_id = Unpacker.Get_int64();
                    this.guildBossRecord = Unpacker.GetProtocolBase<DB_GUILDBOSS_RECORD_DATA>(false);
                }

                /// <summary>
                /// The text form is the base text in braces (when there is any), then each field
                /// followed by a comma, with numbers in lowercase hex. For example, login_id 255
                /// with an empty base gives "ff," followed by the record's own text in braces and a
                /// comma.
                /// </summary>
                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    p += this.login_id.ToString("x") + ",";
                    p += "{" + this.guildBossRecord.ToString() + "},";

                    return p;
                }

                /// <summary>
                /// An empty string returns true and leaves every field as it was. A leading brace
                /// marks base fields: they are parsed from a copy, and only if that succeeds does p
                /// move past the first "},". The fields are then read in ToString order, and the
                /// method returns false at the first one that fails.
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
                    if (!ParseLong(ref p, ref this.login_id)) { return false; }
                    // The out parameter replaces guildBossRecord with the parsed record.
                    if (!ParseProtocol<DB_GUILDBOSS_RECORD_DATA>(ref p, out this.guildBossRecord)) { return false; }

                    return true;
                }
            }

            /// <summary>
            /// Carries a single 64-bit lUniqueID after the base fields, in both binary and text
            /// form.
            /// </summary>
            public class C2M_UpdateGuildBossRecord : ProtocolBase
            {
                public Int64 lUniqueID;

                public C2M_UpdateGuildBossRecord()
                {
                    ID = ProtocolID.C2M_UpdateGuildBossRecord;
                }

                public static C2M_UpdateGuildBossRecord Load(byte[] UnpackData)
                {
                    C2M_UpdateGuildBossRecord pData = new C2M_UpdateGuildBossRecord(); pData.Unpack(UnpackData); return pData;
                }

                public static C2M_UpdateGuildBossRecord Load(String p)
                {
                    C2M_UpdateGuildBossRecord pData = new C2M_UpdateGuildBossRecord(); pData.Parse(p); return pData;
                }

                /// <summary>
                /// Same framing as the other messages: an optional ID prefix, then the members,
                /// with the result left in Data.
                /// </summary>
                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    // This is the only field, so with packID false the buffer holds just the base
                    // fields and this value.
                    packer.Pack_int64(this.lUniqueID);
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
                    this.lUniqueID = Unpacker.Get_int64();
                }

                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    // The "x" format prints the two's-complement bits for negatives, so -1 appears
                    // as sixteen f digits.
                    p += this.lUniqueID.ToString("x") + ",";
                    return p;
                }

                /// <summary>
                /// Empty input succeeds with lUniqueID unchanged. Otherwise the optional base group
                /// is skipped as in the other messages, and one long is read.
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
                    if (!ParseLong(ref p, ref this.lUniqueID)) { return false; }
                    return true;
                }
            }

            /// <summary>
            /// Carries login_id, lUniqueID and pInviteID in that order. That order holds in all
            /// four of its codecs, and a reader built against a different order would swap the two
            /// longs without noticing.
            /// </summary>
            public class M2A_UpdateGuildBossRecord : ProtocolBase
            {
                public Int64 login_id;
                public Int64 lUniqueID;
                /// <summary>
                /// Starts as an empty string rather than null, so packing or printing a new message
                /// has a value to write.
                /// </summary>
                public string pInviteID = string.Empty;
                public M2A_UpdateGuildBossRecord()
                {
                    ID = ProtocolID.M2A_UpdateGuildBossRecord;
                }

                public static M2A_UpdateGuildBossRecord Load(byte[] UnpackData)
                {
                    M2A_UpdateGuildBossRecord pData = new M2A_UpdateGuildBossRecord(); pData.Unpack(UnpackData); return pData;
                }

                public static M2A_UpdateGuildBossRecord Load(String p)
                {
                    M2A_UpdateGuildBossRecord pData = new M2A_UpdateGuildBossRecord(); pData.Parse(p); return pData;
                }

                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    packer.Pack_int64(this.login_id);
                    packer.Pack_int64(this.lUniqueID);
                    // The string is written after the two longs, and UnpackMembers reads it third
                    // to match.
                    packer.Pack_string(this.pInviteID);   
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
                    this.login_id = Unpacker.Get_int64();
                    this.lUniqueID = Unpacker.Get_int64();
                    this.pInviteID = Unpacker.Get_string();
                }

                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    p += this.login_id.ToString("x") + ",";
                    p += this.lUniqueID.ToString("x") + ",";
                    // The string is appended as it is, not in hex, and ParseString reads it back
                    // in the same position.
                    p += this.pInviteID + ",";
                    return p;
                }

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
                    if (!ParseLong(ref p, ref this.login_id)) { return false; }
                    if (!ParseLong(ref p, ref this.lUniqueID)) { return false; }
                    // If any of the three reads fails, parsing stops with false and the earlier
                    // fields keep what was already parsed.
                    if (!ParseString(ref p, ref this.pInviteID)) { return false; }                   
                    return true;
                }
            }

            /// <summary>
            /// Has the same fields and order as M2A_AddGuildBossRecordTimes, so the two share one
            /// binary and text layout and differ only in their ID.
            /// </summary>
            public class A2M_UpdateGuildBoss : ProtocolBase
            {
                public Int64 login_id;                

                /// <summary>
                /// Replaced wholesale on unpack or parse, like the record in the other messages.
                /// </summary>
                public DB_GUILDBOSS_RECORD_DATA guildBossRecord = new DB_GUILDBOSS_RECORD_DATA();

                public A2M_UpdateGuildBoss()
                {
                    ID = ProtocolID.A2M_UpdateGuildBoss;
                }

                public static A2M_UpdateGuildBoss Load(byte[] UnpackData)
                {
                    A2M_UpdateGuildBoss pData = new A2M_UpdateGuildBoss(); pData.Unpack(UnpackData); return pData;
                }

                public static A2M_UpdateGuildBoss Load(String p)
                {
                    A2M_UpdateGuildBoss pData = new A2M_UpdateGuildBoss(); pData.Parse(p); return pData;
                }

                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    packer.Pack_int64(this.login_id);
                    // Nested with the false flag, matched by GetProtocolBase(false) in
                    // UnpackMembers.
                    packer.PackProtocolBase(this.guildBossRecord, false);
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
                    this.login_id = Unpacker.Get_int64();
                    this.guildBossRecord = Unpacker.GetProtocolBase<DB_GUILDBOSS_RECORD_DATA>(false);
                }

                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                    // login_id is written in hex, and ParseLong reads it back from that position.
                    p += this.login_id.ToString("x") + ",";                    
                    p += "{" + this.guildBossRecord.ToString() + "},";
                  
                    return p;
                }

                /// <summary>
                /// Same parse scheme as the other messages. A failure at login_id returns false
                /// before the record is touched.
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
                    if (!ParseLong(ref p, ref this.login_id)) { return false; }
                    if (!ParseProtocol<DB_GUILDBOSS_RECORD_DATA>(ref p, out this.guildBossRecord)) { return false; }
                 
                    return true;
                }
            }

            /// <summary>
            /// Carries only the record with no login_id, so its body is the base fields followed
            /// directly by the nested record.
            /// </summary>
            public class M2C_UpdateGuildBossRecord : ProtocolBase
            {
                public DB_GUILDBOSS_RECORD_DATA guildBossRecord = new DB_GUILDBOSS_RECORD_DATA();

                public M2C_UpdateGuildBossRecord()
                {
                    ID = ProtocolID.M2C_UpdateGuildBossRecord;
                }

                public static M2C_UpdateGuildBossRecord Load(byte[] UnpackData)
                {
                    M2C_UpdateGuildBossRecord pData = new M2C_UpdateGuildBossRecord(); pData.Unpack(UnpackData); return pData;
                }

                public static M2C_UpdateGuildBossRecord Load(String p)
                {
                    M2C_UpdateGuildBossRecord pData = new M2C_UpdateGuildBossRecord(); pData.Parse(p); return pData;
                }

                public override void DefaultPack(bool packID)
                {
                    BinaryPacker packer = new BinaryPacker();
                    if (packID) { packer.PackU32((uint)this.ID); }
                    this.PackMembers(ref packer);
                    Data = packer.GetBuffer();
                }

                public override void PackMembers(ref BinaryPacker packer)
                {
                    base.PackMembers(ref packer);
                    // With packID false and empty base fields, the buffer is exactly the nested
                    // record's own member encoding.
                    packer.PackProtocolBase(this.guildBossRecord, false);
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
                    // The record's layout decides how many bytes this consumes, and that count
                    // ends up in UnpackedIndex.
                    this.guildBossRecord = Unpacker.GetProtocolBase<DB_GUILDBOSS_RECORD_DATA>(false);
                }

                public override string DefaultToString()
                {
                    string p = base.DefaultToString();
                    if (p != String.Empty) { p = "{" + p + "},"; }
                  
                    // With an empty base part, the whole text is the record in braces followed by
                    // a comma.
                    p += "{" + this.guildBossRecord.ToString() + "},";

                    return p;
                }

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
                    // The record is the only field, so a failure here fails the whole parse.
                    if (!ParseProtocol<DB_GUILDBOSS_RECORD_DATA>(ref p, out this.guildBossRecord)) { return false; }

                    return true;
                }
            }
		}
	}
}
