/*
 * Wraps the result of a lookup for another player's details: session and endpoint ids, a found
 * flag, and two nested protocol objects holding the player record and the adventurer team data. It
 * uses the same pack, unpack, text and parse pattern as the other messages here. The nested
 * objects are written through PackProtocolBase and read through GetProtocolBase, so their own
 * member layouts become part of this message's layout. All four conversions share one fixed field
 * order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 请求目标角色详细信息接收数据
    /// </summary>
    public class A2M_RequestFriendInfo : ProtocolBase
    {
        /// user的session唯一ID
        public long login_id;
        /// 终端识别ID
        public ulong EndPointID;
        /// 是否找到者
        public bool IsFind;
        /// 目标的角色数据
        public PlayerDBData foundData = new PlayerDBData();
        /// 冒险队伍数据
        public M2C_DB_ADVENTURER_DATA adventurerData = new M2C_DB_ADVENTURER_DATA();
        /// <summary>
        /// DefaultPack writes the ID set here ahead of the fields when packID is true.
        /// </summary>
        public A2M_RequestFriendInfo()
        {
            ID = ProtocolID.A2M_RequestFriendInfo;
        }

        public static A2M_RequestFriendInfo Load(byte[] UnpackData)
        {
            A2M_RequestFriendInfo protocol = new A2M_RequestFriendInfo();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_RequestFriendInfo Load(string p)
        {
            A2M_RequestFriendInfo protocol = new A2M_RequestFriendInfo();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier prefix is optional, and the unpacking side must agree through
                // unpackID.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // The order is int64, uint64, boolean, then the two nested objects, each packed with
            // the flag false. UnpackMembers passes false as well, so both sides agree on how the
            // nested data is framed.
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_uint64(EndPointID);
            packer.Pack_boolean(IsFind);
            packer.PackProtocolBase(foundData, false);
            packer.PackProtocolBase(adventurerData, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex holds the reader position reached after adventurerData.
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            EndPointID = Unpacker.Get_uint64();
            IsFind = Unpacker.Get_boolean();
            // foundData and adventurerData are reassigned to the objects the unpacker returns, so
            // references taken to the earlier objects no longer track this message.
            foundData = Unpacker.GetProtocolBase<PlayerDBData>(false);
            adventurerData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false);
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            s += login_id.ToString("x") + ",";
            s += EndPointID.ToString("x") + ",";
            // The flag is written as 1 or 0. Each nested object is wrapped in braces around its
            // own ToString text, which lets ParseProtocol find its end.
            s += IsFind ? "1," : "0,";
            s += "{" + foundData.ToString() + "},";
            s += "{" + adventurerData.ToString() + "},";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input succeeds with no field changed.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // The base parse consumes its part first. The first "}," still left in
                    // ParseSource then closes the base block, and p moves just past it.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseULong(ref p, ref EndPointID)) return false;
            // ParseBool and ParseProtocol read back the 1/0 flag and the braced nested texts. A
            // failure returns false, and fields already parsed keep their new values.
            if (!ParseBool(ref p, ref IsFind)) return false;
            if (!ParseProtocol<PlayerDBData>(ref p, out foundData)) return false;
            if (!ParseProtocol<M2C_DB_ADVENTURER_DATA>(ref p, out adventurerData)) return false;
            return true;
        }
    };
}
