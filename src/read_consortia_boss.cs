/*
 * Defines the pair of messages for listing a guild's bosses. C2M_RequestGuildBossList sends a
 * single 64-bit lGUID, and M2C_RequestGuildBossList returns an array of DB_GUILDBOSS_DATA with no
 * other fields. Each class writes its base members and then its own fields in the same order for
 * binary packing, unpacking, text output and text parsing. The returned list uses the same
 * encoding as the boss array in M2C_RequestOpenGuildBoss, without the guild record in front of it.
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
                    /// C → M GG_GUILDBOSS_LIST
                    /// 请求查看公会Boss列表
                    /// </summary>
                    public class C2M_RequestGuildBossList : ProtocolBase
                    {
                        /// <summary>
                        /// 玩家所在公会的GUID
                        /// </summary>
                        public long lGUID;
                        /// <summary>
                        /// Stamps the list request's ID; lGUID starts at 0.
                        /// </summary>
                        public C2M_RequestGuildBossList()
                        {
                            ID = ProtocolID.C2M_RequestGuildBossList;
                        }
                        public static C2M_RequestGuildBossList Load(byte[] UnpackData)
                        {
                            // Each load builds a new instance, so nothing is shared between
                            // messages.
                            C2M_RequestGuildBossList ret = new C2M_RequestGuildBossList();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static C2M_RequestGuildBossList Load(string p)
                        {
                            C2M_RequestGuildBossList ret = new C2M_RequestGuildBossList();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // Data is rebuilt from a fresh packer. With packID true the 32-bit ID
                            // precedes lGUID, and the reader must pass unpackID true to match.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            base.PackMembers(ref packer);
                            // After the base members the body is this one 64-bit value, which
                            // UnpackMembers reads back with Get_int64.
                            packer.Pack_int64(lGUID);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Keeps the position just after lGUID so the caller knows where the
                            // message ended.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            lGUID = Unpacker.Get_int64();
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Base text is wrapped in braces only when non-empty, which
                                // DefaultParse detects by a leading '{'.
                                ret = "{" + ret + "},";
                            }
                            // Hex text; for example, lGUID 4096 with an empty base gives "1000,".
                            ret += lGUID.ToString("x") + ",";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // An empty string returns true and leaves lGUID unchanged.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // Bracketed base text is parsed from after the '{', then p resumes
                            // after the first "}," still in s; otherwise p stays as given.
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
                            // This single field decides the result of the parse.
                            if (!ParseLong(ref p, ref lGUID))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    /// <summary>
                    /// M → C GG_GUILDBOSS_LIST
                    /// 通知查看公会Boss列表
                    /// </summary>
                    public class M2C_RequestGuildBossList : ProtocolBase
                    {
                        /// <summary>
                        /// DB_GUILDBOSS_DATA
                        /// 玩家所在公会的所有宗门
                        /// </summary>
                        public DB_GUILDBOSS_DATA[] guildBossList = new DB_GUILDBOSS_DATA[0];
                        /// <summary>
                        /// Stamps the list notice's ID; guildBossList starts as a zero-length array
                        /// rather than null.
                        /// </summary>
                        public M2C_RequestGuildBossList()
                        {
                            ID = ProtocolID.M2C_RequestGuildBossList;
                        }
                        public static M2C_RequestGuildBossList Load(byte[] UnpackData)
                        {
                            M2C_RequestGuildBossList ret = new M2C_RequestGuildBossList();
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        public static M2C_RequestGuildBossList Load(string p)
                        {
                            M2C_RequestGuildBossList ret = new M2C_RequestGuildBossList();
                            ret.Parse(p);
                            return ret;
                        }

                        public override void DefaultPack(bool packID)
                        {
                            // Fresh packer per call, with an optional 32-bit ID prefix that
                            // DefaultUnpack must expect through the same flag.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            base.PackMembers(ref packer);
                            // After the base members the whole body is the array, written by
                            // PackArray and read back by GetArray_ProtocolBase<DB_GUILDBOSS_DATA>.
                            packer.PackArray(guildBossList);
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Stores the position after the array, which is the end of the
                            // message.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            // Replaces the initial empty array with the unpacked one.
                            guildBossList = Unpacker.GetArray_ProtocolBase<DB_GUILDBOSS_DATA>();
                        }
                        public override string DefaultToString()
                        {
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                // Non-empty base text is bracketed for DefaultParse.
                                ret = "{" + ret + "},";
                            }
                            // ArrayToString renders the list as one item, followed by a single
                            // comma.
                            ret += ArrayToString(guildBossList) + ",";
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            if (p == string.Empty)
                            {
                                // Empty input keeps the current list and returns true.
                                return true;
                            }
                            if (p[0] == '{')
                            {
                                // Bracketed base text is parsed first, and p resumes after the
                                // first "}," still in s.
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
                            // guildBossList is an out parameter, so it is reassigned whatever
                            // ParseArray reports, and that result is the result of the whole
                            // parse.
                            if (!ParseArray<DB_GUILDBOSS_DATA>(ref p, out guildBossList)) { return false; }
                            return true;
                        }
                    }
                    /*****************************************************************************/
                }
            }
        }
    }
}
