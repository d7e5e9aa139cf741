/*
 * Carries a friend request together with a 64-bit login_id and an unsigned 64-bit EndPointID.
 * These are followed by the same invite fields as C2M_AddFriendApply, plus invite_loginTime.
 * PackMembers writes the optional 32-bit ID, the base members, then all eight fields in
 * declaration order, and UnpackMembers reads them back in that order. DefaultToString and
 * DefaultParse use the same sequence in text, with numbers in hex. Load builds a fresh instance
 * from bytes or from text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_AddFriendApply : ProtocolBase
    {
        public long login_id;
        /// <summary>
        /// Unsigned, so it is packed with Pack_uint64 and parsed with ParseULong rather than the
        /// signed calls used for login_id.
        /// </summary>
        public ulong EndPointID;
        public string invite_id = string.Empty;
        public string invitee_id = string.Empty;
        public string invite_name = string.Empty;
        public byte invite_level;
        public long invite_leader;
        public long invite_loginTime;

        public M2A_AddFriendApply()
        {
            ID = ProtocolID.M2A_AddFriendApply;
        }
        public static M2A_AddFriendApply Load(byte[] UnpackData)
        {
            M2A_AddFriendApply protocol = new M2A_AddFriendApply();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static M2A_AddFriendApply Load(string p)
        {
            M2A_AddFriendApply protocol = new M2A_AddFriendApply();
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
            // login_id and EndPointID come before the invite fields. This order is the binary
            // layout, so UnpackMembers must match it field for field.
            packer.Pack_int64(login_id);
            packer.Pack_uint64(EndPointID);
            packer.Pack_string(invite_id);
            packer.Pack_string(invitee_id);
            packer.Pack_string(invite_name);
            packer.Pack_byte(invite_level);
            packer.Pack_int64(invite_leader);
            // invite_loginTime is the last field, and C2M_AddFriendApply has no counterpart for
            // it.
            packer.Pack_int64(invite_loginTime);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }
            UnpackMembers(ref Unpacker);

            UnpackedIndex = Unpacker.Index;

        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            EndPointID = Unpacker.Get_uint64();
            invite_id = Unpacker.Get_string();
            invitee_id = Unpacker.Get_string();
            invite_name = Unpacker.Get_string();
            invite_level = Unpacker.Get_byte();
            invite_leader = Unpacker.Get_int64();
            invite_loginTime = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if (res != string.Empty)
            {
                res = "{" + res + "},";
            }
            res = res + login_id.ToString("x") + ",";
            // Prints as an unsigned hex value, so an EndPointID of 4660 gives "1234,".
            res = res + EndPointID.ToString("x") + ",";
            res = res + invite_id + ",";
            res = res + invitee_id + ",";
            res = res + invite_name + ",";
            res = res + invite_level.ToString("x") + ",";
            res = res + invite_leader.ToString("x") + ",";
            res = res + invite_loginTime.ToString("x") + ",";
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;//data parse end
            }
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
            // Fields are read in the order DefaultToString writes them. The first one that fails
            // ends the parse with false and leaves the remaining fields unchanged.
            if (!ProtocolBase.ParseLong(ref p, ref login_id))
            {
                return false;
            }
            if (!ProtocolBase.ParseULong(ref p, ref EndPointID))
            {
                return false;
            }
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
            if (!ProtocolBase.ParseLong(ref p, ref invite_loginTime))
            {
                return false;
            }
            return true;
        }
    }
}
