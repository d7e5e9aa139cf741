/*
 * Describes a scheduled activity and the message that delivers all activity awards.
 * DB_ACTIVITY_DATA stores a date range in DateTime ticks and a weekly window coded as day-of-week
 * times 100 plus hour. It also holds a type byte, a target and six int parameters that named
 * accessors reinterpret. Remains, StartTime, EndTime and IsActive combine the date range and the
 * weekly window to say when the activity runs for a given moment. A2M_AllActivity carries an array
 * of award records followed by an array of DB_DRAWACTIVITY_DATA, in that order on every path.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class DB_ACTIVITY_DATA: ProtocolBase
    {
        public const int VESTIGES = 1;
        public const int DRAW = 2;
        public const int COMBINE = 3;
        public const int WORLD_BOSS = 4;
        public const int DRAW_ITEM = 5;
		public const int VESTIGES_ITEM = 6;
        public const int EXPLORE = 7;
        public const int SELL = 8;

        /// <summary>
        /// Every method serializes the fields in the declaration order below. time_start and
        /// time_end use the day*100+hour code, so 310 means day 3, Wednesday, at 10:00.
        /// </summary>
        public UInt32 id;
        public Int64 date_start;
        public Int64 date_end;
        public Int32 time_start;
        public Int32 time_end;
        public Byte type;
        public UInt32 target;
        public Int32 param0;
        public Int32 param1;
        public Int32 param2;
        public Int32 param3;
        public Int32 param4;
        public Int32 param5;

        public DB_ACTIVITY_DATA()
        {
		    ID = ProtocolID.DB_ACTIVITY_DATA;
        }

        public static DB_ACTIVITY_DATA Load(byte[] UnpackData)
        {
            DB_ACTIVITY_DATA protocol = new DB_ACTIVITY_DATA();
            protocol.Unpack(UnpackData);

            return protocol;
        }

        public static DB_ACTIVITY_DATA Load(string p)
        {
            DB_ACTIVITY_DATA protocol = new DB_ACTIVITY_DATA();
            protocol.Parse(p);

            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker pk = new BinaryPacker();

            if (packID)
            {
                pk.PackU32((UInt32)ID);
            }

            PackMembers(ref pk);

            Data = pk.GetBuffer();
        }

        /// <summary>
        /// Must stay in step with UnpackMembers and with DefaultToString and DefaultParse. All six
        /// params are always sent, even when an activity uses fewer of them.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_uint32(id);
            packer.Pack_int64(date_start);
            packer.Pack_int64(date_end);
            packer.Pack_int32(time_start);
            packer.Pack_int32(time_end);
            packer.Pack_byte(type);
            packer.Pack_uint32(target);
            packer.Pack_int32(param0);
            packer.Pack_int32(param1);
            packer.Pack_int32(param2);
            packer.Pack_int32(param3);
            packer.Pack_int32(param4);
            packer.Pack_int32(param5);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker up = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)up.GetU32();
            }

            UnpackMembers(ref up);

            UnpackedIndex = up.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            id = Unpacker.Get_uint32();
            date_start = Unpacker.Get_int64();
            date_end = Unpacker.Get_int64();
            time_start = Unpacker.Get_int32();
            time_end = Unpacker.Get_int32();
            type = Unpacker.Get_byte();
            target = Unpacker.Get_uint32();
            param0 = Unpacker.Get_int32();
            param1 = Unpacker.Get_int32();
            param2 = Unpacker.Get_int32();
            param3 = Unpacker.Get_int32();
            param4 = Unpacker.Get_int32();
            param5 = Unpacker.Get_int32();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) { s = "{" + s + "},"; }

            s += id.ToString("x") + ",";
            s += date_start.ToString("x") + ",";
            s += date_end.ToString("x") + ",";
            // The window codes are printed in hex too, so a code of 310 appears as 136,.
            s += time_start.ToString("x") + ",";
            s += time_end.ToString("x") + ",";
            s += type.ToString("x") + ",";
            s += target.ToString("x") + ",";
            s += param0.ToString("x") + ",";
            s += param1.ToString("x") + ",";
            s += param2.ToString("x") + ",";
            s += param3.ToString("x") + ",";
            s += param4.ToString("x") + ",";
            s += param5.ToString("x") + ",";
            return s;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) { return true; }

            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    int pos = s.IndexOf("},");
                    if (pos >= 0) { p = s.Substring(pos + 2); }
                }
            }
            // Parsing follows DefaultToString's order, and a failure stops with the earlier fields
            // already updated.
            if (!ParseUInt(ref p, ref id)) { return (false); }
            if (!ParseLong(ref p, ref date_start)) { return (false); }
            if (!ParseLong(ref p, ref date_end)) { return (false); }
            if (!ParseInt(ref p, ref time_start)) { return (false); }
            if (!ParseInt(ref p, ref time_end)) { return (false); }
            if (!ParseByte(ref p, ref type)) { return (false); }
            if (!ParseUInt(ref p, ref target)) { return (false); }
            if (!ParseInt(ref p, ref param0)) { return (false); }
            if (!ParseInt(ref p, ref param1)) { return (false); }
            if (!ParseInt(ref p, ref param2)) { return (false); }
            if (!ParseInt(ref p, ref param3)) { return (false); }
            if (!ParseInt(ref p, ref param4)) { return (false); }
            if (!ParseInt(ref p, ref param5)) { return (false); }

            return true;
        }

        /// <summary>
        /// The accessors below are views over the same six param slots, and none of them checks
        /// type. For example, param0 reads as VestigesMoney, DrawOneFree, CombineBigSuccess,
        /// DropUpRate and SellUpRate alike.
        /// </summary>
        public int VestigesMoney { get { return param0; } }
        public int VestigesExp { get { return param1; } }
        public int VestigesDrop { get { return param2; } }
        public int VestigesDecAP { get { return param3; } }

        public int DrawOneFree { get { return param0; } }
        public int DrawTenFree { get { return param1; } }
        public int DrawOnePoint { get { return param2; } }
        public int DrawTenPoint { get { return param3; } }
        public int DrawOneSpecial { get { return param4; } }
        public int DrawTenSpecial { get { return param5; } }

        public int CombineBigSuccess { get { return param0; } }
        public int CombineSuperSuccess { get { return param1; } }
        public int CombineSkillUp { get { return param2; } }

        /// <summary>
        /// The uint casts reinterpret the stored int bits, so a param of -1 reads as 4294967295.
        /// </summary>
        public uint DrawItem1 { get { return (uint)param0; } }
        public uint DrawItem2 { get { return (uint)param1; } }
        public uint DrawItem3 { get { return (uint)param2; } }
        public uint DrawItem4 { get { return (uint)param3; } }
        public uint DrawItem5 { get { return (uint)param4; } }
        public uint DrawItem6 { get { return (uint)param5; } }

		public uint VesHero { get { return (uint)param0; } }
        /// <summary>
        /// In the default unchecked context, only the low 8 bits of param1 survive the byte cast,
        /// so 300 reads as 44.
        /// </summary>
        public byte VesHeroRank { get { return (byte)param1; } }
        public uint VesItem { get { return (uint)param2; } }
        public int VesCount { get { return param3; } }
		
		public int DropUpRate { get { return param0; } }
        public int SellUpRate { get { return param0; } }

        /// <summary>
        /// Returns the time from t until the current or next weekly window closes, capped by
        /// date_end. For example, with t on Wednesday at 12:00, time_start 310 and time_end 318,
        /// start is Sunday + 82 h (Wednesday 10:00) and end is Sunday + 90 h (Wednesday 18:00). The
        /// result is 6 hours unless date_end comes first.
        /// </summary>
        public TimeSpan Remains(DateTime t)
        {
            // DayOfWeek counts Sunday as 0, so this is 00:00 on the Sunday that begins t's week.
            DateTime sunday = t.Date.AddDays(-(int)t.DayOfWeek);
            // The day digits become whole days and the last two digits become hours, so 518 adds
            // 5*24+18 = 138 hours.
            DateTime start = sunday.AddHours(time_start / 100 * 24 + time_start % 100);
            DateTime end = sunday.AddHours(time_end / 100 * 24 + time_end % 100);
            // Moves the window forward a week at a time until it ends at or after t. When start is
            // not after end, only end decides the loop.
            while (t > start && t > end)
            {
                start = start.AddDays(7);
                end = end.AddDays(7);
            }
            // When this window would close after date_end, the remaining time is measured to
            // date_end instead, which is read as DateTime ticks.
            if (end.Ticks > date_end) { return new TimeSpan(date_end - t.Ticks); }
            return end - t;
        }

        /// <summary>
        /// Finds the start of the first weekly window that has not ended by t and does not begin
        /// before date_start. The result can lie before t when t is inside the window, and it is
        /// not checked against date_end.
        /// </summary>
        public DateTime StartTime(DateTime t)
        {
            DateTime sunday = t.Date.AddDays(- (int) t.DayOfWeek);
            DateTime start = sunday.AddHours(time_start / 100 * 24 + time_start % 100);
            DateTime end = sunday.AddHours(time_end / 100 * 24 + time_end % 100);
            // Keeps advancing while the window is already over or would start before date_start,
            // which takes one pass per week until date_start is reached.
            while (t > end || date_start > start.Ticks)
            {
                start = start.AddDays(7);
                end = end.AddDays(7);
            }
            return start;
        }

        /// <summary>
        /// Returns when the current or next window closes, or date_end if that comes first. Only
        /// time_end is used, so if t falls exactly on the end, the result is t itself.
        /// </summary>
        public DateTime EndTime(DateTime t)
        {
            DateTime sunday = t.Date.AddDays(-(int)t.DayOfWeek);
            DateTime end = sunday.AddHours(time_end / 100 * 24 + time_end % 100);
            while (t > end)
            {
                end = end.AddDays(7);
            }
            // new DateTime(date_end) reads date_end as ticks, the same unit the comparison just
            // before uses.
            if (end.Ticks > date_end) { return new DateTime(date_end); }
            return end;
        }

        /// <summary>
        /// True when t is inside the date range, with date_end excluded, and inside the weekly
        /// window, with time_end excluded.
        /// </summary>
        public bool IsActive(DateTime t)
        {
            if (t.Ticks >= date_end || t.Ticks < date_start) { return false; }
            // Minutes are ignored, so Wednesday at 10:59 gives 310, the same code as 10:00. A
            // window whose time_start is at or above its time_end never matches, so a window must
            // fall within one Sunday-to-Saturday week.
            int code = (int)t.DayOfWeek * 100 + t.Hour;
            return code >= time_start && code < time_end;
        }
    }

    public class A2M_AllActivity : ProtocolBase
    {
        /// <summary>
        /// Both arrays start empty rather than null, so a new message packs and prints without
        /// extra setup.
        /// </summary>
        public DB_ACTIVITYAWARD_DATA[] activityAwardData = new DB_ACTIVITYAWARD_DATA[0];

        public A2M_AllActivity() { ID = ProtocolID.A2M_AllActivity; }

        /// <summary>
        /// Although declared after the constructor, this array is always packed, unpacked, printed
        /// and parsed second, after activityAwardData.
        /// </summary>
        public DB_DRAWACTIVITY_DATA[] DrawActivityData = new DB_DRAWACTIVITY_DATA[0];

        public static A2M_AllActivity Load(byte[] UnpackData)
        {
            A2M_AllActivity protocol = new A2M_AllActivity();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_AllActivity Load(string p)
        {
            A2M_AllActivity protocol = new A2M_AllActivity();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker pk = new BinaryPacker();

            if (packID)
            {
                pk.PackU32((UInt32)ID);
            }

            PackMembers(ref pk);

            Data = pk.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Award records go first and draw records second, and UnpackMembers and DefaultParse
            // read them in that order.
            packer.PackArray(activityAwardData);
            packer.PackArray(DrawActivityData);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker up = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)up.GetU32();
            }

            UnpackMembers(ref up);

            UnpackedIndex = up.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            activityAwardData = Unpacker.GetArray_ProtocolBase<DB_ACTIVITYAWARD_DATA>();
            DrawActivityData = Unpacker.GetArray_ProtocolBase<DB_DRAWACTIVITY_DATA>();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) { s = "{" + s + "},"; }

            s += ArrayToString(activityAwardData) + ",";
            s += ArrayToString(DrawActivityData) + ",";
            return s;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) { return true; }

            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    int pos = s.IndexOf("},");
                    if (pos >= 0) { p = s.Substring(pos + 2); }
                }
            }
            // Each ParseArray replaces its array through the out parameter, and if the first one
            // fails, DrawActivityData is not touched.
            if (!ParseArray(ref p, out activityAwardData)) { return (false); }
            if (!ParseArray(ref p, out DrawActivityData)) { return (false); }

            return true;
        }
    }
}
