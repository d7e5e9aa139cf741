/*
 * Defines two messages that carry the outcome of a guild contribution. Both hold the money and
 * points deducted, the guild points added, a cResult code, and full DB_GUILD_DATA and
 * DB_GUILDMEMBER_DATA records nested inside. A2M_GuildContribution also carries login_id and
 * declares the result code constants. Each class packs and unpacks its base members and then its
 * own fields in one fixed order, and its text form mirrors that order, with nested records in
 * braces. cResult comes second, after login_id, in one class and last in the other, so the bytes
 * of one message cannot be read as the other.
 */
namespace TELRELIN
{
    namespace Network
    {
        namespace Protocols
        {
            namespace GameClient
            {
                namespace GameServer
                {
                    /// <summary>
                    /// A → M G_GUILDCONTRIBUTE
                    /// 请求公会捐献
                    /// </summary>
                    public class A2M_GuildContribution : ProtocolBase
                    {
                        public long login_id;
                        /// <summary>
                        /// DB_GUILD_DATA
                        /// 公会数据
                        /// <summary>
                        public DB_GUILD_DATA Guild = new DB_GUILD_DATA();
                        /// <summary>
                        /// Result codes for cResult, from 0x00 to 0x06; this class only carries the
                        /// byte and never checks it against them.
                        /// </summary>
                        public const byte CONTRIBUTION_SUCCESS = 0x00;                  // 捐献成功
                        public const byte CONTRIBUTION_FAILED = 0x01;                   // 捐献失败
                        public const byte CONTRIBUTION_FAILED_NO_MONEY = 0x02;          // 金钱不足
                        public const byte CONTRIBUTION_FAILED_NO_POINT = 0x03;          // 元宝不足
                        public const byte CONTRIBUTION_FAILED_OVER = 0x04;              // 大于累计上限
                        public const byte CONTRIBUTION_FAILED_GUILD_EMPTY = 0x05;       // 不在公会中
                        public const byte CONTRIBUTION_FAILED_MEMBER_EMPTY = 0x06;      // 成员为空
                        /// <summary>
                        /// One byte on the wire, written right after login_id.
                        /// </summary>
                        public byte cResult;
                        public long lDecMoney;
                        public long lDecPoint;
                        public long lAddGuildPoint;
                        /// <summary>
                        /// DB_GUILDMEMBER_DATA
                        /// 公会成员信息
                        /// <summary>
                        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();

                        /// <summary>
                        /// Stamps the protocol ID. Guild and Member already start as empty
                        /// instances, so packing or printing a fresh message does not meet a null
                        /// nested record.
                        /// </summary>
                        public A2M_GuildContribution()
                        {
                            ID = ProtocolID.A2M_GuildContribution;
                        }
                        public static A2M_GuildContribution Load(byte[] UnpackData)
                        {
                            // Fresh instance per call; its nested records are replaced by whatever
                            // is unpacked into it.
                            A2M_GuildContribution ret = new A2M_GuildContribution();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static A2M_GuildContribution Load(string p)
                        {
                            A2M_GuildContribution ret = new A2M_GuildContribution();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // A new packer each time, so Data is rebuilt from scratch. The 32-bit
                            // ID prefix is written only when packID is true, and the unpack side
                            // must make the same choice.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            // Base members first, then the five scalars, then the two nested
                            // records; UnpackMembers reads in exactly this order.
                            base.PackMembers(ref packer);
                            packer.Pack_int64(login_id);
                            packer.Pack_byte(cResult);
                            packer.Pack_int64(lDecMoney);
                            packer.Pack_int64(lDecPoint);
                            packer.Pack_int64(lAddGuildPoint);
                            // Nested records are packed with false and read back with
                            // GetProtocolBase(false), so both sides must keep the same flag or the
                            // nested bytes go out of step.
                            packer.PackProtocolBase(Guild, false);
                            packer.PackProtocolBase(Member, false);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Keeps the unpacker's final position so the caller knows where this
                            // message's bytes ended.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            login_id = Unpacker.Get_int64();
                            cResult = Unpacker.Get_byte();
                            lDecMoney = Unpacker.Get_int64();
                            lDecPoint = Unpacker.Get_int64();
                            lAddGuildPoint = Unpacker.Get_int64();
                            // These assignments replace the instances created at construction with
                            // the ones the unpacker returns.
                            Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
                            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Base text is bracketed only when non-empty, which is what
                                // DefaultParse checks with its leading '{' test.
                                ret = "{" + ret + "},";
                            }
                            // Scalars appear as hex. For example, login_id 26, cResult 2,
                            // lDecMoney 100, lDecPoint 0 and lAddGuildPoint 10 give "1a,2,64,0,a,"
                            // before the nested parts.
                            ret += login_id.ToString("x") + ",";
                            ret += cResult.ToString("x") + ",";
                            ret += lDecMoney.ToString("x") + ",";
                            ret += lDecPoint.ToString("x") + ",";
                            ret += lAddGuildPoint.ToString("x") + ",";
                            // Each nested record uses its own ToString inside braces followed by a
                            // comma, the form DefaultParse hands to ParseProtocol.
                            ret += "{" + Guild.ToString() + "},";
                            ret += "{" + Member.ToString() + "},";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // Empty input succeeds and leaves all fields unchanged, including the
                            // nested records.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // A leading brace marks base text. The base parses what follows, and p
                            // moves past the first "}," left in s; otherwise p is unchanged.
                            if (p[0] == '{')
                            {
                                string s = p.Substring(1);
                                if (base.DefaultParse(ref s))
                                {
                                    int i = s.IndexOf("},");
                                    if (i >= 0)
                                    {
                                        p = s.Substring(i + 2);
                                    }
                                }
                            }
                            // Each step consumes one field in DefaultToString's order and returns
                            // false on the first failure, leaving later fields as they were.
                            if (!ParseLong(ref p, ref login_id))
                            {
                                return false;
                            }
                            if (!ParseByte(ref p, ref cResult))
                            {
                                return false;
                            }
                            if (!ParseLong(ref p, ref lDecMoney))
                            {
                                return false;
                            }
                            if (!ParseLong(ref p, ref lDecPoint))
                            {
                                return false;
                            }
                            if (!ParseLong(ref p, ref lAddGuildPoint))
                            {
                                return false;
                            }
                            // Because they are out parameters, Guild and Member are overwritten by
                            // whatever ParseProtocol assigns, even when it reports failure.
                            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
                            {
                                return false;
                            }
                            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out Member))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    /// <summary>
                    /// M → C G_GUILDCONTRIBUTE
                    /// 通知公会捐献结果
                    /// </summary>
                    public class M2C_GuildContribution : ProtocolBase
                    {
                        /// <summary>
                        /// The same three amounts as A2M_GuildContribution, without login_id.
                        /// </summary>
                        public long lDecMoney;
                        public long lDecPoint;
                        public long lAddGuildPoint;
                        /// <summary>
                        /// DB_GUILD_DATA
                        /// 公会数据
                        /// <summary>
                        public DB_GUILD_DATA Guild = new DB_GUILD_DATA();
                        /// <summary>
                        /// DB_GUILDMEMBER_DATA
                        /// 公会成员信息
                        /// <summary>
                        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();
                        /// <summary>
                        /// Here cResult is declared, packed, unpacked, printed and parsed last,
                        /// unlike A2M_GuildContribution, where it follows login_id.
                        /// </summary>
                        public byte cResult;

                        /// <summary>
                        /// Stamps this message's own protocol ID; Guild and Member start as empty
                        /// instances.
                        /// </summary>
                        public M2C_GuildContribution()
                        {
                            ID = ProtocolID.M2C_GuildContribution;
                        }
                        public static M2C_GuildContribution Load(byte[] UnpackData)
                        {
                            M2C_GuildContribution ret = new M2C_GuildContribution();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static M2C_GuildContribution Load(string p)
                        {
                            M2C_GuildContribution ret = new M2C_GuildContribution();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // Fresh packer and an optional 32-bit ID prefix; when reading,
                            // unpackID must match the packID used here.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            // The order is the three amounts, Guild, Member, then cResult.
                            // UnpackMembers and both text methods use the same sequence, so a
                            // change in one must be made in all four.
                            base.PackMembers(ref packer);
                            packer.Pack_int64(lDecMoney);
                            packer.Pack_int64(lDecPoint);
                            packer.Pack_int64(lAddGuildPoint);
                            packer.PackProtocolBase(Guild, false);
                            packer.PackProtocolBase(Member, false);
                            packer.Pack_byte(cResult);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Saves where reading stopped, which marks the end of this message in
                            // the buffer.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            lDecMoney = Unpacker.Get_int64();
                            lDecPoint = Unpacker.Get_int64();
                            lAddGuildPoint = Unpacker.Get_int64();
                            Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
                            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
                            // The trailing byte is read only after both nested records, so any
                            // change in their size moves where cResult is found.
                            cResult = Unpacker.Get_byte();
                        }
                        public override string DefaultToString()
                        {
                            // Braces wrap non-empty base text for DefaultParse's '{' check.
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                ret = "{" + ret + "},";
                            }
                            ret += lDecMoney.ToString("x") + ",";
                            ret += lDecPoint.ToString("x") + ",";
                            ret += lAddGuildPoint.ToString("x") + ",";
                            ret += "{" + Guild.ToString() + "},";
                            ret += "{" + Member.ToString() + "},";
                            // cResult also comes last in the text; for example, 3 gives a final
                            // "3,".
                            ret += cResult.ToString("x") + ",";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // Empty input returns true and changes nothing.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // Base text in braces goes to the base parser, and p resumes after the
                            // first "}," still in s.
                            if (p[0] == '{')
                            {
                                string s = p.Substring(1);
                                if (base.DefaultParse(ref s))
                                {
                                    int i = s.IndexOf("},");
                                    if (i >= 0)
                                    {
                                        p = s.Substring(i + 2);
                                    }
                                }
                            }
                            if (!ParseLong(ref p, ref lDecMoney))
                            {
                                return false;
                            }
                            if (!ParseLong(ref p, ref lDecPoint))
                            {
                                return false;
                            }
                            if (!ParseLong(ref p, ref lAddGuildPoint))
                            {
                                return false;
                            }
                            // The out parameters replace Guild and Member whatever the outcome. A
                            // failure here stops before cResult is read, leaving it unchanged.
                            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
                            {
                                return false;
                            }
                            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out Member))
                            {
                                return false;
                            }
                            if (!ParseByte(ref p, ref cResult))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
            }
        }
    }

}
