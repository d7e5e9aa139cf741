/*
 * Serializes guild administration results, one class per result, plus the guild record
 * DB_GUILD_DATA. Each M2C class holds the result fields. Each A2M subclass inherits those fields
 * and adds a long login_id at the end. Every class has two encodings. In binary, DefaultPack
 * writes an optional u32 ID and then runs the virtual PackMembers chain, base fields first and own
 * fields after; UnpackMembers reads them back in that same order. In comma-separated text,
 * DefaultToString wraps the base part in braces and DefaultParse strips it before reading its own
 * fields, so each writer and its reader must keep the same field order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    // 20171221 >>>
    #region 20171221
    /// <summary>
    /// 工会解散结果
    /// </summary>
    public class M2C_GuildDelete : ProtocolBase
    {
        /// <summary>
        /// These nested records are created up front so DefaultToString can call ToString on them
        /// before anything is unpacked or parsed. UnpackMembers and DefaultParse assign new
        /// references to these fields, so any reference to the old instances held elsewhere is not
        /// updated.
        /// </summary>
        public M2C_DB_GUILD_DATA Guild = new M2C_DB_GUILD_DATA();
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();
        public bool bIsSuccess;
        public string pMsg = string.Empty;

        /// <summary>
        /// This sets the ID that DefaultPack writes when packID is true. A subclass constructor
        /// runs after this one and overwrites the ID with its own value.
        /// </summary>
        public M2C_GuildDelete()
        { this.ID = ProtocolID.M2C_GuildDelete; }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static M2C_GuildDelete Load(byte[] UnpackData)
        {
            // The inherited Unpack does the reading. Load only pairs construction with it, so
            // callers get a typed instance back.
            M2C_GuildDelete protocol = new M2C_GuildDelete();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        /// <summary>
        /// This is the text counterpart of the byte Load. Nothing here checks whether Parse
        /// succeeded.
        /// </summary>
        public static M2C_GuildDelete Load(string p)
        {
            M2C_GuildDelete protocol = new M2C_GuildDelete();
            protocol.Parse(p);
            return protocol;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            // The u32 ID is written first only when packID is true. A buffer packed with false
            // must be unpacked with unpackID false, or the first payload bytes are read as the ID.
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            // PackMembers is virtual. On an A2M_GuildDelete instance this call reaches the
            // subclass override, which still writes these fields before login_id.
            PackMembers(ref packer);
            // Data only holds the finished buffer; nothing is sent from here.
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // Base members are written first, and UnpackMembers reads them first too. The order
            // that follows (Guild, Member, bIsSuccess, pMsg) is the wire layout.
            base.PackMembers(ref packer);

            // The false flag given for each nested record matches the false passed to
            // GetProtocolBase in UnpackMembers. Changing one side alone shifts every later field.
            packer.PackProtocolBase(Guild, false);
            packer.PackProtocolBase(Member, false);
            packer.Pack_boolean(bIsSuccess);
            packer.Pack_string(pMsg);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                // The ID is read only when the caller says the buffer carries one. The cast turns
                // any u32 into a ProtocolID value without checking that it is a defined member.
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // This keeps the unpacker's Index after the last field, which shows where reading of
            // UnpackData stopped.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // Fields must be read in exactly the order PackMembers wrote them. Swapping Guild and
            // Member here would hand each record the other's bytes.
            Guild = Unpacker.GetProtocolBase<M2C_DB_GUILD_DATA>(false);
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
            bIsSuccess = Unpacker.Get_boolean();
            pMsg = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            // The text layout is "{base},{Guild},{Member},flag,pMsg,". If the base text is empty,
            // no brace group is added in front. For example, a successful result with message ok
            // and an empty base ends in "1,ok,".
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            p += "{" + this.Guild.ToString() + "},";
            p += "{" + this.Member.ToString() + "},";
            // Booleans are written as 1 or 0, each followed by a comma.
            p += this.bIsSuccess ? "1," : "0,";
            // pMsg is appended as it is, followed by the field separator.
            p += this.pMsg + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input counts as success and leaves every field unchanged.
            if (p == string.Empty) return true;
            // A leading brace marks a base section. For p = "{B},{G},{M},1,ok,", np becomes
            // "B},{G},{M},1,ok,". base.DefaultParse works on np, and then p becomes the text after
            // the first "}," still left in np. That is "{G},{M},1,ok," when the base stops before
            // that marker.
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    // If base.DefaultParse returns false or no "}," remains, p is not changed. It
                    // still starts with the brace, so the field parsers below begin at the base
                    // section.
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // The first false return stops parsing, so the fields after it keep their previous
            // values. Guild and Member are out arguments, so each call reassigns its field even
            // when it returns false.
            if (!ProtocolBase.ParseProtocol<M2C_DB_GUILD_DATA>(ref p, out this.Guild)) return false;
            if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out this.Member)) return false;
            if (!ProtocolBase.ParseBool(ref p, ref this.bIsSuccess)) return false;
            if (!ProtocolBase.ParseString(ref p, ref this.pMsg)) return false;
            return true;
        }

    }

    /// <summary>
    /// A2M_GuildDelete
    /// </summary>
    public class A2M_GuildDelete : M2C_GuildDelete
    {
        /// <summary>
        /// This field is appended after all inherited fields, in both the binary and the text
        /// encoding.
        /// </summary>
        public long login_id;

        /// <summary>
        /// This runs after the M2C_GuildDelete constructor. It replaces the inherited ID, so
        /// DefaultPack writes A2M_GuildDelete.
        /// </summary>
        public A2M_GuildDelete()
        { this.ID = ProtocolID.A2M_GuildDelete; }

        public static A2M_GuildDelete Load(byte[] UnpackData)
        {
            // A subclass instance is needed so the virtual UnpackMembers also reads login_id.
            A2M_GuildDelete protocol = new A2M_GuildDelete();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_GuildDelete Load(string p)
        {
            A2M_GuildDelete protocol = new A2M_GuildDelete();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            // The resulting binary layout is [ID u32 if packID][base
            // members][Guild][Member][bIsSuccess][pMsg][login_id int64].
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // login_id comes last. A reader built as M2C_GuildDelete stops before these bytes, and
            // its UnpackedIndex points at them.
            packer.Pack_int64(login_id);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // This reads login_id only after the inherited fields, matching the position
            // PackMembers gave it.
            login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            // Here base is M2C_GuildDelete.DefaultToString, which always returns text, so this
            // always wraps it in braces. For example, login_id 255 gives "{...},ff,".
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // The value is written as lowercase hex. A negative id such as -1 appears as
            // ffffffffffffffff, its two's-complement form.
            p += login_id.ToString("x") + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            // The inherited text is always braced, so this branch is the normal path. The
            // inherited DefaultParse reads the inner fields, and p resumes after the first "},"
            // left in np.
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // The hex digits written by DefaultToString are what ParseLong receives here.
            if (!ProtocolBase.ParseLong(ref p, ref this.login_id)) return false;
            return true;
        }
    }

    /// <summary>
    /// 入会申请审核结果
    /// </summary>
    public class M2C_GuildApplyCheck : ProtocolBase
    {
        /// <summary>
        /// Here the flags and message come before the nested member record, the reverse of
        /// M2C_GuildDelete.
        /// </summary>
        public bool bIsAgree;
        public bool bIsSuccess;
        public string pMsg = string.Empty;
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();

        /// <summary>
        /// This ID is replaced by A2M_GuildApplyCheck's constructor when a subclass is built.
        /// </summary>
        public M2C_GuildApplyCheck()
        { this.ID = ProtocolID.M2C_GuildApplyCheck; }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static M2C_GuildApplyCheck Load(byte[] UnpackData)
        {
            M2C_GuildApplyCheck protocol = new M2C_GuildApplyCheck();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_GuildApplyCheck Load(string p)
        {
            M2C_GuildApplyCheck protocol = new M2C_GuildApplyCheck();
            protocol.Parse(p);
            return protocol;
        }
        /// <summary>
        /// 序列化
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The wire order is bIsAgree, bIsSuccess, pMsg, then Member without its ID, because of
            // the false flag. UnpackMembers must stay in this order.
            packer.Pack_boolean(bIsAgree);
            packer.Pack_boolean(bIsSuccess);
            packer.Pack_string(pMsg);
            packer.PackProtocolBase(Member, false);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // Both booleans are read back in the order they were packed. Swapping them would
            // silently exchange the agree and success results.
            bIsAgree = Unpacker.Get_boolean();
            bIsSuccess = Unpacker.Get_boolean();
            pMsg = Unpacker.Get_string();
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // For example, an agreed and successful check with message done and an empty base text
            // gives "1,1,done,{member},".
            p += bIsAgree ? "1," : "0,";
            p += bIsSuccess ? "1," : "0,";
            p += pMsg + ",";
            p += "{" + Member.ToString() + "},";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    // The base section ends at the first "}," left after base.DefaultParse. The
                    // parsers below then start at the bIsAgree digit.
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // These parse in the same order DefaultToString wrote. A failure returns false at
            // once, and Member is then left as it was, because it is only reached last.
            if (!ProtocolBase.ParseBool(ref p, ref this.bIsAgree)) return false;
            if (!ProtocolBase.ParseBool(ref p, ref this.bIsSuccess)) return false;
            if (!ProtocolBase.ParseString(ref p, ref this.pMsg)) return false;
            if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out this.Member)) return false;
            return true;
        }
    }

    /// <summary>
    /// A2M_GuildApplyCheck
    /// </summary>
    public class A2M_GuildApplyCheck : M2C_GuildApplyCheck
    {
        /// <summary>
        /// This field is appended after Member in both encodings.
        /// </summary>
        public long login_id;

        /// <summary>
        /// This overwrites the M2C_GuildApplyCheck ID that the base constructor set just before.
        /// </summary>
        public A2M_GuildApplyCheck()
        { this.ID = ProtocolID.A2M_GuildApplyCheck; }

        public static A2M_GuildApplyCheck Load(byte[] UnpackData)
        {
            A2M_GuildApplyCheck protocol = new A2M_GuildApplyCheck();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_GuildApplyCheck Load(string p)
        {
            A2M_GuildApplyCheck protocol = new A2M_GuildApplyCheck();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The inherited fields go out first, ending with Member, and then the 64-bit login_id.
            base.PackMembers(ref packer);

            packer.Pack_int64(login_id);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // login_id is read last, after the inherited Member record.
            login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // For example, login_id 4096 becomes "1000,", placed after the braced inherited text.
            p += login_id.ToString("x") + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // login_id is the only field this level adds, so this is its last check.
            if (!ProtocolBase.ParseLong(ref p, ref this.login_id)) return false;
            return true;
        }
    }

    /// <summary>
    /// 任命职位
    /// </summary>
    public class M2C_MemberTypeSet : ProtocolBase
    {
        /// <summary>
        /// This is the only payload field of this message, so the text and binary forms hold just
        /// the base part and this record.
        /// </summary>
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();

        /// <summary>
        /// A2M_MemberTypeSet replaces this ID in its constructor.
        /// </summary>
        public M2C_MemberTypeSet()
        { this.ID = ProtocolID.M2C_MemberTypeSet; }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static M2C_MemberTypeSet Load(byte[] UnpackData)
        {
            M2C_MemberTypeSet protocol = new M2C_MemberTypeSet();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_MemberTypeSet Load(string p)
        {
            M2C_MemberTypeSet protocol = new M2C_MemberTypeSet();
            protocol.Parse(p);
            return protocol;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // Member is written without its own ID, matching the false flag on GetProtocolBase in
            // UnpackMembers.
            packer.PackProtocolBase(Member, false);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // This assigns the record that GetProtocolBase returns, replacing the instance created
            // by the field initializer.
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // With an empty base text the whole output is "{member},". A non-empty base adds
            // "{base}," in front.
            p += "{" + Member.ToString() + "},";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text returns true and keeps the default Member created at construction.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // Member is an out argument, so it is reassigned by this call even when parsing fails.
            if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out this.Member)) return false;
            return true;
        }

    }

    /// <summary>
    /// A2M_MemberTypeSet
    /// </summary>
    public class A2M_MemberTypeSet : M2C_MemberTypeSet
    {
        /// <summary>
        /// This field is added after the inherited Member record in both encodings.
        /// </summary>
        public long login_id;

        /// <summary>
        /// This ID replaces the one set by the M2C_MemberTypeSet constructor.
        /// </summary>
        public A2M_MemberTypeSet()
        { this.ID = ProtocolID.A2M_MemberTypeSet; }

        public static A2M_MemberTypeSet Load(byte[] UnpackData)
        {
            A2M_MemberTypeSet protocol = new A2M_MemberTypeSet();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_MemberTypeSet Load(string p)
        {
            A2M_MemberTypeSet protocol = new A2M_MemberTypeSet();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The binary layout becomes [ID u32 if packID][base members][Member][login_id int64].
            base.PackMembers(ref packer);

            packer.Pack_int64(login_id);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // This must stay after the base call, because login_id's bytes follow the inherited
            // Member.
            login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // For example, login_id 16 gives "{{member},},10,", because the inherited text
            // "{member}," is itself wrapped in braces.
            p += login_id.ToString("x") + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // This parses the hex login_id that remains after the braced inherited section.
            if (!ProtocolBase.ParseLong(ref p, ref this.login_id)) return false;
            return true;
        }
    }

    /// <summary>
    /// 编辑头衔
    /// </summary>
    public class M2C_MemberEditTitle : ProtocolBase
    {
        /// <summary>
        /// This message has the same layout as M2C_MemberTypeSet. Only the ID it carries tells the
        /// two apart on the wire.
        /// </summary>
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();

        /// <summary>
        /// A2M_MemberEditTitle overwrites this ID in its constructor.
        /// </summary>
        public M2C_MemberEditTitle()
        { this.ID = ProtocolID.M2C_MemberEditTitle; }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static M2C_MemberEditTitle Load(byte[] UnpackData)
        {
            M2C_MemberEditTitle protocol = new M2C_MemberEditTitle();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_MemberEditTitle Load(string p)
        {
            M2C_MemberEditTitle protocol = new M2C_MemberEditTitle();
            protocol.Parse(p);
            return protocol;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The record is written without its own ID. UnpackMembers passes the same false flag
            // to read it back.
            packer.PackProtocolBase(Member, false);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // This reads the single member record at the position PackMembers put it.
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // The inherited base text, if any, comes before the braced member record.
            p += "{" + Member.ToString() + "},";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // Because Member is an out argument, the field is replaced even when this call returns
            // false.
            if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out this.Member)) return false;
            return true;
        }

    }

    /// <summary>
    /// A2M_MemberEditTitle
    /// </summary>
    public class A2M_MemberEditTitle : M2C_MemberEditTitle
    {
        /// <summary>
        /// This field is appended after the inherited member record.
        /// </summary>
        public long login_id;

        /// <summary>
        /// This replaces the M2C_MemberEditTitle ID set by the base constructor, which runs first.
        /// </summary>
        public A2M_MemberEditTitle()
        { this.ID = ProtocolID.A2M_MemberEditTitle; }

        public static A2M_MemberEditTitle Load(byte[] UnpackData)
        {
            A2M_MemberEditTitle protocol = new A2M_MemberEditTitle();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_MemberEditTitle Load(string p)
        {
            A2M_MemberEditTitle protocol = new A2M_MemberEditTitle();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // Inherited fields go first, then the 64-bit login_id, the same order UnpackMembers
            // reads.
            base.PackMembers(ref packer);

            packer.Pack_int64(login_id);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // login_id is written in lowercase hex after the braced inherited section.
            p += login_id.ToString("x") + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // This reads back the hex text produced in DefaultToString.
            if (!ProtocolBase.ParseLong(ref p, ref this.login_id)) return false;
            return true;
        }
    }

    /// <summary>
    /// 禅让会长
    /// </summary>
    public class M2C_MasterChange : ProtocolBase
    {
        /// <summary>
        /// There are three nested records, and two share the type DB_GUILDMEMBER_DATA. Only their
        /// position tells Member from NewMaster.
        /// </summary>
        public M2C_DB_GUILD_DATA Guild = new M2C_DB_GUILD_DATA();
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();
        public DB_GUILDMEMBER_DATA NewMaster = new DB_GUILDMEMBER_DATA();

        /// <summary>
        /// A2M_MasterChange overwrites this ID when a subclass is constructed.
        /// </summary>
        public M2C_MasterChange()
        { this.ID = ProtocolID.M2C_MasterChange; }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static M2C_MasterChange Load(byte[] UnpackData)
        {
            M2C_MasterChange protocol = new M2C_MasterChange();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_MasterChange Load(string p)
        {
            M2C_MasterChange protocol = new M2C_MasterChange();
            protocol.Parse(p);
            return protocol;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The order is Guild, Member, NewMaster, each without its own ID. Reordering Member
            // and NewMaster still unpacks without error but swaps their meaning.
            packer.PackProtocolBase(Guild, false);
            packer.PackProtocolBase(Member, false);
            packer.PackProtocolBase(NewMaster, false);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // This must match PackMembers exactly, because both member records have the same type
            // and a swap would not be detected.
            Guild = Unpacker.GetProtocolBase<M2C_DB_GUILD_DATA>(false);
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
            NewMaster = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // The text becomes "{base},{guild},{member},{newmaster},", or leaves out the first
            // group when the base text is empty.
            p += "{" + this.Guild.ToString() + "},";
            p += "{" + this.Member.ToString() + "},";
            p += "{" + this.NewMaster.ToString() + "},";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // The records parse in order, and the first failure returns false. Each record is an
            // out argument, so the one that failed is still reassigned and the records after it
            // keep their previous values.
            if (!ProtocolBase.ParseProtocol<M2C_DB_GUILD_DATA>(ref p, out this.Guild)) return false;
            if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out this.Member)) return false;
            if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out this.NewMaster)) return false;
            return true;
        }

    }

    /// <summary>
    /// A2M_MasterChange
    /// </summary>
    public class A2M_MasterChange : M2C_MasterChange
    {
        /// <summary>
        /// This field is added after NewMaster in both encodings.
        /// </summary>
        public long login_id;

        /// <summary>
        /// This runs after the M2C_MasterChange constructor, so this ID is the one that ends up
        /// packed.
        /// </summary>
        public A2M_MasterChange()
        { this.ID = ProtocolID.A2M_MasterChange; }

        public static A2M_MasterChange Load(byte[] UnpackData)
        {
            A2M_MasterChange protocol = new A2M_MasterChange();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static A2M_MasterChange Load(string p)
        {
            A2M_MasterChange protocol = new A2M_MasterChange();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // login_id follows the three inherited records.
            packer.Pack_int64(login_id);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // This is read only after all three inherited records have been consumed.
            login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // The braced inherited section holds three brace groups of its own before login_id's
            // hex text.
            p += login_id.ToString("x") + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }
            // This parses login_id from the text left after the inherited section.
            if (!ProtocolBase.ParseLong(ref p, ref this.login_id)) return false;
            return true;
        }
    }

    /// <summary>
    /// 工会数据（DB_GUILD_DATA; 20171215）
    /// </summary>
    public class DB_GUILD_DATA : ProtocolBase
    {

        /// <summary>
        /// All 13 fields below take part in both encodings, in declaration order. Adding a field
        /// means adding it at the same position in all four methods.
        /// </summary>
        public long lUniqueID;
        public string pName = string.Empty;
        public uint uPic;
        public string pIntroduction = string.Empty;
        public long lCreateTime;
        public long lPresidentID;
        public string pLeaderNmae = string.Empty;
        public long lExp;
        public uint uContribution;
        public uint uMemberNumber;
        public long lContributionDateTime;
        public long lGuildActivity;
        public long lGuildActivityTime;

        /// <summary>
        /// This sets the ID that DefaultPack writes when packID is true. Nested use through
        /// PackProtocolBase with false is not affected by it.
        /// </summary>
        public DB_GUILD_DATA()
            : base()
        { this.ID = ProtocolID.DB_GUILD_DATA; }

        public override void DefaultPack(bool packID)
        {
            // This is the same pattern as the message classes: an optional u32 ID, then the
            // virtual PackMembers chain, and the result is stored in Data.
            BinaryPacker packer = new BinaryPacker();
            if (packID)
            {
                packer.PackU32((uint)this.ID);
            }
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static DB_GUILD_DATA Load(byte[] UnpackData)
        {
            DB_GUILD_DATA protocol = new DB_GUILD_DATA();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static DB_GUILD_DATA Load(string p)
        {
            DB_GUILD_DATA protocol = new DB_GUILD_DATA();
            protocol.Parse(p);
            return protocol;
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The wire order alternates types, so every reader must match it type by type. Reading
            // a string where an int64 was written breaks every later field.
            packer.Pack_int64(lUniqueID);
            packer.Pack_string(pName);
            packer.Pack_uint32(uPic);
            packer.Pack_string(pIntroduction);
            packer.Pack_int64(lCreateTime);
            packer.Pack_int64(lPresidentID);
            packer.Pack_string(pLeaderNmae);
            packer.Pack_int64(lExp);
            packer.Pack_uint32(uContribution);
            packer.Pack_uint32(uMemberNumber);
            packer.Pack_int64(lContributionDateTime);
            packer.Pack_int64(lGuildActivity);
            packer.Pack_int64(lGuildActivityTime);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex records where this record's bytes ended within UnpackData.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // Each getter must match the width its packer used: Get_uint32 for uPic, uContribution
            // and uMemberNumber, and Get_int64 for the long fields.
            lUniqueID = Unpacker.Get_int64();
            pName = Unpacker.Get_string();
            uPic = Unpacker.Get_uint32();
            pIntroduction = Unpacker.Get_string();
            lCreateTime = Unpacker.Get_int64();
            lPresidentID = Unpacker.Get_int64();
            pLeaderNmae = Unpacker.Get_string();
            lExp = Unpacker.Get_int64();
            uContribution = Unpacker.Get_uint32();
            uMemberNumber = Unpacker.Get_uint32();
            lContributionDateTime = Unpacker.Get_int64();
            lGuildActivity = Unpacker.Get_int64();
            lGuildActivityTime = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";
            // Numbers are written as hex and strings as they are. For example, lUniqueID 26 and
            // pName Alpha give "1a,Alpha,", and uMemberNumber 20 gives "14,".
            p += lUniqueID.ToString("x") + ",";
            p += pName + ",";
            p += uPic.ToString("x") + ",";
            p += pIntroduction + ",";
            p += lCreateTime.ToString("x") + ",";
            p += lPresidentID.ToString("x") + ",";
            p += pLeaderNmae + ",";
            p += lExp.ToString("x") + ",";
            p += uContribution.ToString("x") + ",";
            p += uMemberNumber.ToString("x") + ",";
            p += lContributionDateTime.ToString("x") + ",";
            p += lGuildActivity.ToString("x") + ",";
            p += lGuildActivityTime.ToString("x") + ",";
            return p;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text returns true and leaves every field at its current value.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string np = p.Substring(1);
                if (base.DefaultParse(ref np))
                {
                    int nIndex = np.IndexOf("},");
                    if (nIndex >= 0)
                    {
                        p = np.Substring(nIndex + 2);
                    }
                }
            }

            // These parse in the order DefaultToString wrote, using ParseLong or ParseUInt to
            // match each field's type. The first false return leaves every later field unchanged.
            if (!ProtocolBase.ParseLong(ref p, ref this.lUniqueID)) return false;
            if (!ProtocolBase.ParseString(ref p, ref this.pName)) return false;
            if (!ProtocolBase.ParseUInt(ref p, ref this.uPic)) return false;
            if (!ProtocolBase.ParseString(ref p, ref this.pIntroduction)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref this.lCreateTime)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref this.lPresidentID)) return false;
            if (!ProtocolBase.ParseString(ref p, ref this.pLeaderNmae)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref this.lExp)) return false;
            if (!ProtocolBase.ParseUInt(ref p, ref this.uContribution)) return false;
            if (!ProtocolBase.ParseUInt(ref p, ref this.uMemberNumber)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref this.lContributionDateTime)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref this.lGuildActivity)) return false;
            if (!ProtocolBase.ParseLong(ref p, ref this.lGuildActivityTime)) return false;
            return true;
        }

    }
    #endregion
    // <<< 20171221
}
