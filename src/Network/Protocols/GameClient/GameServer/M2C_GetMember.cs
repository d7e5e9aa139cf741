/*
 * Message holding two guild member lists with no login id, convertible to a binary buffer and to
 * comma-separated text. The static Load overloads build it from either. Base fields come first in
 * every conversion, then MemberList and applyList. Swapping the two lists in one method but not
 * the others would silently exchange them.
 */
using TELRELIN.Debug.Loggers;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_GetMember : ProtocolBase
    {
        public M2C_GetMember()
        {
            ID = ProtocolID.M2C_GetMember;
        }
        public DB_GUILDMEMBER_DATA[] MemberList = new DB_GUILDMEMBER_DATA[0];
        /// <summary>
        /// Both arrays default to empty so a fresh instance packs and prints as two empty lists.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] applyList = new DB_GUILDMEMBER_DATA[0];
        public static M2C_GetMember Load(byte[] UnpackData)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.M2C_GetMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2C_GetMember Load(string p)
        {
            var protocol = new TELRELIN.Network.Protocols.GameClient.GameServer.M2C_GetMember();
            protocol.Parse(p);

            return protocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The ID prefix is written only when requested, and the unpack flag must agree.
            if (packID) packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Each list is written through PackArray, in the same order UnpackMembers reads them
            // back.
            packer.PackArray(MemberList);
            packer.PackArray(applyList);
        }
        public unsafe override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID) ID = (ProtocolID)Unpacker.GetU32();
            UnpackMembers(ref Unpacker);
            // Reader position after applyList.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            MemberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
            applyList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            // Base text in braces plus a comma is the marker DefaultParse looks for.
            if (result != string.Empty) result = "{" + result + "},";
            // ArrayToString output is used as-is, and each list is followed by a comma separator.
            result += ProtocolBase.ArrayToString(MemberList) + ",";
            result += ProtocolBase.ArrayToString(applyList) + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and keeps both lists unchanged.
            if (p == string.Empty) return true;
            // A leading brace means base class text; parsing resumes after the first "},".
            if (p[0] == '{')
            {
                string Result = p.Substring(1);
                if (base.DefaultParse(ref Result))
                {
                    int idx = Result.IndexOf("},");
                    if (idx >= 0) p = Result.Substring(idx + 2);
                }
            }
            // If reading MemberList fails, applyList is left untouched and false is returned.
            if (!ProtocolBase.ParseArray(ref p, out MemberList)) return false;
            if (!ProtocolBase.ParseArray(ref p, out applyList)) return false;
            return true;
        }
    }
}
