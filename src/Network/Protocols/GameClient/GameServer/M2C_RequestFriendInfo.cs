/*
 * Carries the details shown for another player: name, level, personal message and a nested
 * adventurer team object. It converts these to and from a binary buffer and comma-separated text.
 * Load builds an instance from either form. The level is a single byte, and the team object is
 * packed with PackProtocolBase and the flag false and braced in text. All four conversions share
 * the order name, level, message, team.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 目标角色详细信息返回数据
    /// </summary>
    public class M2C_RequestFriendInfo : ProtocolBase
    {
        /// 角色名
        public string pPlayerName = string.Empty;
        /// 等级
        public byte cPlayerLevel;
        /// 个性签名
        public string pPlayerMessage = string.Empty;
        /// 冒险队伍信息
        public M2C_DB_ADVENTURER_DATA adventurerData = new M2C_DB_ADVENTURER_DATA();
        public M2C_RequestFriendInfo()
        {
            // DefaultPack writes this identifier ahead of the fields when packID is true.
            ID = ProtocolID.M2C_RequestFriendInfo;
        }

        public static M2C_RequestFriendInfo Load(byte[] UnpackData)
        {
            M2C_RequestFriendInfo protocol = new M2C_RequestFriendInfo();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_RequestFriendInfo Load(string p)
        {
            M2C_RequestFriendInfo protocol = new M2C_RequestFriendInfo();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                // The identifier is prefixed only on request, and the reader must match through
                // unpackID.
                packer.PackU32((uint)ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            // The order is string, byte, string, then the nested object. A one-sided swap of the
            // two strings would exchange name and message with no read error.
            base.PackMembers(ref packer);
            packer.Pack_string(pPlayerName);
            packer.Pack_byte(cPlayerLevel);
            packer.Pack_string(pPlayerMessage);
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
            pPlayerName = Unpacker.Get_string();
            cPlayerLevel = Unpacker.Get_byte();
            pPlayerMessage = Unpacker.Get_string();
            // adventurerData is reassigned to the object the unpacker returns.
            adventurerData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false);
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) s = "{" + s + "},";
            s += pPlayerName + ",";
            // The level is written in lowercase hex, so level 10 gives "a," and level 255 gives
            // "ff,".
            s += cPlayerLevel.ToString("x") + ",";
            s += pPlayerMessage + ",";
            // The team object is wrapped in braces so ParseProtocol can find its end.
            s += "{" + adventurerData.ToString() + "},";
              return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty input succeeds with all fields unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string ParseSource = p.Substring(1);
                if (base.DefaultParse(ref ParseSource))
                {
                    // After the base parse, p moves just past the first "}," left in ParseSource.
                    int i = ParseSource.IndexOf("},");
                    if (i >= 0)
                        p = ParseSource.Substring(i + 2);
                }
            }
            if (!ParseString(ref p, ref pPlayerName)) return false;
            // ParseByte reads back the level field that DefaultToString wrote.
            if (!ParseByte(ref p, ref cPlayerLevel)) return false;
            if (!ParseString(ref p, ref pPlayerMessage)) return false;
            // The method returns false at the first failing field, and fields parsed before it
            // keep their new values.
            if (!ParseProtocol<M2C_DB_ADVENTURER_DATA>(ref p, out adventurerData)) return false;
            return true;
        }
    };
}
