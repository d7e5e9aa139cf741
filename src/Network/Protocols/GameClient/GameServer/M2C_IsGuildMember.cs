/*
 * Message holding one guild member record and a list of guild records, convertible to a binary
 * buffer and to comma-separated text. The static Load overloads rebuild it from either form. Every
 * conversion handles base fields first, then Member, then guildList, and that order must match in
 * all four.
 */
using TELRELIN.Debug.Loggers;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_IsGuildMember : ProtocolBase
    {
        public M2C_IsGuildMember()
        {
            ID = ProtocolID.M2C_IsGuildMember;
        }
        /// <summary>
        /// Member starts as a fresh record and guildList as an empty array, so a new instance packs
        /// and prints without nulls.
        /// </summary>
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();
        public DB_GUILD_DATA[] guildList = new DB_GUILD_DATA[0];
        public static M2C_IsGuildMember Load(byte[] UnpackData)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.M2C_IsGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_IsGuildMember Load(string p)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.M2C_IsGuildMember();
            protocol.Parse(p);

            return protocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // Optional 32-bit ID prefix, and the unpack side must use the same flag.
            if (packID) packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Member is packed through its own protocol packing, then guildList as an array.
            packer.PackProtocolBase(Member);
            packer.PackArray(guildList);
        }
        public unsafe override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            // Reader position after guildList.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>();
            guildList = Unpacker.GetArray_ProtocolBase<DB_GUILD_DATA>();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            // Base text in braces plus a comma, the shape DefaultParse strips off.
            if (result != string.Empty) result = "{" + result + "},";
            // The member record is wrapped as "{...}," so its inner commas stay inside the braces.
            result += "{" + Member.ToString() + "},";
            result += ProtocolBase.ArrayToString(guildList) + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds without touching either field.
            if (p == string.Empty) return true;
            // Skips a "{base}," prefix by parsing the base and resuming after the first "},".
            if (p[0] == '{')
            {
                string Result = p.Substring(1);
                if (base.DefaultParse(ref Result))
                {
                    int idx = Result.IndexOf("},");
                    if (idx >= 0) p = Result.Substring(idx + 2);
                }
            }
            // Reads the braced member, then the list; the first failure returns false.
            if (!ProtocolBase.ParseProtocol(ref p, out Member)) return false;
            if (!ProtocolBase.ParseArray(ref p, out guildList)) return false;
            return true;
        }
    }
}
