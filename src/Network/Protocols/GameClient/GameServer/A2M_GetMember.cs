/*
 * Message holding a login id plus two guild member lists, convertible to a binary buffer and to a
 * comma-separated text form. The static Load overloads build an instance from either form. Pack,
 * unpack, ToString and Parse all handle the base class fields first, then login_id, MemberList and
 * applyList. That order must stay identical in all four or the fields shift.
 */
using TELRELIN.Debug.Loggers;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_GetMember : ProtocolBase
    {
        public A2M_GetMember()
        {
            ID = ProtocolID.A2M_GetMember;
        }
        public long login_id;
        /// <summary>
        /// Both lists start empty rather than null, so packing or printing a fresh instance has
        /// arrays to walk.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] MemberList = new DB_GUILDMEMBER_DATA[0];
        public DB_GUILDMEMBER_DATA[] applyList = new DB_GUILDMEMBER_DATA[0];
        public static A2M_GetMember Load(byte[] UnpackData)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.A2M_GetMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static A2M_GetMember Load(string p)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.A2M_GetMember();
            protocol.Parse(p);

            return protocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The 32-bit ID prefix is optional, and the unpack side must use the same flag or
            // every field is read four bytes off.
            if (packID) packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.PackArray(MemberList);
            packer.PackArray(applyList);
        }
        public unsafe override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            // Records the reader position after the last field.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            MemberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
            applyList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            // Base text is wrapped as "{...}," so DefaultParse can recognise and skip it.
            if (result != string.Empty) result = "{" + result + "},";
            // Written as lowercase hex without a prefix, so a login_id of 255 appears as "ff,".
            result += login_id.ToString("x") + ",";
            result += ProtocolBase.ArrayToString(MemberList) + ",";
            result += ProtocolBase.ArrayToString(applyList) + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text leaves every field unchanged and still counts as success.
            if (p == string.Empty) return true;
            // On a leading brace, the base class parses the text after it and p then resumes after
            // the first "},"; if the base parse fails, p is left as it was.
            if (p[0] == '{')
            {
                string Result = p.Substring(1);
                if (base.DefaultParse(ref Result))
                {
                    int idx = Result.IndexOf("},");
                    if (idx >= 0) p = Result.Substring(idx + 2);
                }
            }
            // Fields are read in written order, and the first failure returns false with earlier
            // fields already overwritten.
            if (!ProtocolBase.ParseLong(ref p, ref login_id)) return false;
            if (!ProtocolBase.ParseArray(ref p, out MemberList)) return false;
            if (!ProtocolBase.ParseArray(ref p, out applyList)) return false;
            return true;
        }
    }
}
