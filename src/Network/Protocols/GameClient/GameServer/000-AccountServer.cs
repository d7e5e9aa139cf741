/*
 * Defines two records, a treasure entry and a notification entry, that convert between their
 * fields, a binary buffer and a comma-separated text form. Packing optionally writes the protocol
 * ID as a leading u32, then the base members, then each field in a fixed order; unpacking reads
 * them back in that same order and stores how far it read. The text form puts any non-empty base
 * output inside braces before the fields, and parsing skips that block before reading its own
 * fields. The notification record also carries a nested token, which travels inside these methods
 * in both forms.
 */
using System;
using Ionic.Zlib;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class DB_TREASURE_DATA : ProtocolBase
    {
        /// <summary>
        /// Tick count of a DateTime, as EndTime reads it; zero marks it as unset.
        /// </summary>
        public long GetTime;
        public uint TreasureID;
        public long NotifyID;

        public DB_TREASURE_DATA()
        {
            ID = ProtocolID.DB_TREASURE_DATA;
        }
        public static DB_TREASURE_DATA Load(byte[] UnpackData)
        {
            DB_TREASURE_DATA protocol = new DB_TREASURE_DATA();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static DB_TREASURE_DATA Load(string p)
        {
            DB_TREASURE_DATA protocol = new DB_TREASURE_DATA();
            protocol.Parse(p);
            return protocol;
        }
        /// <summary>
        /// The packID flag must match the unpackID used when reading, or every field is read from
        /// the wrong offset.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        /// <summary>
        /// The field order here must stay in step with UnpackMembers and DefaultParse.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(GetTime);
            packer.Pack_uint32(TreasureID);
            packer.Pack_int64(NotifyID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            // Records how far the read got, so a caller can tell how many bytes this record used.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            GetTime = Unpacker.Get_int64();
            TreasureID = Unpacker.Get_uint32();
            NotifyID = Unpacker.Get_int64();
        }
        /// <summary>
        /// Each value is written in hex with a trailing comma, so GetTime 255, TreasureID 16 and
        /// NotifyID 1 give "ff,10,1,".
        /// </summary>
        public override string DefaultToString()
        {

            string s = base.DefaultToString();
            if (s != string.Empty)
                s = "{" + s + "},";

            s += GetTime.ToString("x") + ",";
            s += TreasureID.ToString("x") + ",";
            s += NotifyID.ToString("x") + ",";
            return s;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text counts as success and leaves every field unchanged.
            if (p == string.Empty)
                return true;
            // Only when the base part parses and a closing "}," is found does p move past the
            // block. Otherwise p still starts with the brace.
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int index = str.IndexOf("},");
                    if (index >= 0)
                    {
                        p = str.Substring(index + 2);
                    }
                }
            }
            if (!ParseLong(ref p, ref GetTime))
                return false;
            if (!ParseUInt(ref p, ref TreasureID))
                return false;
            if (!ParseLong(ref p, ref NotifyID))
                return false;
            return true;
        }

        public long EndTime
        {
            get
            {
                // Ten minutes is 6,000,000,000 ticks, so a GetTime of T gives T + 6,000,000,000. A
                // zero GetTime stays 0 instead of becoming a time. The DateTime constructor throws
                // for tick counts outside its range.
                return GetTime != 0 ? new DateTime(GetTime).AddMinutes(10d).Ticks : 0;
            }
        }
    }
    /// <summary>
    /// Pairs a notification ID with a nested token and a message string.
    /// </summary>
    public class DB_NOTIFY_DATA : ProtocolBase
    {
        public long NotifyID;
        public C2A_NotifyToken Notify = new C2A_NotifyToken();
        public string Message = string.Empty;
        public DB_NOTIFY_DATA()
        {
            ID = ProtocolID.DB_NOTIFY_DATA;
        }
        public static DB_NOTIFY_DATA Load(byte[] UnpackData)
        {
            DB_NOTIFY_DATA protocol = new DB_NOTIFY_DATA();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static DB_NOTIFY_DATA Load(string p)
        {
            DB_NOTIFY_DATA protocol = new DB_NOTIFY_DATA();
            protocol.Parse(p);
            return protocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(NotifyID);
            // The token is packed without its own protocol ID, so UnpackMembers must read it with
            // false as well.
            packer.PackProtocolBase(Notify, false);
            packer.Pack_string(Message);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            NotifyID = Unpacker.Get_int64();
            // Replaces the token created at construction with the one read from the buffer.
            Notify = Unpacker.GetProtocolBase<C2A_NotifyToken>(false);
            Message = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {

            string s = base.DefaultToString();
            if (s != string.Empty)
                s = "{" + s + "},";

            s += NotifyID.ToString("x") + ",";
            // The token's own text sits inside braces, which ParseProtocol reads back into a new
            // Notify object.
            s += "{" + Notify.ToString() + "},";
            s += Message + ",";
            return s;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int index = str.IndexOf("},");
                    if (index >= 0)
                    {
                        p = str.Substring(index + 2);
                    }
                }
            }
            if (!ParseLong(ref p, ref NotifyID))
                return false;
            if (!ParseProtocol(ref p, out Notify))
                return false;
            if (!ParseString(ref p, ref Message))
                return false;
            return true;
        }
    }

}
