/*
 * Message pairing a login id with a nested guild boss record and a long named lHurt. It converts
 * both to a binary buffer and to comma-separated text, and the static Load overloads rebuild it
 * from either. Each conversion processes base class fields, then LoginID, guildBossRecord and
 * lHurt. Keeping that order in all four methods is what lets the two forms round-trip.
 */
using TELRELIN.Debug.Loggers;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_AddGuildBossScore : ProtocolBase
    {
        public M2A_AddGuildBossScore()
        {
            ID = ProtocolID.M2A_AddGuildBossScore;
        }
        public long LoginID;
        /// <summary>
        /// Starts as a fresh record so DefaultToString can call ToString on it before anything is
        /// unpacked.
        /// </summary>
        public DB_GUILDBOSS_RECORD_DATA guildBossRecord = new DB_GUILDBOSS_RECORD_DATA();
        public long lHurt;
        public static M2A_AddGuildBossScore Load(byte[] UnpackData)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.M2A_AddGuildBossScore();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_AddGuildBossScore Load(string p)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.M2A_AddGuildBossScore();
            protocol.Parse(p);

            return protocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional 32-bit ID prefix must match the flag used when unpacking.
            if (packID) packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(LoginID);
            // The record is packed through its own protocol packing, inside this message's buffer
            // between the two longs.
            packer.PackProtocolBase(guildBossRecord);
            packer.Pack_int64(lHurt);
        }
        public unsafe override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            // Reader position after lHurt.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            LoginID = Unpacker.Get_int64();
            guildBossRecord = Unpacker.GetProtocolBase<DB_GUILDBOSS_RECORD_DATA>();
            lHurt = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            // Braces plus a comma mark the base class text so DefaultParse can skip it.
            if (result != string.Empty) result = "{" + result + "},";
            result += LoginID.ToString("x") + ",";
            // The nested record is also wrapped as "{...},", keeping its inner commas apart from
            // this message's fields.
            result += "{" + guildBossRecord.ToString() + "},";
            // Lowercase hex, so lHurt 4096 prints as "1000,".
            result += lHurt.ToString("x") + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves all fields unchanged.
            if (p == string.Empty) return true;
            // Parses a leading "{base}," through the base class, then resumes after the first
            // "},".
            if (p[0] == '{')
            {
                string Result = p.Substring(1);
                if (base.DefaultParse(ref Result))
                {
                    int idx = Result.IndexOf("},");
                    if (idx >= 0) p = Result.Substring(idx + 2);
                }
            }
            if (!ProtocolBase.ParseLong(ref p, ref LoginID)) return false;
            // Reads the braced record written above; any failure stops parsing with the fields so
            // far already set.
            if (!ProtocolBase.ParseProtocol(ref p, out guildBossRecord)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref lHurt)) return false;
            return true;
        }
    }
}
