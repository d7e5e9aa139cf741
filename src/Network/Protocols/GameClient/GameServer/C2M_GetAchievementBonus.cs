/*
 * Carries one 32-bit nIndex value on top of the base members, with matching binary and text
 * conversions. On the wire it follows the optional ID and the base members. In text it is printed
 * and parsed as a hex field.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_GetAchievementBonus : ProtocolBase
    {
        public int                                                  nIndex                              = 0;
        public C2M_GetAchievementBonus() 
        {
            ID = ProtocolID.C2M_GetAchievementBonus;
        }
        /// <summary>
        /// Returns a fresh instance decoded from the bytes through the inherited Unpack.
        /// </summary>
        public static new C2M_GetAchievementBonus Load(byte[] UnpackData)
        {
            C2M_GetAchievementBonus data = new C2M_GetAchievementBonus();
            data.Unpack(UnpackData);
            return data;
        }
        public static new C2M_GetAchievementBonus Load(string p)
        {
            C2M_GetAchievementBonus data = new C2M_GetAchievementBonus();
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
            // Packed as a 32-bit integer, matched by Get_int32 in UnpackMembers; changing the
            // width on one side only shifts everything read after it.
            packer.Pack_int32(nIndex);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // Saves the reader position after nIndex.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            nIndex = Unpacker.Get_int32();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // An int prints as 32-bit hex: nIndex 26 gives "1a,", and -1 gives "ffffffff,".
            pstr += nIndex.ToString("x") + ",";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text leaves nIndex unchanged and counts as success.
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
            // Uses ParseInt to match the 32-bit field; a false return is passed straight back to
            // the caller.
            if (!ParseInt(ref p, ref nIndex))
				return false;
            return true;
        }
    }
}
