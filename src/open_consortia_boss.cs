/*
 * Defines the four messages around opening a guild boss. C2M_RequestOpenGuildBoss carries only the
 * uint uXml, and M2A_RequestOpenGuildBoss carries the same value preceded by login_id.
 * A2M_RequestOpenGuildBoss returns login_id, a cResult byte with its own code constants, and the
 * guild's DB_GUILD_DATA. M2C_RequestOpenGuildBoss carries the guild record plus an array of
 * DB_GUILDBOSS_DATA. Every class writes its base members and then its fields in one order across
 * PackMembers, UnpackMembers, DefaultToString and DefaultParse, so those four methods of a class
 * must change together.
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
                    /*****************************************************************************/

                    /// <summary>
                    /// C → M GC_REQUEST_OPEN_GUILDBOSS
                    /// 请求开启公会Boss
                    /// </summary>
                    public class C2M_RequestOpenGuildBoss : ProtocolBase
                    {
                        /// <summary>
                        /// 开启宗门的ID
                        /// </summary>
                        public uint uXml;
                        /// <summary>
                        /// Stamps the request's protocol ID; uXml starts at 0.
                        /// </summary>
                        public C2M_RequestOpenGuildBoss()
                        {
                            ID = ProtocolID.C2M_RequestOpenGuildBoss;
                        }
                        public static C2M_RequestOpenGuildBoss Load(byte[] UnpackData)
                        {
                            // A new instance per load, so no field carries over between messages.
                            C2M_RequestOpenGuildBoss ret = new C2M_RequestOpenGuildBoss();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static C2M_RequestOpenGuildBoss Load(string p)
                        {
                            C2M_RequestOpenGuildBoss ret = new C2M_RequestOpenGuildBoss();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // Data is rebuilt from a new packer. With packID true a 32-bit ID
                            // precedes uXml, and DefaultUnpack must then be given unpackID true.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            base.PackMembers(ref packer);
                            // The body is the base members plus this one 32-bit value, which
                            // UnpackMembers reads back with Get_uint32.
                            packer.Pack_uint32(uXml);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Records where reading stopped, which for this message is just past
                            // uXml.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            uXml = Unpacker.Get_uint32();
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Base text gets braces only when non-empty, matching
                                // DefaultParse's check for a leading '{'.
                                ret = "{" + ret + "},";
                            }
                            // Hex output; for example, uXml 300 with an empty base yields "12c,".
                            ret += uXml.ToString("x") + ",";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // An empty string counts as success and leaves uXml as it was.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // Base text in braces is parsed from the character after '{', and p
                            // resumes after the first "}," still in s. If the base parse fails or
                            // none is found, p is unchanged.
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
                            // This single field decides the result of the whole parse.
                            if (!ParseUInt(ref p, ref uXml))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    /// <summary>
                    /// M → A GC_REQUEST_OPEN_GUILDBOSS
                    /// 转发请求开启公会Boss
                    /// </summary>
                    public class M2A_RequestOpenGuildBoss : ProtocolBase
                    {
                        /// <summary>
                        /// login_id comes before uXml in every form of this message.
                        /// </summary>
                        public long login_id;
                        /// <summary>
                        /// 开启宗门的ID
                        /// </summary>
                        public uint uXml;
                        /// <summary>
                        /// Stamps ProtocolID.M2A_RequestOpenGuildBoss rather than the C2M value,
                        /// although both classes carry uXml.
                        /// </summary>
                        public M2A_RequestOpenGuildBoss()
                        {
                            ID = ProtocolID.M2A_RequestOpenGuildBoss;
                        }
                        public static M2A_RequestOpenGuildBoss Load(byte[] UnpackData)
                        {
                            M2A_RequestOpenGuildBoss ret = new M2A_RequestOpenGuildBoss();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static M2A_RequestOpenGuildBoss Load(string p)
                        {
                            M2A_RequestOpenGuildBoss ret = new M2A_RequestOpenGuildBoss();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // Fresh packer each call, with an optional 32-bit ID prefix that the
                            // unpack side must expect through the same flag.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            // Base members, then the 64-bit login_id, then the 32-bit uXml.
                            // UnpackMembers reads in that order, and swapping the two would
                            // misread both.
                            base.PackMembers(ref packer);
                            packer.Pack_int64(login_id);
                            packer.Pack_uint32(uXml);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Keeps the end position of this message's bytes for the caller.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            login_id = Unpacker.Get_int64();
                            uXml = Unpacker.Get_uint32();
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Non-empty base text is bracketed for DefaultParse's '{' test.
                                ret = "{" + ret + "},";
                            }
                            // For example, login_id 4096 and uXml 300 give "1000,12c,".
                            ret += login_id.ToString("x") + ",";
                            ret += uXml.ToString("x") + ",";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // Empty input returns true without touching any field.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // Skips a bracketed base part as the other messages do: p moves past
                            // the first "}," found in s after the base parse.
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
                            // A failure on login_id returns before uXml is tried, so uXml keeps
                            // its prior value.
                            if (!ParseLong(ref p, ref login_id))
                            {
                                return false;
                            }
                            if (!ParseUInt(ref p, ref uXml))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    /// <summary>
                    /// M → C GC_REQUEST_OPEN_GUILDBOSS
                    /// 通知开启公会Boss
                    /// </summary>
                    public class M2C_RequestOpenGuildBoss : ProtocolBase
                    {
                        /// <summary>
                        /// 玩家所在公会的数据
                        /// </summary>
                        public DB_GUILD_DATA guild = new DB_GUILD_DATA();
                        /// <summary>
                        /// DB_GUILDBOSS_DATA
                        /// 玩家所在公会的所有宗门
                        /// </summary>
                        public DB_GUILDBOSS_DATA[] guildBossList = new DB_GUILDBOSS_DATA[0];
                        /// <summary>
                        /// Stamps the notice's ID. guild starts as an empty record and
                        /// guildBossList as a zero-length array, so a fresh message has no null
                        /// field to pack or print.
                        /// </summary>
                        public M2C_RequestOpenGuildBoss()
                        {
                            ID = ProtocolID.M2C_RequestOpenGuildBoss;
                        }
                        public static M2C_RequestOpenGuildBoss Load(byte[] UnpackData)
                        {
                            M2C_RequestOpenGuildBoss ret = new M2C_RequestOpenGuildBoss();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static M2C_RequestOpenGuildBoss Load(string p)
                        {
                            M2C_RequestOpenGuildBoss ret = new M2C_RequestOpenGuildBoss();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // Rebuilds Data from a new packer, with the 32-bit ID first only when
                            // packID is true.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            base.PackMembers(ref packer);
                            // The guild record goes first and is packed with false, matched by
                            // GetProtocolBase(false) on the read side. The boss array follows
                            // through PackArray and is read back by GetArray_ProtocolBase.
                            packer.PackProtocolBase(guild, false);
                            packer.PackArray(guildBossList);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Stores the position after the array, which is the end of this
                            // message.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
                            // Replaces both fields with the unpacked values, discarding the
                            // initial empty instances.
                            guildBossList = Unpacker.GetArray_ProtocolBase<DB_GUILDBOSS_DATA>();
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Braces mark non-empty base text for DefaultParse.
                                ret = "{" + ret + "},";
                            }
                            // The guild record is printed inside braces, then ArrayToString
                            // renders the whole boss list as one comma-terminated item.
                            ret += "{" + guild.ToString() + "},";
                            ret += ArrayToString(guildBossList) + ",";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            if (p == string.Empty)
                            {
                                // Empty input leaves guild and guildBossList as they were and
                                // returns true.
                                return true;
                            }
                            if (p[0] == '{')
                            {
                                // Parses bracketed base text from after the '{', then resumes p
                                // after the first "}," still in s.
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
                            // guild is an out parameter, so it is reassigned whatever
                            // ParseProtocol reports; a failure returns before the list is touched.
                            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild))
                            {
                                return false;
                            }
                            // The boss list is likewise replaced through out, and ParseArray's
                            // result ends the parse.
                            if (!ParseArray<DB_GUILDBOSS_DATA>(ref p, out guildBossList)) { return false; }
                            return true;
                        }
                    }
                    /// <summary>
                    /// A → M GC_REQUEST_OPEN_GUILDBOSS
                    /// 通知开启公会Boss结果
                    /// </summary>
                    public class A2M_RequestOpenGuildBoss : ProtocolBase
                    {
                        /// <summary>
                        /// login_id leads the body, ahead of cResult and guild.
                        /// </summary>
                        public long login_id;
                        /// <summary>
                        /// Codes for cResult, 0x00 through 0x04; the class carries the byte without
                        /// checking it against them.
                        /// </summary>
                        public const byte OPENGUILDBOSSSUCCESS = 0x00;
                        public const byte OPENGUILDBOSSFAILED = 0x01;
                        public const byte OPENGUILDBOSSFAILED_NOTENOUGHGUILDPOINT = 0x02;
                        public const byte OPENGUILDBOSSFALIED_ALREADY_OPENED = 0x03;
                        public const byte OPENGUILDBOSSFAILED_NO_COMPETENCE = 0x04;
                        public byte cResult;
                        /// <summary>
                        /// 玩家所在公会的数据
                        /// </summary>
                        public DB_GUILD_DATA guild = new DB_GUILD_DATA();
                        /// <summary>
                        /// Stamps the result message's ID; guild starts as an empty record.
                        /// </summary>
                        public A2M_RequestOpenGuildBoss()
                        {
                            ID = ProtocolID.A2M_RequestOpenGuildBoss;
                        }
                        public static A2M_RequestOpenGuildBoss Load(byte[] UnpackData)
                        {
                            A2M_RequestOpenGuildBoss ret = new A2M_RequestOpenGuildBoss();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static A2M_RequestOpenGuildBoss Load(string p)
                        {
                            A2M_RequestOpenGuildBoss ret = new A2M_RequestOpenGuildBoss();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // A new packer each time; the 32-bit ID precedes the body only when
                            // packID is true.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            base.PackMembers(ref packer);
                            // The order is login_id, the one-byte cResult, then the nested guild
                            // packed with false. UnpackMembers must read the same sequence with
                            // the same flag.
                            packer.Pack_int64(login_id);
                            packer.Pack_byte(cResult);
                            packer.PackProtocolBase(guild, false);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Saves the unpacker's final position for the caller.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            login_id = Unpacker.Get_int64();
                            cResult = Unpacker.Get_byte();
                            // Replaces the constructed guild record with the unpacked one.
                            guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Base text is bracketed only when non-empty.
                                ret = "{" + ret + "},";
                            }
                            // For example, login_id 10 and cResult 3 with an empty base give
                            // "a,3," before the braced guild text.
                            ret += login_id.ToString("x") + ",";
                            ret += cResult.ToString("x") + ",";
                            ret += "{" + guild.ToString() + "},";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // Empty input succeeds with no field changed.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // Handles a bracketed base part as the other messages do, resuming p
                            // after the first "}," in s.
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
                            // Reads in pack order and stops at the first failure; guild is
                            // reassigned through out only if both scalars parse.
                            if (!ParseLong(ref p, ref login_id))
                            {
                                return false;
                            }
                            if (!ParseByte(ref p, ref cResult))
                            {
                                return false;
                            }
                            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    /*****************************************************************************/
                }
            }
        }
    }
}
