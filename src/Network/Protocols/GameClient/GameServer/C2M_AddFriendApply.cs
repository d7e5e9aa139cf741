/*
 * Describes a friend request: the inviter and invitee ids, the inviter's name and level, and a
 * 64-bit leader value. The five fields follow the base members in a fixed order that PackMembers,
 * UnpackMembers, DefaultToString and DefaultParse all share. Changing that order in one method
 * without the others breaks round trips. Load builds a new instance from bytes or from the
 * comma-separated text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_AddFriendApply : ProtocolBase
    {
        public string invite_id = string.Empty;
        public string invitee_id = string.Empty;
        public string invite_name = string.Empty;
        public byte invite_level;
        /// <summary>
        /// A plain 64-bit number packed with Pack_int64, unlike the full DB_HERO_DATA carried in
        /// the search messages.
        /// </summary>
        public long invite_leader;

        public C2M_AddFriendApply()
        {
            ID = ProtocolID.C2M_AddFriendApply;
        }
        public static C2M_AddFriendApply Load(byte[] UnpackData)
        {
            C2M_AddFriendApply protocol = new C2M_AddFriendApply();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_AddFriendApply Load(string p)
        {
            C2M_AddFriendApply protocol = new C2M_AddFriendApply();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((uint)ID);
            }
            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Writes three strings, then a byte, then an int64. The unpacker has no field names,
            // so reading in any other order would put the values into the wrong fields.
            packer.Pack_string(invite_id);
            packer.Pack_string(invitee_id);
            packer.Pack_string(invite_name);
            packer.Pack_byte(invite_level);
            packer.Pack_int64(invite_leader);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }
            UnpackMembers(ref Unpacker);

            // Keeps how far the unpacker got in UnpackData.
            UnpackedIndex = Unpacker.Index;

        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            invite_id = Unpacker.Get_string();
            invitee_id = Unpacker.Get_string();
            invite_name = Unpacker.Get_string();
            invite_level = Unpacker.Get_byte();
            invite_leader = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if (res != string.Empty)
            {
                res = "{" + res + "},";
            }
            res = res + invite_id + ",";
            res = res + invitee_id + ",";
            res = res + invite_name + ",";
            // Both numbers are written in hex: an invite_level of 10 prints as "a," and an
            // invite_leader of 4096 as "1000,".
            res = res + invite_level.ToString("x") + ",";
            res = res + invite_leader.ToString("x") + ",";
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;//data parse end
            }
            // The brace branch runs only when a base part was written. Otherwise parsing starts
            // straight at invite_id.
            if (p[0] == '{')
            {
                string p1 = p.Substring(1);
                if (base.DefaultParse(ref p1))
                {
                    int subendindex = p1.IndexOf("},");
                    if (subendindex >= 0)
                    {
                        p = p1.Substring(subendindex + 2);
                    }
                }
            }
            // Fields are read in the order DefaultToString writes them. The first failure returns
            // false and leaves the remaining fields unchanged.
            if (!ProtocolBase.ParseString(ref p, ref invite_id))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref invitee_id))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p, ref invite_name))
            {
                return false;
            }
            if (!ProtocolBase.ParseByte(ref p, ref invite_level))
            {
                return false;
            }
            if (!ProtocolBase.ParseLong(ref p, ref invite_leader))
            {
                return false;
            }
            return true;
        }
    }
}
