/*
 * Carries one DB_ACHIEVEMENT_DATA record, nested after the base members. The record is packed and
 * unpacked as an embedded protocol object with the flag false, printed inside its own braces, and
 * parsed back as a whole object.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_UpdateAchievement : ProtocolBase
    {
        /// <summary>
        /// Starts as a fresh instance rather than null, so DefaultToString can call
        /// achievement.ToString on a new message.
        /// </summary>
        public DB_ACHIEVEMENT_DATA                                  achievement = new DB_ACHIEVEMENT_DATA();
        public M2C_UpdateAchievement() 
        {
            ID = ProtocolID.M2C_UpdateAchievement;
        }
        /// <summary>
        /// Hides the base Load; the inherited Unpack fills achievement from the bytes.
        /// </summary>
        public static new M2C_UpdateAchievement Load(byte[] UnpackData)
        {
            M2C_UpdateAchievement data = new M2C_UpdateAchievement();
            data.Unpack(UnpackData);
            return data;
        }
        public static new M2C_UpdateAchievement Load(string p)
        {
            M2C_UpdateAchievement data = new M2C_UpdateAchievement();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            if (packID)
                binaryPacker.PackU32((uint)ID);
            PackMembers(ref binaryPacker);
            Data = binaryPacker.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Writes the nested record with the flag false, matched by
            // GetProtocolBase<DB_ACHIEVEMENT_DATA>(false) in UnpackMembers; the flags must agree
            // for the layout to line up.
            packer.PackProtocolBase(achievement, false);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The reader returns a new object, so any reference held to the earlier achievement no
            // longer reflects this message.
            achievement = Unpacker.GetProtocolBase<DB_ACHIEVEMENT_DATA>(false);
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // The nested text is wrapped as "{...}," so the parser can find where the embedded
            // record ends.
            pstr += "{" + achievement.ToString() + "},";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // Consumes the optional base section; the nested record's own braces are handled
            // afterwards by ParseProtocol.
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int endSplit = str.IndexOf("},");
                    if (endSplit >= 0)
                    {
                        p = str.Substring(endSplit + 2);
                    }
                }
            }
            // Through the out parameter, achievement is replaced by the parsed object, and a false
            // result is returned to the caller unchanged.
            if (!ParseProtocol<DB_ACHIEVEMENT_DATA>(ref p, out achievement))
				return false;
            return true;
        }
    }
}
