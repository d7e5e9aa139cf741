/*
 * Carries an array of DB_ACHIEVEMENT_DATA records after the base members. Each element is packed
 * and unpacked as a nested protocol object and printed through ArrayToString. Parsing replaces the
 * whole array rather than merging into it.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_Achievements : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a new message holds zero achievements.
        /// </summary>
        public DB_ACHIEVEMENT_DATA[]                                achievements = new DB_ACHIEVEMENT_DATA[0];
        public M2C_Achievements() 
        {
            ID = ProtocolID.M2C_Achievements;
        }
        /// <summary>
        /// Hides the base Load; the inherited Unpack fills achievements from the bytes.
        /// </summary>
        public static new M2C_Achievements Load(byte[] UnpackData)
        {
            M2C_Achievements data = new M2C_Achievements();
            data.Unpack(UnpackData);
            return data;
        }
        public static new M2C_Achievements Load(string p)
        {
            M2C_Achievements data = new M2C_Achievements();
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
            // The array goes through PackArray and comes back through GetArray_ProtocolBase with
            // the same element type; both sides must agree on DB_ACHIEVEMENT_DATA.
            packer.PackArray(achievements);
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
            // Assigns a new array from the reader, so the array held before unpacking is replaced,
            // not updated in place.
            achievements = Unpacker.GetArray_ProtocolBase<DB_ACHIEVEMENT_DATA>();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // ArrayToString renders the whole array, and one comma after it separates it from
            // whatever follows.
            pstr += ArrayToString(achievements) + ",";
            return pstr;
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
                    int endSplit = str.IndexOf("},");
                    if (endSplit >= 0)
                    {
                        p = str.Substring(endSplit + 2);
                    }
                }
            }
            // The out parameter overwrites achievements even when parsing fails, so the earlier
            // array is not kept.
            if (!ParseArray<DB_ACHIEVEMENT_DATA>(ref p, out achievements))
				return false;
            return true;
        }
    }
}
