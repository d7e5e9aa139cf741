/*
 * Request message carrying only a login id, convertible to a binary buffer and to a
 * comma-separated text form. The static Load overloads build it from either form. Every conversion
 * handles the base class fields before login_id, and this order must match across all four.
 */
using TELRELIN.Debug.Loggers;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_IsGuildMember : ProtocolBase
    {
        public C2M_IsGuildMember()
        {
            ID = ProtocolID.C2M_IsGuildMember;
        }
        public long login_id;
        public static C2M_IsGuildMember Load(byte[] UnpackData)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.C2M_IsGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_IsGuildMember Load(string p)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.C2M_IsGuildMember();
            protocol.Parse(p);

            return protocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // Adds a 32-bit ID prefix only when asked, and unpacking needs the same flag to stay
            // aligned.
            if (packID) packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
        }
        public unsafe override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            // Keeps the reader position after login_id.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            // Base fields are printed inside braces with a trailing comma, the shape DefaultParse
            // strips.
            if (result != string.Empty) result = "{" + result + "},";
            // Lowercase hex, so login id 4096 prints as "1000,".
            result += login_id.ToString("x") + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text is accepted without changing login_id.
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
            // Returns false if the id cannot be read from the remaining text.
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) return false;
            return true;
        }
    }
}
