/*
 * Declares the exploration, adventurer and crystal messages passed between client and server. Each
 * one is a ProtocolBase subclass whose constructor stamps its own ProtocolID. Every class runs the
 * same binary cycle: DefaultPack writes the ID as a 32-bit value only when asked, then PackMembers
 * writes the base members followed by the class fields, and DefaultUnpack with UnpackMembers reads
 * that sequence back in the same order. DefaultToString and DefaultParse give a matching text
 * form: a non-empty base part in braces, scalar numbers in lowercase hex, nested messages in
 * braces, and a comma after each part. The Load overloads build a fresh instance and fill it from
 * bytes or from that text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //探险单元
    //需要的探险士兵
    public class M2C_HeroExplore : ProtocolBase
    {
        /// <summary>
        /// Map record for this explore, packed as a nested message without its own ID. It starts as
        /// a new object, so packing or printing a freshly built message does not need a map to be
        /// assigned first.
        /// </summary>
        public DB_EXPLOREMAP_DATA ExploreMap = new DB_EXPLOREMAP_DATA();
        /// <summary>
        /// Starts as an empty array rather than null, so a freshly built message packs and prints
        /// with zero heroes.
        /// </summary>
        public DB_HERO_DATA[] Heros = new DB_HERO_DATA[0];

        /// <summary>
        /// Stamps the message ID that DefaultPack writes in front of the payload when packID is
        /// true.
        /// </summary>
        public M2C_HeroExplore()
        { ID = ProtocolID.M2C_HeroExplore; }

        /// <summary>
        /// Builds a new instance and fills it from binary data through the inherited Unpack.
        /// </summary>
        public static M2C_HeroExplore Load(byte[] UnpackData)
        {
            M2C_HeroExplore protocol = new M2C_HeroExplore();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        /// <summary>
        /// Builds a new instance and fills it from the text form that DefaultToString produces,
        /// through the inherited Parse.
        /// </summary>
        public static M2C_HeroExplore Load(string p)
        {
            M2C_HeroExplore protocol = new M2C_HeroExplore();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            // A new packer on each call, so Data is built only from the current field values.
            BinaryPacker packer = new BinaryPacker();
            // The ID goes first as a 32-bit value only when packID is true. The receiving side
            // must call DefaultUnpack with the same flag, or it reads the ID bytes as the first
            // member, or a member as the ID.
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the finished buffer built from the ID (if written) and all members.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // Writes the base members, then the map with false (no nested ID), then the hero
            // array. UnpackMembers reads the same three in the same order, so a change on one side
            // must be made on the other, or every later field is read from the wrong bytes.
            base.PackMembers(ref packer);
            //同步地图信息
            packer.PackProtocolBase(ExploreMap, false); 
            //同步探险士兵
            packer.PackArray(Heros);           
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // Wraps the received bytes. The reads below follow the order in which DefaultPack
            // wrote them.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Keeps the unpacker's final Index, which marks how far into UnpackData this message's
            // fields reached.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            // Base first, then the map with false to match the false used in PackMembers, then the
            // heroes, mirroring the write order.
            base.UnpackMembers(ref Unpacker);
            ExploreMap = Unpacker.GetProtocolBase<DB_EXPLOREMAP_DATA>(false);
            Heros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }

        public override string DefaultToString()
        {
            // The base text is wrapped as {base}, only when it is non-empty. A message whose base
            // prints nothing therefore starts directly with its own fields.
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // The map's own text goes in braces and the hero array follows, each part ending with
            // a comma. With an empty base the result has the shape {map},heroes, .
            ret += "{" + ExploreMap.ToString() + "}" + ",";
            ret += ProtocolBase.ArrayToString(Heros) + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text counts as success and leaves every field as it was, which for a new
            // instance means the defaults set at construction.
            if (p == string.Empty)
                return true;
            // A leading brace marks the base part written by DefaultToString. If the base parse
            // fails, or no "}," is found, p is not advanced and the field parsing below starts at
            // the brace.
            if (p[0] == '{')
            {
                // Drops the brace. base_parse is passed by ref, so the "}," search below runs on
                // whatever text base.DefaultParse leaves behind.
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    // Adding 2 steps over both characters of "}," so p resumes at this class's
                    // first field. For example, if the base parse leaves "},x," then end_left is 0
                    // and p becomes "x,".
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Consumes the map, then the heroes, from the front of p in DefaultToString order. The
            // first failure returns false, and the fields after it keep their earlier values.
            if (false == ParseProtocol(ref p, out ExploreMap))
                return false;
            if (false == ParseArray(ref p, out Heros))
                return false;
            return true;
        }
    }
    //获取探险结果
    public class C2M_GetExploreResult : ProtocolBase
    {
        /// <summary>
        /// Map whose result is requested. It is the only field and is packed as an unsigned 32-bit
        /// value after the base members.
        /// </summary>
        public UInt32 ExploreMapID;

        /// <summary>
        /// Stamps the request ID. This ID is the only thing that separates this message from
        /// C2M_AddExplore, which has the same payload.
        /// </summary>
        public C2M_GetExploreResult()
        { ID = ProtocolID.C2M_GetExploreResult; }

        /// <summary>
        /// Builds and fills a new instance from binary data.
        /// </summary>
        public static C2M_GetExploreResult Load(byte[] UnpackData)
        {
            C2M_GetExploreResult protocol = new C2M_GetExploreResult();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        /// <summary>
        /// Builds and fills a new instance from the text form.
        /// </summary>
        public static C2M_GetExploreResult Load(string p)
        {
            C2M_GetExploreResult protocol = new C2M_GetExploreResult();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // ID prefix only when packID is true; DefaultUnpack must be called with the same flag.
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Pack_uint32 pairs with Get_uint32 in UnpackMembers, so both sides use the same
            // width.
            packer.Pack_uint32(ExploreMapID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records how far the unpacker read into UnpackData.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read after the base members, matching the write order.
            ExploreMapID = Unpacker.Get_uint32();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            // For example, base text "a" becomes "{a},", and an empty base adds nothing.
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // The map ID prints in lowercase hex. ExploreMapID 255 with an empty base gives "ff,",
            // and with base text "a" it gives "{a},ff,".
            ret += ExploreMapID.ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves ExploreMapID unchanged.
            if (p == string.Empty)
                return true;
            // Skips the braced base part exactly as the other messages here do; p moves only if
            // the base parses and a "}," is found.
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Reads the hex map ID that DefaultToString wrote.
            if (false == ParseUInt(ref p, ref ExploreMapID))
                return false;
            return true;
        }
    }
    //增加探险信息
    public class C2M_AddExplore : ProtocolBase
    {
        /// <summary>
        /// Same single field and wire layout as C2M_GetExploreResult. The constructor's ID is what
        /// tells the two apart.
        /// </summary>
        public UInt32 ExploreMapID;

        /// <summary>
        /// Stamps the ID that separates this request from C2M_GetExploreResult.
        /// </summary>
        public C2M_AddExplore()
        { ID = ProtocolID.C2M_AddExplore; }

        public static C2M_AddExplore Load(byte[] UnpackData)
        {
            C2M_AddExplore protocol = new C2M_AddExplore();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_AddExplore Load(string p)
        {
            C2M_AddExplore protocol = new C2M_AddExplore();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID followed by the base members and the map ID.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The unsigned 32-bit map ID follows the base members; UnpackMembers reads it back
            // with Get_uint32.
            packer.Pack_uint32(ExploreMapID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index, so a caller can see how much of UnpackData was
            // used.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            ExploreMapID = Unpacker.Get_uint32();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // Same text shape as C2M_GetExploreResult, for example "ff," for map 255 with an empty
            // base.
            ret += ExploreMapID.ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Reads the one hex field; a failure returns false.
            if (false == ParseUInt(ref p, ref ExploreMapID))
                return false;
            return true;
        }
    }
    //探险任务完成 改期就可以调用
    public class M2C_GetExploreResult : ProtocolBase
    {
        /// <summary>
        /// Map the result belongs to, the first field after the base members.
        /// </summary>
        public UInt32 ExploreMapID;
        /// <summary>
        /// Starts empty rather than null, like the other arrays in this reply.
        /// </summary>
        public DB_HERO_DATA[] Heros = new DB_HERO_DATA[0];
        public Int64 Reputation;//领取的声望
        public Int64 Money;//领取的钱
        public DB_HERO_DATA[] NewHeros = new DB_HERO_DATA[0];//新抽到的英雄
        public DB_ITEM_DATA[] NewItems = new DB_ITEM_DATA[0];//新抽到的物品 3个的物品
        /// <summary>
        /// A plain Int32 array, so it goes through the int32 array calls rather than the
        /// ProtocolBase array calls used for the hero and item arrays.
        /// </summary>
        public Int32[] Awards = new Int32[0];//碎片 4个碎片

        /// <summary>
        /// Stamps the reply ID.
        /// </summary>
        public M2C_GetExploreResult()
        { ID = ProtocolID.M2C_GetExploreResult; }

        public static M2C_GetExploreResult Load(byte[] UnpackData)
        {
            M2C_GetExploreResult protocol = new M2C_GetExploreResult();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_GetExploreResult Load(string p)
        {
            M2C_GetExploreResult protocol = new M2C_GetExploreResult();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and the seven fields.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // There are seven fields in a fixed order: map ID, heroes, reputation, money, new
            // heroes, new items, awards. UnpackMembers, DefaultToString and DefaultParse all
            // follow this order, so inserting a field in only one of them shifts every field after
            // it.
            packer.Pack_uint32(ExploreMapID);
            packer.PackArray(Heros);//同步探险士兵
            packer.Pack_int64(Reputation);
            packer.Pack_int64(Money);
            packer.PackArray(NewHeros);
            packer.PackArray(NewItems);
            packer.PackArray(Awards);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index after all seven fields.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Reads in PackMembers order. Get_int64 for reputation and money pairs with
            // Pack_int64, so each takes the same width on both sides.
            ExploreMapID = Unpacker.Get_uint32();
            Heros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
            Reputation = Unpacker.Get_int64();
            Money = Unpacker.Get_int64();
            NewHeros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
            NewItems = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            // Awards is read with the int32 array call, matching the PackArray overload used for
            // an Int32 array.
            Awards = Unpacker.GetArray_int32();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // Each part ends with a comma, so the text reads as the map ID, heroes, reputation,
            // money, new heroes, new items, awards, each followed by a comma.
            ret += ExploreMapID.ToString("x") + ",";
            ret += ProtocolBase.ArrayToString(Heros) + ",";
            // Int64 values print in hex, and a negative value appears in two's complement; for
            // example, -1 becomes ffffffffffffffff.
            ret += Reputation.ToString("x") + ",";
            ret += Money.ToString("x") + ",";
            ret += ProtocolBase.ArrayToString(NewHeros) + ",";
            ret += ProtocolBase.ArrayToString(NewItems) + ",";
            ret += ProtocolBase.ArrayToString(Awards) + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves all seven fields as they were.
            if (p == string.Empty)
                return true;
            // Skips the optional braced base part before the fields.
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Each step consumes its field from the front of p. The first failure returns false,
            // and the fields after it keep their previous values.
            if (false == ParseUInt(ref p, ref ExploreMapID))
                return false;
            if (false == ParseArray(ref p, out Heros))
                return false;
            if (false == ParseLong(ref p, ref Reputation))
                return false;
            if (false == ParseLong(ref p, ref Money))
                return false;
            if (false == ParseArray(ref p, out NewHeros))
                return false;
            if (false == ParseArray(ref p, out NewItems))
                return false;
            // Awards is parsed last, matching its place in DefaultToString.
            if (false == ParseArray(ref p, out Awards))
                return false;
            return true;
        }
    }
    //获取旅行者报酬
    public class C2M_GetExploreTreasure : ProtocolBase
    {
        /// <summary>
        /// Map ID, the first field after the base members.
        /// </summary>
        public UInt32 ExploreMapID;
        /// <summary>
        /// Signed 64-bit value sent after the map ID. The code here only packs, unpacks and prints
        /// it.
        /// </summary>
        public Int64 TreasureGetTime;

        /// <summary>
        /// Stamps the request ID.
        /// </summary>
        public C2M_GetExploreTreasure()
        { ID = ProtocolID.C2M_GetExploreTreasure; }

        public static C2M_GetExploreTreasure Load(byte[] UnpackData)
        {
            C2M_GetExploreTreasure protocol = new C2M_GetExploreTreasure();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_GetExploreTreasure Load(string p)
        {
            C2M_GetExploreTreasure protocol = new C2M_GetExploreTreasure();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members, the map ID and the time value.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_uint32(ExploreMapID);
            // The order is map ID, then TreasureGetTime; UnpackMembers and DefaultParse read them
            // in that order.
            packer.Pack_int64(TreasureGetTime);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            ExploreMapID = Unpacker.Get_uint32();
            // Read with Get_int64, pairing with Pack_int64 on the writing side.
            TreasureGetTime = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            ret += ExploreMapID.ToString("x") + ",";
            // For example, map 16 and time 256 with an empty base print as "10,100,".
            ret += TreasureGetTime.ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves both fields unchanged.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            if (false == ParseUInt(ref p, ref ExploreMapID))
                return false;
            // Reads the time as a long after the map ID. If the map ID fails, this step is not
            // reached.
            if (false == ParseLong(ref p, ref TreasureGetTime))
                return false;
            return true;
        }
    }
    //探险任务完成 改期就可以调用
    public class M2C_GetExploreTreasure : ProtocolBase
    {
        /// <summary>
        /// Nested map record, packed without its own ID and printed inside braces.
        /// </summary>
        public DB_EXPLOREMAP_DATA ExploreMap = new DB_EXPLOREMAP_DATA();
        public Int32 Award;//领取的旅行者报酬碎片 4个碎片
        public Int64 Reputation;//领取的声望
        public Int64 Money;//领取的钱
        public DB_HERO_DATA[] NewHeros = new DB_HERO_DATA[0];//新抽到的英雄
        /// <summary>
        /// Starts empty rather than null, like NewHeros.
        /// </summary>
        public DB_ITEM_DATA[] NewItems = new DB_ITEM_DATA[0];//新抽到的物品 3个的物品

        /// <summary>
        /// Stamps the reply ID.
        /// </summary>
        public M2C_GetExploreTreasure()
        { ID = ProtocolID.M2C_GetExploreTreasure; }

        public static M2C_GetExploreTreasure Load(byte[] UnpackData)
        {
            M2C_GetExploreTreasure protocol = new M2C_GetExploreTreasure();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_GetExploreTreasure Load(string p)
        {
            M2C_GetExploreTreasure protocol = new M2C_GetExploreTreasure();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and the six fields.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.PackProtocolBase(ExploreMap, false);
            // Award is a single Int32 here, unlike the Awards array in M2C_GetExploreResult, so
            // the two rewards are not laid out the same on the wire. The order is map, award,
            // reputation, money, new heroes, new items.
            packer.Pack_int32(Award);
            packer.Pack_int64(Reputation);
            packer.Pack_int64(Money);
            packer.PackArray(NewHeros);
            packer.PackArray(NewItems);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The map is read with false to match the false used in PackMembers, followed by the
            // remaining fields in write order.
            ExploreMap = Unpacker.GetProtocolBase<DB_EXPLOREMAP_DATA>(false);
            Award = Unpacker.Get_int32();
            Reputation = Unpacker.Get_int64();
            Money = Unpacker.Get_int64();
            NewHeros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
            NewItems = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // The nested map's text is wrapped in braces, then the award and both Int64 values
            // follow in hex.
            ret += "{" + ExploreMap.ToString() + "}" + ",";
            ret += Award.ToString("x") + ",";
            ret += Reputation.ToString("x") + ",";
            ret += Money.ToString("x") + ",";
            ret += ProtocolBase.ArrayToString(NewHeros) + ",";
            ret += ProtocolBase.ArrayToString(NewItems) + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves all fields as they were.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // ParseProtocol assigns ExploreMap through an out parameter, so the map field is
            // replaced even before the later fields are parsed.
            if (false == ParseProtocol(ref p, out ExploreMap))
                return false;
            // ParseInt matches Award's Int32 type; an Int64 parse here would not match the field.
            if (false == ParseInt(ref p, ref Award))
                return false;
            if (false == ParseLong(ref p, ref Reputation))
                return false;
            if (false == ParseLong(ref p, ref Money))
                return false;
            if (false == ParseArray(ref p, out NewHeros))
                return false;
            if (false == ParseArray(ref p, out NewItems))
                return false;
            return true;
        }
    }
    //点击冒险家接受任务
    public class C2M_ExploreAcce : ProtocolBase
    {
        /// <summary>
        /// Adventurer to accept, sent as a signed 64-bit value after the base members.
        /// </summary>
        public Int64 lAdventurerID;

        /// <summary>
        /// Stamps the accept-request ID; the payload matches C2M_ExploreCancel.
        /// </summary>
        public C2M_ExploreAcce()
        { ID = ProtocolID.C2M_ExploreAcce; }

        public static C2M_ExploreAcce Load(byte[] UnpackData)
        {
            C2M_ExploreAcce protocol = new C2M_ExploreAcce();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_ExploreAcce Load(string p)
        {
            C2M_ExploreAcce protocol = new C2M_ExploreAcce();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and the adventurer ID.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Pack_int64 pairs with Get_int64 in UnpackMembers.
            packer.Pack_int64(lAdventurerID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lAdventurerID = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // The adventurer ID prints in hex, so 26 prints as "1a,".
            ret += lAdventurerID.ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves lAdventurerID unchanged.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Reads the hex adventurer ID; a failure returns false.
            if (false == ParseLong(ref p, ref lAdventurerID))
                return false;
            return true;
        }
    }
    //冒险家接受服务器返回数据
    public class M2C_ExploreAcce : ProtocolBase
    {
        /// <summary>
        /// Returned adventurer record, packed first as a nested message without its ID.
        /// </summary>
        public M2C_DB_ADVENTURER_DATA adventurerData = new M2C_DB_ADVENTURER_DATA();
        /// <summary>
        /// Player data, packed second, also without a nested ID.
        /// </summary>
        public M2C_SelfData PlayerData = new M2C_SelfData();

        /// <summary>
        /// Stamps the reply ID.
        /// </summary>
        public M2C_ExploreAcce()
        { ID = ProtocolID.M2C_ExploreAcce; }

        public static M2C_ExploreAcce Load(byte[] UnpackData)
        {
            M2C_ExploreAcce protocol = new M2C_ExploreAcce();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_ExploreAcce Load(string p)
        {
            M2C_ExploreAcce protocol = new M2C_ExploreAcce();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and both nested records.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The adventurer record comes before the player data, the same order UnpackMembers and
            // DefaultParse use.
            packer.PackProtocolBase(adventurerData, false);
            packer.PackProtocolBase(PlayerData, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Both records are read with false to match how they were packed.
            adventurerData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false);
            PlayerData = Unpacker.GetProtocolBase<M2C_SelfData>(false);
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // Each nested record's text is placed in braces, followed by a comma.
            ret += "{" + adventurerData.ToString() + "}" + ",";
            ret += "{" + PlayerData.ToString() + "}" + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves both records as they were.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Parses the adventurer, then the player data. A failure on the first returns before
            // the second is touched.
            if (false == ParseProtocol(ref p, out adventurerData))
                return false;
            if (false == ParseProtocol(ref p, out PlayerData))
                return false;
            return true;
        }
    }
    //取消任务
    public class C2M_ExploreCancel : ProtocolBase
    {
        /// <summary>
        /// Same single field and layout as C2M_ExploreAcce; the constructor's ID is what tells them
        /// apart.
        /// </summary>
        public Int64 lAdventurerID;

        /// <summary>
        /// Stamps the cancel-request ID.
        /// </summary>
        public C2M_ExploreCancel()
        { ID = ProtocolID.C2M_ExploreCancel; }

        public static C2M_ExploreCancel Load(byte[] UnpackData)
        {
            C2M_ExploreCancel protocol = new C2M_ExploreCancel();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_ExploreCancel Load(string p)
        {
            C2M_ExploreCancel protocol = new C2M_ExploreCancel();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and the adventurer ID.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The adventurer ID is packed as a signed 64-bit value after the base members.
            packer.Pack_int64(lAdventurerID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lAdventurerID = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // Prints in hex, like the same field in C2M_ExploreAcce.
            ret += lAdventurerID.ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves lAdventurerID unchanged.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // Reads the hex adventurer ID; a failure returns false.
            if (false == ParseLong(ref p, ref lAdventurerID))
                return false;
            return true;
        }
    }
    //取消冒险任务回复
    public class M2C_ExploreCancel : ProtocolBase
    {
        /// <summary>
        /// The one payload field: the same record type and nested packing as the first field of
        /// M2C_ExploreAcce, with no player data after it.
        /// </summary>
        public M2C_DB_ADVENTURER_DATA adventurerData = new M2C_DB_ADVENTURER_DATA();

        /// <summary>
        /// Stamps the cancel-reply ID.
        /// </summary>
        public M2C_ExploreCancel()
        { ID = ProtocolID.M2C_ExploreCancel; }

        public static M2C_ExploreCancel Load(byte[] UnpackData)
        {
            M2C_ExploreCancel protocol = new M2C_ExploreCancel();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_ExploreCancel Load(string p)
        {
            M2C_ExploreCancel protocol = new M2C_ExploreCancel();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and the adventurer record.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Packed without a nested ID; UnpackMembers reads it with false to match.
            packer.PackProtocolBase(adventurerData, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            adventurerData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false);
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // The record's text is placed in braces, followed by a comma.
            ret += "{" + adventurerData.ToString() + "}" + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves adventurerData as it was.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // The out parameter means adventurerData is reassigned by this call.
            if (false == ParseProtocol(ref p, out adventurerData))
                return false;
            return true;
        }
    }
    //晶体合成
    public class C2M_CrystalChange : ProtocolBase
    {
        /// <summary>
        /// First of two Int32 fields. nIndex always comes before nConTimes on the wire and in the
        /// text.
        /// </summary>
        public Int32 nIndex;
        public Int32 nConTimes;
        /// <summary>
        /// Stamps the request ID.
        /// </summary>
        public C2M_CrystalChange()
        { ID = ProtocolID.C2M_CrystalChange; }

        public static C2M_CrystalChange Load(byte[] UnpackData)
        {
            C2M_CrystalChange protocol = new C2M_CrystalChange();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_CrystalChange Load(string p)
        {
            C2M_CrystalChange protocol = new C2M_CrystalChange();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((UInt32)ID);
            PackMembers(ref packer);
            // Data holds the optional ID, the base members and both Int32 values.
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Both fields are written with Pack_int32; UnpackMembers reads them back with
            // Get_int32 in the same order.
            packer.Pack_int32(nIndex);
            packer.Pack_int32(nConTimes);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records the unpacker's final Index.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            nIndex = Unpacker.Get_int32();
            nConTimes = Unpacker.Get_int32();
        }

        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "}" + ",";
            // Both values print in hex. For example, nIndex 10 and nConTimes 3 with an empty base
            // give "a,3,".
            ret += (nIndex).ToString("x") + ",";
            ret += (nConTimes).ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves both fields unchanged.
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string base_parse = p.Substring(1);
                if (base.DefaultParse(ref base_parse))
                {
                    int end_left = base_parse.IndexOf("},");
                    if (end_left >= 0)
                        p = base_parse.Substring(end_left + 2);
                }
            }
            // nIndex is parsed first. If it fails, nConTimes keeps its previous value.
            if (false == ParseInt(ref p, ref nIndex))
                return false;
            if (false == ParseInt(ref p, ref nConTimes))
                return false;
            return true;
        }
    }
}
