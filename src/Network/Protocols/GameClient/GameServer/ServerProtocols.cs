/*
 * Message types that each hold a few typed fields and convert them to and from a binary form and a
 * comma-separated text form. Every class follows the same path: Load(byte[]) builds an instance
 * and passes the bytes to the inherited Unpack, Load(string) does the same through Parse, and
 * DefaultPack writes an optional leading ID followed by PackMembers. Members always go base class
 * first, then the class's own fields in a fixed order, and both readers consume that same order.
 * Results end up in the inherited ID, Data and UnpackedIndex fields.
 */
using System;
using Newtonsoft.Json;
using TELRELIN;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Carries a single unsigned MarketID. Its binary payload is the base class's members followed
    /// by MarketID. Its text form ends with MarketID in lowercase hex.
    /// </summary>
    public class C2M_ItemChange : ProtocolBase
    {
        public uint MarketID;
        public C2M_ItemChange()
        {
            // The constructor fixes ID, so DefaultPack writes the right tag when packID is true.
            // DefaultUnpack overwrites it only when asked to read the ID from the data.
            ID = ProtocolID.C2M_ItemChange;
        }

        /// <summary>
        /// Builds a fresh instance and fills it from bytes through the inherited Unpack. If the ID
        /// is not read from the data, the value set by the constructor stays in place.
        /// </summary>
        static public C2M_ItemChange Load(byte[] UnpackData)
        {
            C2M_ItemChange p = new C2M_ItemChange();
            p.Unpack(UnpackData);
            return p;
        }

        /// <summary>
        /// Nothing here checks the outcome of Parse, so callers get an instance back whether or not
        /// the text was well formed.
        /// </summary>
        static public C2M_ItemChange Load(string p)
        {
            C2M_ItemChange temp = new C2M_ItemChange();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            // A new packer on every call means repeated DefaultPack calls do not pile bytes onto
            // earlier output. Data is replaced each time.
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                // The ID goes first as an unsigned 32-bit value. A reader must pass the same
                // choice as unpackID, or it will take the ID for MarketID or the reverse.
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // Base members are written before MarketID, and UnpackMembers reads them in the same
            // order. Moving either call changes the layout of every payload.
            base.PackMembers(ref packer);
            packer.Pack_uint32(MarketID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // Each call reads from the start of UnpackData with its own reader, so no position
            // carries over between calls.
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            // UnpackedIndex keeps the reader's position after the last field. A caller can use it
            // to see how far into UnpackData this message reached.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            MarketID = Unpacker.Get_uint32();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            // The base part is wrapped in braces only when it is non-empty. That is what lets
            // DefaultParse recognise it by a leading '{'.
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            // With base text "X" and MarketID 255 the result is "{X},ff,". With empty base text it
            // is just "ff,".
            str += MarketID.ToString("x") + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            // Empty text counts as success and leaves every field at its current value.
            if (p == String.Empty)
                return true;

            // For "{X},ff," strBase becomes "X},ff,". After the base parse, the first "}," still
            // in strBase marks the end of the base part, and p resumes after it. If the base parse
            // returns false or no marker is found, p keeps its leading brace for the field parsers
            // below.
            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            // Each parse step reads the next field from p. A false result stops the method
            // immediately and is passed up to the caller.
            if (!ParseUInt(ref p, ref MarketID))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Reply carrying MarketID, the DelItem record, five Int64 totals and arrays of item and hero
    /// records. The run from Reputation to Hero also appears, in the same order, in M2C_FastGet.
    /// </summary>
    public class M2C_ItemChange : ProtocolBase
    {
        public uint MarketID;
        /// <summary>
        /// DelItem starts as a fresh record, so packing or printing a message that was never filled
        /// still has an object to use. UnpackMembers and DefaultParse assign it anew.
        /// </summary>
        public DB_ITEM_DATA DelItem = new DB_ITEM_DATA();
        public Int64 Reputation;
        public Int64 Money;
        public Int64 FreePoint;
        public Int64 AP;
        public Int64 Exp;
        /// <summary>
        /// The arrays start empty rather than null, so an unfilled message still has arrays to pack
        /// and print. Unpacking and parsing assign new arrays instead of filling these.
        /// </summary>
        public DB_ITEM_DATA[] Item = new DB_ITEM_DATA[0];
        public DB_HERO_DATA[] Hero = new DB_HERO_DATA[0];
        public M2C_ItemChange()
        {
            ID = ProtocolID.M2C_ItemChange;
        }

        static public M2C_ItemChange Load(byte[] UnpackData)
        {
            M2C_ItemChange p = new M2C_ItemChange();
            p.Unpack(UnpackData);
            return p;
        }

        static public M2C_ItemChange Load(string p)
        {
            M2C_ItemChange temp = new M2C_ItemChange();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                // The ID tag is optional here as in every class. Without it, the buffer starts
                // directly with the base members.
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_uint32(MarketID);
            // Nested records and arrays go through the packer's helpers at this exact position.
            // UnpackMembers reads them back with GetProtocolBase and GetArray_ProtocolBase.
            // Changing field order or type on one side without the other shifts every field after
            // it.
            packer.PackProtocolBase(DelItem);
            packer.Pack_int64(Reputation);
            packer.Pack_int64(Money);
            packer.Pack_int64(FreePoint);
            packer.Pack_int64(AP);
            packer.Pack_int64(Exp);
            packer.PackArray(Item);
            packer.PackArray(Hero);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            MarketID = Unpacker.Get_uint32();
            // The generic argument decides which record type is built, so it must match the type
            // packed at the same position.
            DelItem = Unpacker.GetProtocolBase<DB_ITEM_DATA>();
            Reputation = Unpacker.Get_int64();
            Money = Unpacker.Get_int64();
            FreePoint = Unpacker.Get_int64();
            AP = Unpacker.Get_int64();
            Exp = Unpacker.Get_int64();
            // Item and Hero are read as arrays of different record types. Their order here must
            // match the PackArray calls in PackMembers.
            Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            str += MarketID.ToString("x") + ",";
            // Nested records are wrapped in braces to set their own text apart from the
            // surrounding comma-separated fields.
            str += "{" + DelItem.ToString() + "},";
            // Int64 values print in two's-complement hex, so Money = -1 appears as
            // "ffffffffffffffff" and 255 as "ff".
            str += Reputation.ToString("x") + ",";
            str += Money.ToString("x") + ",";
            str += FreePoint.ToString("x") + ",";
            str += AP.ToString("x") + ",";
            str += Exp.ToString("x") + ",";
            str += ArrayToString(Item) + ",";
            str += ArrayToString(Hero) + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            if (!ParseUInt(ref p, ref MarketID))
                return false;
            // The out argument replaces DelItem outright. On any failure from here on, fields
            // parsed earlier keep their new values and later ones are left as they were.
            if (!ParseProtocol(ref p, out DelItem))
                return false;
            if (!ParseLong(ref p, ref Reputation))
                return false;
            if (!ParseLong(ref p, ref Money))
                return false;
            if (!ParseLong(ref p, ref FreePoint))
                return false;
            if (!ParseLong(ref p, ref AP))
                return false;
            if (!ParseLong(ref p, ref Exp))
                return false;
            // ParseArray assigns a new array through out, so the empty arrays set at construction
            // are not reused.
            if (!ParseArray(ref p, out Item))
                return false;
            if (!ParseArray(ref p, out Hero))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Has no fields of its own, so its payload is only the base members, preceded by the ID when
    /// packed with packID true.
    /// </summary>
    public class C2M_UpdateItemChange : ProtocolBase
    {
        public C2M_UpdateItemChange()
        {
            ID = ProtocolID.C2M_UpdateItemChange;
        }

        static public C2M_UpdateItemChange Load(byte[] UnpackData)
        {
            C2M_UpdateItemChange p = new C2M_UpdateItemChange();
            p.Unpack(UnpackData);
            return p;
        }

        static public C2M_UpdateItemChange Load(string p)
        {
            C2M_UpdateItemChange temp = new C2M_UpdateItemChange();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                // With no own fields, the ID may be the only thing in Data when the base class
                // writes no members.
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            // Only the base members are read, so UnpackedIndex ends just after them.
            base.UnpackMembers(ref Unpacker);
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            // With empty base text the result is the empty string, which DefaultParse accepts as
            // success.
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            // Success is returned even when text remains after the base part, since there are no
            // own fields to read.
            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Carries one array of unsigned 32-bit values, packed after the base members.
    /// </summary>
    public class M2C_UpdateItemChange : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty array, so a message packed without setting it still has an array to
        /// write.
        /// </summary>
        public UInt32[] ItemChanges = new UInt32[0];
        public M2C_UpdateItemChange()
        {
            ID = ProtocolID.M2C_UpdateItemChange;
        }

        static public M2C_UpdateItemChange Load(byte[] UnpackData)
        {
            M2C_UpdateItemChange p = new M2C_UpdateItemChange();
            p.Unpack(UnpackData);
            return p;
        }

        static public M2C_UpdateItemChange Load(string p)
        {
            M2C_UpdateItemChange temp = new M2C_UpdateItemChange();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // PackArray and GetArray_uint32 must stay paired at this position for the element type
            // to line up.
            packer.PackArray(ItemChanges);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The field is reassigned from the reader's result, so the initial empty array is not
            // reused.
            ItemChanges = Unpacker.GetArray_uint32();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            // The array text is followed by one comma, like every other field, and ParseArray
            // reads the field back at the same position.
            str += ArrayToString(ItemChanges) + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            // A false result from ParseArray is the only way this parse can fail after the base
            // part.
            if (!ParseArray(ref p, out ItemChanges))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Carries one signed 64-bit ItemUID. M2C_UseItem begins its own fields with the same type of
    /// value.
    /// </summary>
    public class C2M_UseItem : ProtocolBase
    {
        public Int64 ItemUID;
        public C2M_UseItem()
        {
            ID = ProtocolID.C2M_UseItem;
        }

        static public C2M_UseItem Load(byte[] UnpackData)
        {
            C2M_UseItem p = new C2M_UseItem();
            p.Unpack(UnpackData);
            return p;
        }

        static public C2M_UseItem Load(string p)
        {
            C2M_UseItem temp = new C2M_UseItem();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // ItemUID is written as a signed 64-bit value and read back with Get_int64; both sides
            // must use the signed form.
            packer.Pack_int64(ItemUID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            ItemUID = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            // ItemUID prints as hex, so a value of 4096 becomes "1000,".
            str += ItemUID.ToString("x") + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            // ParseLong reads the single field written by DefaultToString above.
            if (!ParseLong(ref p, ref ItemUID))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Reply with the most fields in this file: ItemUID, two nested message records, two record
    /// arrays and four Int32 values. All three forms write and read them in exactly that order.
    /// </summary>
    public class M2C_UseItem : ProtocolBase
    {
        public Int64 ItemUID;
        /// <summary>
        /// Resource and Point are themselves message types nested as records. They start as fresh
        /// instances and are replaced when unpacked or parsed.
        /// </summary>
        public M2C_Resources Resource = new M2C_Resources();
        public M2C_UpdatePoint Point = new M2C_UpdatePoint();
        public DB_ITEM_DATA[] GetItems = new DB_ITEM_DATA[0];
        public DB_HERO_DATA[] GetHeros = new DB_HERO_DATA[0];
        public Int32 HeroLimit;
        public Int32 ItemLimit;
        public Int32 FriendLimitEx;
        /// <summary>
        /// nResult is written last in every form, after FriendLimitEx.
        /// </summary>
        public Int32 nResult;
        public M2C_UseItem()
        {
            ID = ProtocolID.M2C_UseItem;
        }

        static public M2C_UseItem Load(byte[] UnpackData)
        {
            M2C_UseItem p = new M2C_UseItem();
            p.Unpack(UnpackData);
            return p;
        }

        static public M2C_UseItem Load(string p)
        {
            M2C_UseItem temp = new M2C_UseItem();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(ItemUID);
            // Nested messages go through PackProtocolBase, as records do elsewhere in this file.
            // They must be read back with GetProtocolBase of the same type at the same position.
            packer.PackProtocolBase(Resource);
            packer.PackProtocolBase(Point);
            packer.PackArray(GetItems);
            packer.PackArray(GetHeros);
            packer.Pack_int32(HeroLimit);
            packer.Pack_int32(ItemLimit);
            packer.Pack_int32(FriendLimitEx);
            packer.Pack_int32(nResult);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            ItemUID = Unpacker.Get_int64();
            Resource = Unpacker.GetProtocolBase<M2C_Resources>();
            Point = Unpacker.GetProtocolBase<M2C_UpdatePoint>();
            // GetItems and GetHeros hold different record types. The generic arguments here decide
            // which one each array is built as.
            GetItems = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            GetHeros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
            // The four Int32 fields are read in the order HeroLimit, ItemLimit, FriendLimitEx,
            // nResult. Because they share one type, swapping two of them would swap their values
            // without any error.
            HeroLimit = Unpacker.Get_int32();
            ItemLimit = Unpacker.Get_int32();
            FriendLimitEx = Unpacker.Get_int32();
            nResult = Unpacker.Get_int32();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            str += ItemUID.ToString("x") + ",";
            // Both nested messages are wrapped in braces, like DelItem in M2C_ItemChange.
            str += "{" + Resource.ToString() + "},";
            str += "{" + Point.ToString() + "},";
            str += ArrayToString(GetItems) + ",";
            str += ArrayToString(GetHeros) + ",";
            // Int32 hex uses 32 bits, so nResult = -1 appears as "ffffffff" and 10 as "a".
            str += HeroLimit.ToString("x") + ",";
            str += ItemLimit.ToString("x") + ",";
            str += FriendLimitEx.ToString("x") + ",";
            str += nResult.ToString("x") + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            if (!ParseLong(ref p, ref ItemUID))
                return false;
            // ParseProtocol assigns through out, so Resource and Point are replaced by the parsed
            // records rather than filled in place.
            if (!ParseProtocol(ref p, out Resource))
                return false;
            if (!ParseProtocol(ref p, out Point))
                return false;
            if (!ParseArray(ref p, out GetItems))
                return false;
            if (!ParseArray(ref p, out GetHeros))
                return false;
            // The four Int32 fields are parsed in the same order DefaultToString wrote them.
            // Stopping at the first failure leaves the later limits unchanged.
            if (!ParseInt(ref p, ref HeroLimit))
                return false;
            if (!ParseInt(ref p, ref ItemLimit))
                return false;
            if (!ParseInt(ref p, ref FriendLimitEx))
                return false;
            if (!ParseInt(ref p, ref nResult))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Carries two unsigned 32-bit arrays, uNormalAward then uActivityAward.
    /// </summary>
    public class C2M_FastGet : ProtocolBase
    {
        public UInt32[] uNormalAward = new UInt32[0];
        public UInt32[] uActivityAward = new UInt32[0];
        public C2M_FastGet()
        {
            ID = ProtocolID.C2M_FastGet;
        }

        static public C2M_FastGet Load(byte[] UnpackData)
        {
            C2M_FastGet p = new C2M_FastGet();
            p.Unpack(UnpackData);
            return p;
        }

        static public C2M_FastGet Load(string p)
        {
            C2M_FastGet temp = new C2M_FastGet();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Both arrays share one element type, so swapping these two lines would exchange their
            // contents silently instead of failing.
            packer.PackArray(uNormalAward);
            packer.PackArray(uActivityAward);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read order matches PackMembers: uNormalAward first, then uActivityAward.
            uNormalAward = Unpacker.GetArray_uint32();
            uActivityAward = Unpacker.GetArray_uint32();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            // Each array's text is followed by a comma, giving two consecutive array fields for
            // DefaultParse to read back.
            str += ArrayToString(uNormalAward) + ",";
            str += ArrayToString(uActivityAward) + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            // If the first array fails to parse, uActivityAward keeps its previous contents.
            if (!ParseArray(ref p, out uNormalAward))
                return false;
            if (!ParseArray(ref p, out uActivityAward))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Repeats the two arrays of C2M_FastGet, then the same Reputation-to-Hero run as
    /// M2C_ItemChange, in that order.
    /// </summary>
    public class M2C_FastGet : ProtocolBase
    {
        public UInt32[] uNormalAward = new UInt32[0];
        public UInt32[] uActivityAward = new UInt32[0];

        public Int64 Reputation;
        public Int64 Money;
        public Int64 FreePoint;
        public Int64 AP;
        public Int64 Exp;
        public DB_ITEM_DATA[] Item = new DB_ITEM_DATA[0];
        public DB_HERO_DATA[] Hero = new DB_HERO_DATA[0];

        public M2C_FastGet()
        {
            ID = ProtocolID.M2C_FastGet;
        }

        static public M2C_FastGet Load(byte[] UnpackData)
        {
            M2C_FastGet p = new M2C_FastGet();
            p.Unpack(UnpackData);
            return p;
        }

        static public M2C_FastGet Load(string p)
        {
            M2C_FastGet temp = new M2C_FastGet();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The two arrays come before the Int64 totals here, unlike M2C_ItemChange, where
            // MarketID and DelItem lead.
            packer.PackArray(uNormalAward);
            packer.PackArray(uActivityAward);
            packer.Pack_int64(Reputation);
            packer.Pack_int64(Money);
            packer.Pack_int64(FreePoint);
            packer.Pack_int64(AP);
            packer.Pack_int64(Exp);
            packer.PackArray(Item);
            packer.PackArray(Hero);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            uNormalAward = Unpacker.GetArray_uint32();
            uActivityAward = Unpacker.GetArray_uint32();
            // The five Int64 totals are read in a fixed sequence. A mismatch with PackMembers
            // would put each value into the wrong field without any error.
            Reputation = Unpacker.Get_int64();
            Money = Unpacker.Get_int64();
            FreePoint = Unpacker.Get_int64();
            AP = Unpacker.Get_int64();
            Exp = Unpacker.Get_int64();
            Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }
            str += ArrayToString(uNormalAward) + ",";
            str += ArrayToString(uActivityAward) + ",";
            str += Reputation.ToString("x") + ",";
            str += Money.ToString("x") + ",";
            str += FreePoint.ToString("x") + ",";
            str += AP.ToString("x") + ",";
            str += Exp.ToString("x") + ",";
            str += ArrayToString(Item) + ",";
            str += ArrayToString(Hero) + ",";
            return str;
        }


        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }

            {
                // The extra braces around these parses only group them. Each step and each early
                // return works as in the other classes.
                if (!ParseArray(ref p, out uNormalAward))
                    return false;
                if (!ParseArray(ref p, out uActivityAward))
                    return false;

                if (!ParseLong(ref p, ref Reputation))
                    return false;
                if (!ParseLong(ref p, ref Money))
                    return false;
                if (!ParseLong(ref p, ref FreePoint))
                    return false;
                if (!ParseLong(ref p, ref AP))
                    return false;
                if (!ParseLong(ref p, ref Exp))
                    return false;
                // Item and Hero are parsed last, matching their place at the end of
                // DefaultToString.
                if (!ParseArray(ref p, out Item))
                    return false;
                if (!ParseArray(ref p, out Hero))
                    return false;
            }
            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Carries an Int64 lLoginID followed by a UInt32 uID.
    /// </summary>
    public class M2A_DelActivitySoloAward : ProtocolBase
    {

        public Int64 lLoginID;
        public UInt32 uID;

        public M2A_DelActivitySoloAward()
        {
            ID = ProtocolID.M2A_DelActivitySoloAward;
        }

        static public M2A_DelActivitySoloAward Load(byte[] UnpackData)
        {
            M2A_DelActivitySoloAward p = new M2A_DelActivitySoloAward();
            p.Unpack(UnpackData);
            return p;
        }

        static public M2A_DelActivitySoloAward Load(string p)
        {
            M2A_DelActivitySoloAward temp = new M2A_DelActivitySoloAward();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();

        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // lLoginID is written before uID. A reader that swapped them would misread the width
            // of both.
            packer.Pack_int64(lLoginID);
            packer.Pack_uint32(uID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
            // uID is read as unsigned 32-bit, matching Pack_uint32 in PackMembers.
            uID = Unpacker.Get_uint32();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }

            // With lLoginID 16 and uID 10, the own part reads "10,a,".
            str += lLoginID.ToString("x") + ",";
            str += uID.ToString("x") + ",";

            return str;
        }

        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }

            // ParseLong then ParseUInt follow the order of DefaultToString, and each returns false
            // on failure before the next is tried.
            if (!ParseLong(ref p, ref lLoginID))
                return false;
            if (!ParseUInt(ref p, ref uID))
                return false;

            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Carries an Int64 UniqueID and a boolean IsLock. M2C_LockHero has the identical layout in all
    /// three forms.
    /// </summary>
    public class C2M_LockHero : ProtocolBase
    {
        public Int64 UniqueID;
        public bool IsLock;

        public C2M_LockHero()
        {
            ID = ProtocolID.C2M_LockHero;
        }

        static public C2M_LockHero Load(byte[] UnpackData)
        {
            C2M_LockHero p = new C2M_LockHero();
            p.Unpack(UnpackData);
            return p;
        }

        static public C2M_LockHero Load(string p)
        {
            C2M_LockHero temp = new C2M_LockHero();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(UniqueID);
            // Pack_boolean here and Get_boolean in UnpackMembers must stay paired at this
            // position.
            packer.Pack_boolean(IsLock);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            UniqueID = Unpacker.Get_int64();
            IsLock = Unpacker.Get_boolean();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }

            str += UniqueID.ToString("x") + ",";
            // The boolean prints as a digit rather than a word, so true becomes "1," and false
            // "0,".
            str += IsLock ? "1," : "0,";

            return str;
        }

        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            if (!ParseLong(ref p, ref UniqueID))
                return false;
            // IsLock is parsed only after UniqueID succeeds. A failure there leaves IsLock at its
            // previous value.
            if (!ParseBool(ref p, ref IsLock))
                return false;
            return true;
        }
    }
}
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Same fields, order and text form as C2M_LockHero; only the ID set in the constructor
    /// differs.
    /// </summary>
    public class M2C_LockHero : ProtocolBase
    {
        public Int64 UniqueID;
        public bool IsLock;
        public M2C_LockHero()
        {
            ID = ProtocolID.M2C_LockHero;
        }

        static public M2C_LockHero Load(byte[] UnpackData)
        {
            M2C_LockHero p = new M2C_LockHero();
            p.Unpack(UnpackData);
            return p;
        }

        static public M2C_LockHero Load(string p)
        {
            M2C_LockHero temp = new M2C_LockHero();
            temp.Parse(p);
            return temp;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((UInt32)ID);
            }

            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(UniqueID);
            // UniqueID is written before IsLock, as in C2M_LockHero, so a payload body from one
            // matches the other's field layout.
            packer.Pack_boolean(IsLock);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }

            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            UniqueID = Unpacker.Get_int64();
            IsLock = Unpacker.Get_boolean();
        }

        public override string DefaultToString()
        {
            String str = base.DefaultToString();
            if (str != String.Empty)
            {
                str = "{" + str + "},";
            }

            str += UniqueID.ToString("x") + ",";
            // true prints as "1," and false as "0,", so with UniqueID 255 and IsLock true the own
            // part reads "ff,1,".
            str += IsLock ? "1," : "0,";
            return str;
        }

        public override bool DefaultParse(ref String p)
        {
            if (p == String.Empty)
                return true;

            if (p[0] == '{')
            {
                String strBase = p.Substring(1);
                if (base.DefaultParse(ref strBase))
                {
                    Int32 index = strBase.IndexOf("},");
                    if (index >= 0)
                    {
                        p = strBase.Substring(index + 2);
                    }
                }
            }
            if (!ParseLong(ref p, ref UniqueID))
                return false;
            if (!ParseBool(ref p, ref IsLock))
                return false;

            // Success here means both fields were read. Empty input also returns true, having read
            // nothing.
            return true;
        }
    }
}
