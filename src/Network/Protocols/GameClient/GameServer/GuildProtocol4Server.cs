/*
 * Defines a set of guild message types, each a ProtocolBase subclass that has one binary form and
 * one text form. Every class runs the same cycle. The constructor stamps a ProtocolID. PackMembers
 * and UnpackMembers write and read the fields in a fixed order, after whatever the base
 * contributes. DefaultPack and DefaultUnpack wrap that with an optional leading 32-bit ID.
 * DefaultToString emits each field as a comma-terminated token, with numbers in lowercase hex, and
 * DefaultParse consumes the tokens in that same order after skipping a braced base section.
 * Adding, removing or reordering a field means editing all four member methods of that class
 * together.
 */
using System;

using TELRELIN.Network.Protocols;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{

//+++C2M_LeaveGuild
    public class C2M_LeaveGuild : ProtocolBase
    {
        /// <summary>
        /// Carries no fields of its own, so only the ID set here and whatever ProtocolBase packs
        /// make up this message.
        /// </summary>
        public C2M_LeaveGuild()
            : base()
        {
            // DefaultPack writes this ID when packID is true. Each subclass assigns its own
            // ProtocolID here, and DefaultUnpack may later overwrite it with the value read from
            // the buffer.
            ID = ProtocolID.C2M_LeaveGuild;
        }

        /// <summary>
        /// Builds a fresh instance and fills it from bytes. It returns the derived type, so callers
        /// read the fields without a cast.
        /// </summary>
        public static new C2M_LeaveGuild Load(byte[] UnpackData)
        {
            C2M_LeaveGuild protocol = new C2M_LeaveGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        /// <summary>
        /// Text counterpart of the byte Load. The value Parse returns is not checked here, so the
        /// instance comes back whether or not the text was accepted.
        /// </summary>
        public static new C2M_LeaveGuild Load(String p)
        {
            C2M_LeaveGuild pro = new C2M_LeaveGuild();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        /// <summary>
        /// Creates a new packer on every call, so the buffer from an earlier pack is replaced in
        /// Data rather than extended.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                // When written, the ID comes ahead of every field. The reading side must pass the
                // same flag to DefaultUnpack, or it will take the start of the field data as the
                // ID.
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            // Data is only refreshed here. Changing a field afterwards leaves Data stale until the
            // message is packed again.
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Writes only the base contribution, so the body of this message is exactly what
        /// ProtocolBase packs.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }

        /// <summary>
        /// Reads from a new unpacker that starts at the beginning of UnpackData. When unpackID is
        /// false, the buffer must begin directly with the base fields.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                // The cast does not check that the value is a defined ProtocolID member. The
                // constructor's ID is replaced by whatever the buffer holds.
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        /// <summary>
        /// Mirrors PackMembers. It has to read exactly what that method writes, in the same order,
        /// or every later field shifts.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }

        /// <summary>
        /// Gives "{base}," when the base has text and an empty string otherwise, since no own
        /// fields follow. For example, base text "a" yields "{a},".
        /// </summary>
        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }

            return baseString;
        }

        /// <summary>
        /// An empty string counts as success and leaves every field at its default value.
        /// </summary>
        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                // Indexing p[0] is safe because the empty case has already returned. The substring
                // drops the opening brace, so the base parser starts on its own first token.
                String v = p.Substring(1);
                // The base parses v in place. Only when it succeeds is p moved past the next "},".
                // On failure p still begins with '{'.
                if (base.DefaultParse(ref v))
                {
                    // For p = "{a},ff,", v starts as "a},ff,". The search finds the "}," that
                    // closes the base section, so p becomes "ff,". Base text that itself contains
                    // "}," would stop the search early.
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }


            // Always reports success, because there is nothing of this class's own left to read.
            return true;
        }
        #endregion
    }
//---C2M_LeaveGuild

//+++M2A_LeaveGuild
    public class M2A_LeaveGuild : ProtocolBase
    {
        /// <summary>
        /// The only field beyond the base. It is written as a signed 64-bit value directly after
        /// the base fields.
        /// </summary>
        public Int64 login_id;				// 玩家login_id

        public M2A_LeaveGuild()
            : base()
        {
            ID = ProtocolID.M2A_LeaveGuild;
        }

        public static new M2A_LeaveGuild Load(byte[] UnpackData)
        {
            M2A_LeaveGuild protocol = new M2A_LeaveGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new M2A_LeaveGuild Load(String p)
        {
            M2A_LeaveGuild pro = new M2A_LeaveGuild();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        /// <summary>
        /// Same framing as the other messages: an optional ID, then PackMembers, with the result
        /// kept in Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // This order fixes the layout as base fields first, then login_id. UnpackMembers reads
            // them back in the same order.
            packer.Pack_int64(login_id);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // Must stay directly after the base read to line up with the bytes PackMembers wrote.
            login_id = Unpacker.Get_int64();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            // Printed in lowercase hex without a prefix. For example, 255 becomes "ff," and -1
            // becomes "ffffffffffffffff,". The text only round-trips if ParseLong reads the token
            // as hex.
            baseString += login_id.ToString("x") + ",";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

            // Reads the login_id token left in p after the base section. A failure here makes the
            // whole parse report false.
            if (!ParseLong(ref p, ref login_id)) { return false; }

            return true;
        }
        #endregion
    }
//---M2A_LeaveGuild

//+++A2M_LeaveGuild
    public class A2M_LeaveGuild : ProtocolBase
    {
        /// <summary>
        /// Result codes for cResult. The notes mark 0 as success, 1 as reserved, and 2 and 3 as
        /// specific failure cases.
        /// </summary>
        public const Byte LEAVEGUILD_SUCCESS = 0;			// 成功
        public const Byte LEAVEGUILD_FAILED = 1;			// 保留
        public const Byte LEAVEGUILD_FAILED_GUILD_NOT_EXISTS = 2;		// 公会已经不存在
        public const Byte LEAVEGUILD_FAILED_MEMBER_NOT_EXISTS = 3;	// 已经离开,离开失败

        /// <summary>
        /// Echoes the player's login_id, which is packed ahead of cResult.
        /// </summary>
        public Int64 login_id;				// 玩家login_id
        /// <summary>
        /// Meant to hold one of the LEAVEGUILD_ codes above. Nothing in this class checks the
        /// value, so any byte packs and parses unchanged.
        /// </summary>
        public Byte cResult;

        public A2M_LeaveGuild()
            : base()
        {
            ID = ProtocolID.A2M_LeaveGuild;
        }

        public static new A2M_LeaveGuild Load(byte[] UnpackData)
        {
            A2M_LeaveGuild protocol = new A2M_LeaveGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new A2M_LeaveGuild Load(String p)
        {
            A2M_LeaveGuild pro = new A2M_LeaveGuild();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(login_id);
            // cResult is the last field, so the layout is base fields, then the 64-bit login_id,
            // then one byte.
            packer.Pack_byte(cResult);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            login_id = Unpacker.Get_int64();
            // Read after login_id, matching the order in PackMembers.
            cResult = Unpacker.Get_byte();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            baseString += login_id.ToString("x") + ",";
            // The byte is printed in hex too. With empty base text, login_id 16 and cResult 2, the
            // whole text is "10,2,".
            baseString += cResult.ToString("x") + ",";

            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

            // login_id is read first, then cResult, the same order DefaultToString writes them.
            if (!ParseLong(ref p, ref login_id)) { return false; }
            if (!ParseByte(ref p, ref cResult)) { return false; }
            return true;
        }
        #endregion
    }
//---A2M_LeaveGuild

//+++M2C_LeaveGuild
    public class M2C_LeaveGuild : ProtocolBase
    {
        /// <summary>
        /// The only own field. No login_id travels in this message, only the result byte after the
        /// base fields.
        /// </summary>
        public Byte cResult;

        public M2C_LeaveGuild()
            : base()
        {
            ID = ProtocolID.M2C_LeaveGuild;
        }

        public static new M2C_LeaveGuild Load(byte[] UnpackData)
        {
            M2C_LeaveGuild protocol = new M2C_LeaveGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new M2C_LeaveGuild Load(String p)
        {
            M2C_LeaveGuild pro = new M2C_LeaveGuild();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // With nothing else packed after it, this byte ends the message body.
            packer.Pack_byte(cResult);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            
            // The single read after the base keeps the unpacker in step with PackMembers.
            cResult = Unpacker.Get_byte();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            
            // cResult 3 gives "3,". With base text "b" the output is "{b},3,".
            baseString += cResult.ToString("x") + ",";

            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

           
            // The only token to read after the base section. An unreadable byte token makes the
            // parse report false.
            if (!ParseByte(ref p, ref cResult)) { return false; }
            return true;
        }
        #endregion
    }
//---M2C_LeaveGuild
    
//+++M2A_FindGuild
    public class M2A_FindGuild : ProtocolBase
    {
        /// <summary>
        /// Packed ahead of pName. This field name is used by every method of this class, so
        /// renaming it means changing all of them.
        /// </summary>
        public Int64 longin_id;
        /// <summary>
        /// Starts as String.Empty, so a message built without setting a name still carries a
        /// defined empty string.
        /// </summary>
        public String pName = String.Empty;
        
        public M2A_FindGuild()
            : base()
        {
            ID = ProtocolID.M2A_FindGuild;
        }

        public static new M2A_FindGuild Load(byte[] UnpackData)
        {
            M2A_FindGuild protocol = new M2A_FindGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new M2A_FindGuild Load(String p)
        {
            M2A_FindGuild pro = new M2A_FindGuild();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            packer.Pack_int64(longin_id);
            // The string follows the 64-bit id. How its length is encoded is left to BinaryPacker,
            // and Get_string on the reading side has to match it.
            packer.Pack_string(pName);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            longin_id = Unpacker.Get_int64();
            // Read after longin_id, mirroring the pack order.
            pName = Unpacker.Get_string();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            baseString += longin_id.ToString("x") + ",";
            // pName is appended as is, without escaping. For example, longin_id 1 and name "ab"
            // give "1,ab,".
            baseString += pName + ",";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

            if (!ParseLong(ref p, ref longin_id)) { return false; }
            // The name token is parsed last, after the id.
            if (!ParseString(ref p, ref pName)) { return false; }
           
            
            
            
            return true;
        }
        #endregion
    }
//---M2A_FindGuild

//+++A2M_FindGuild
    public class A2M_FindGuild : ProtocolBase
    {
        public Int64 longin_id;
        /// <summary>
        /// Packed as a boolean. In the text form it is written as the token 1 or 0.
        /// </summary>
        public Boolean bIsFind;
        /// <summary>
        /// Preallocated so that PackMembers and DefaultToString have an object to work on before
        /// anything is unpacked or parsed into this field.
        /// </summary>
        public DB_GUILD_DATA Guild = new DB_GUILD_DATA();

        public A2M_FindGuild()
            : base()
        {
            ID = ProtocolID.A2M_FindGuild;
        }

        public static new A2M_FindGuild Load(byte[] UnpackData)
        {
            A2M_FindGuild protocol = new A2M_FindGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new A2M_FindGuild Load(String p)
        {
            A2M_FindGuild pro = new A2M_FindGuild();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(longin_id);
            packer.Pack_boolean(bIsFind);
            // The nested record is packed with the false flag. GetProtocolBase in UnpackMembers
            // passes the same flag, and the two sides must agree.
            packer.PackProtocolBase(Guild, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            longin_id = Unpacker.Get_int64();
            bIsFind = Unpacker.Get_boolean();
            // Replaces the preallocated Guild with the instance that GetProtocolBase returns.
            Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            baseString += longin_id.ToString("x") + ",";
            // A true bIsFind becomes "1," and a false one becomes "0,".
            baseString += bIsFind ? "1," : "0,";
            // The nested record's text is wrapped in braces. With empty base text, longin_id 10
            // and bIsFind true, the output is "a,1,{" followed by the guild's own text and "},".
            baseString += "{" + Guild.ToString() + "},";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

            if (!ParseLong(ref p, ref longin_id)) { return false; }
            if (!ParseBool(ref p, ref bIsFind)) { return false; }
            // Guild is an out argument here, so this call always reassigns it when it returns
            // normally, replacing the preallocated record.
            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out Guild)) { return false; }
            return true;
        }
        #endregion
    }
//---A2M_FindGuild

//+++M2A_IsGuildMember
    public class M2A_IsGuildMember : ProtocolBase
    {
        /// <summary>
        /// The only own field, packed as a 64-bit value after the base fields.
        /// </summary>
        public Int64 login_id;                               //玩家login_id

        public M2A_IsGuildMember()
            : base()
        {
            ID = ProtocolID.M2A_IsGuildMember;
        }

        public static new M2A_IsGuildMember Load(byte[] UnpackData)
        {
            M2A_IsGuildMember protocol = new M2A_IsGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new M2A_IsGuildMember Load(String p)
        {
            M2A_IsGuildMember pro = new M2A_IsGuildMember();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Layout is base fields, then login_id.
            packer.Pack_int64(login_id);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            // Matches the single field written in PackMembers.
            login_id =Unpacker.Get_int64();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            // For example, login_id 4096 prints as "1000,".
            baseString += login_id.ToString("x") + ",";
            
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }
            // A failure to read the id token makes the parse report false.
            if (!ParseLong(ref p, ref login_id)) { return false; }
            
            return true;
        }
        #endregion
    }
//---M2A_IsGuildMember

//+++A2M_IsGuildMember
    public class A2M_IsGuildMember : ProtocolBase
    {
        public Int64 login_id;                               //玩家login_id
        /// <summary>
        /// Preallocated, like the guild array below, so a freshly built message can be packed or
        /// printed before this field is filled.
        /// </summary>
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();
        /// <summary>
        /// Starts as an empty array rather than null, so a message with no guilds packs and prints
        /// as a zero-length list.
        /// </summary>
        public DB_GUILD_DATA[] guildList = new DB_GUILD_DATA[0];

        public A2M_IsGuildMember()
            : base()
        {
            ID = ProtocolID.A2M_IsGuildMember;
        }

        public static new A2M_IsGuildMember Load(byte[] UnpackData)
        {
            A2M_IsGuildMember protocol = new A2M_IsGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new A2M_IsGuildMember Load(String p)
        {
            A2M_IsGuildMember pro = new A2M_IsGuildMember();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            
            // The member record is packed with the false flag. UnpackMembers passes the same flag
            // to GetProtocolBase.
            packer.PackProtocolBase(Member, false);
            // The array goes last. The layout is base fields, login_id, the member record, then
            // the guild list.
            packer.PackArray(guildList);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
            // The array is read with the generic array reader for DB_GUILD_DATA, matching
            // PackArray on the packing side.
            guildList = Unpacker.GetArray_ProtocolBase<DB_GUILD_DATA>();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            baseString += login_id.ToString("x") + ",";
            // The member record is wrapped in braces, as the nested guild is in the find reply.
            baseString += "{" + Member.ToString() + "},";
            // The array text comes from ArrayToString, followed by a comma, and ParseArray reads
            // it back in the same position.
            baseString += ArrayToString(guildList) + ",";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }
            if (!ParseLong(ref p, ref login_id)) { return false; }
            // Member and guildList are out arguments, so each call replaces the preallocated value
            // when it returns normally.
            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out Member)) { return false; }
            if (!ParseArray<DB_GUILD_DATA>(ref p, out guildList)) { return false; }
            
            return true;
        }
        #endregion
    }
//---A2M_IsGuildMember

//+++C2M_EditGuildCompetence
    public class C2M_EditGuildCompetence : ProtocolBase
    {
        /// <summary>
        /// Packed first, ahead of lTargetID. Nothing in this class checks its value.
        /// </summary>
        public Byte cType;                                  //编辑种类 
        public Int64 lTargetID;                             //目标玩家ID

        public C2M_EditGuildCompetence()
            : base()
        {
            ID = ProtocolID.C2M_EditGuildCompetence;
        }

        public static new C2M_EditGuildCompetence Load(byte[] UnpackData)
        {
            C2M_EditGuildCompetence protocol = new C2M_EditGuildCompetence();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new C2M_EditGuildCompetence Load(String p)
        {
            C2M_EditGuildCompetence pro = new C2M_EditGuildCompetence();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Layout is base fields, one byte for cType, then the 64-bit lTargetID.
            packer.Pack_byte(cType);
            packer.Pack_int64(lTargetID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            cType = Unpacker.Get_byte();
            // Read after cType, mirroring the pack order.
            lTargetID = Unpacker.Get_int64();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }

            // For example, cType 3 and lTargetID 4096 give "3,1000,".
            baseString += cType.ToString("x") + ",";
            baseString += lTargetID.ToString("x") + ",";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

            // Tokens are read in print order: cType first, then lTargetID.
            if (!ParseByte(ref p, ref cType)) { return false; }
            if (!ParseLong(ref p, ref lTargetID)) { return false; }

            return true;
        }
        #endregion
    }
//---C2M_EditGuildCompetence

//+++M2A_EditGuildCompetence
    public class M2A_EditGuildCompetence : ProtocolBase
    {
        //编辑种类 
        // 0  升级
        // 1  降低
        // 2  转让
        // 3  踢出
        // 4  任免副县令
        public Byte cType;
        /// <summary>
        /// Sits between cType and lTargetID on the wire. In C2M_EditGuildCompetence, by contrast,
        /// cType is followed directly by lTargetID.
        /// </summary>
        public Int64 login_id;                              //玩家login_id
        public Int64 lTargetID;                             //目标玩家ID

        public M2A_EditGuildCompetence()
            : base()
        {
            ID = ProtocolID.M2A_EditGuildCompetence;
        }

        public static new M2A_EditGuildCompetence Load(byte[] UnpackData)
        {
            M2A_EditGuildCompetence protocol = new M2A_EditGuildCompetence();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new M2A_EditGuildCompetence Load(String p)
        {
            M2A_EditGuildCompetence pro = new M2A_EditGuildCompetence();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Order is cType, login_id, lTargetID. UnpackMembers below reads them in exactly this
            // sequence.
            packer.Pack_byte(cType);
            packer.Pack_int64(login_id);
            packer.Pack_int64(lTargetID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            cType = Unpacker.Get_byte();
            login_id = Unpacker.Get_int64();
            // The target id is read last, after login_id.
            lTargetID = Unpacker.Get_int64();
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }

            // For example, cType 2, login_id 1 and lTargetID 255 give "2,1,ff,".
            baseString += cType.ToString("x") + ",";
            baseString += login_id.ToString("x") + ",";
            baseString += lTargetID.ToString("x") + ",";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }

            // The three tokens are read in the order DefaultToString wrote them. A failure on any
            // one makes the parse report false.
            if (!ParseByte(ref p, ref cType)) { return false; }
            if (!ParseLong(ref p, ref login_id)) { return false; }
            if (!ParseLong(ref p, ref lTargetID)) { return false; }
            return true;
        }
        #endregion
    }
//---M2A_EditGuildCompetence

//+++A2M_EditGuildCompetence
    public class A2M_EditGuildCompetence : ProtocolBase
    {
        /// <summary>
        /// Result codes for cResult. The notes mark 0 as success, 1 as reserved, and 2 to 5 as
        /// specific failures.
        /// </summary>
        public const Byte EDITCOMPETENCE_SUCCESS = 0;		            // 成功
        public const Byte EDITCOMPETENCE_FAILED = 1;			        // 保留
        public const Byte EDITCOMPETENCE_FAILED_NOCOMETENCE = 2;		// 没有权限
        public const Byte EDITCOMPETENCE_FAILED_GUILD_NOT_EXIST = 3;	// 公会不存在
        public const Byte EDITCOMPETENCE_FAILED_MEMBER_NOT_EXIST = 4;   // 玩家不存在
        public const Byte EDITCOMPETENCE_FAILED_COMPETENCE_FULL = 5;    // 权限已满

        public Int64 login_id;                              //玩家login_id
        public Byte cResult;                                //返回结果
        /// <summary>
        /// Defaults to an empty array, so a reply that affects nobody still packs and prints as a
        /// zero-length list.
        /// </summary>
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];   //受影响玩家列表
        /// <summary>
        /// Preallocated, so PackMembers and DefaultToString have a record to work with on a fresh
        /// message.
        /// </summary>
        public DB_GUILD_DATA guild = new DB_GUILD_DATA();   //公会信息

        public A2M_EditGuildCompetence()
            : base()
        {
            ID = ProtocolID.A2M_EditGuildCompetence;
        }

        public static new A2M_EditGuildCompetence Load(byte[] UnpackData)
        {
            A2M_EditGuildCompetence protocol = new A2M_EditGuildCompetence();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new A2M_EditGuildCompetence Load(String p)
        {
            A2M_EditGuildCompetence pro = new A2M_EditGuildCompetence();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(login_id);
            packer.Pack_byte(cResult);
            // The member array follows cResult. The guild record comes last, packed with the false
            // flag that GetProtocolBase also uses.
            packer.PackArray(memberList);
            packer.PackProtocolBase(guild, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            login_id = Unpacker.Get_int64();
            cResult = Unpacker.Get_byte();
            // The array is read before the guild record, matching the pack order.
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
            guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            baseString += login_id.ToString("x") + ",";
            baseString += cResult.ToString("x") + ",";
            // With empty base text, login_id 1 and cResult 0, the text begins "1,0,", followed by
            // the array text and the braced guild text.
            baseString += ArrayToString(memberList) + ",";
            baseString += "{" + guild.ToString() + "},";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }
            if (!ParseLong(ref p, ref login_id)) { return false; }
            if (!ParseByte(ref p, ref cResult)) { return false; }
            // memberList and guild are out arguments, so these calls replace the preallocated
            // values when they return normally.
            if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)) { return false; }
            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)) { return false; }
            return true;
        }
        #endregion
    }
//---A2M_EditGuildCompetence

//+++M2C_EditGuildCometence
    public class M2C_EditGuildCometence : ProtocolBase
    {
        /// <summary>
        /// Same fields as A2M_EditGuildCompetence without login_id, so cResult is the first own
        /// field here.
        /// </summary>
        public Byte cResult;                                //返回结果
        public DB_GUILDMEMBER_DATA[] memberList = new DB_GUILDMEMBER_DATA[0];   //受影响玩家列表
        public DB_GUILD_DATA guild = new DB_GUILD_DATA();   //公会信息

        public M2C_EditGuildCometence()
            : base()
        {
            ID = ProtocolID.M2C_EditGuildCometence;
        }

        public static new M2C_EditGuildCometence Load(byte[] UnpackData)
        {
            M2C_EditGuildCometence protocol = new M2C_EditGuildCometence();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static new M2C_EditGuildCometence Load(String p)
        {
            M2C_EditGuildCometence pro = new M2C_EditGuildCometence();
            pro.Parse(p);
            return pro;
        }

        #region ProtocolSystem Implement

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            // 打包协议ID
            if (packID)
            {
                packer.PackU32((UInt32)ID);
            }

            // 打包数据
            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_byte(cResult);
            packer.PackArray(memberList);
            // Layout is base fields, cResult, the member array, then the guild record packed with
            // the false flag.
            packer.PackProtocolBase(guild, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // 从底层解密得到的buffer包含了完整的数据(包括protocol id)
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);

            // 解析 protocol id
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }

            // 解析数据
            UnpackMembers(ref unpacker);

            // 记录消耗的数据长度
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            cResult = Unpacker.Get_byte();
            memberList = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
            // The guild record is read last with the same false flag used by PackMembers.
            guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
        }

        public override String DefaultToString()
        {
            String baseString = base.DefaultToString();
            if (String.Empty != baseString)
            {
                baseString = "{" + baseString + "},";
            }
            baseString += cResult.ToString("x") + ",";
            baseString += ArrayToString(memberList) + ",";
            // The guild text is wrapped in braces after the array text, and each part ends with a
            // comma.
            baseString += "{" + guild.ToString() + "},";
            return baseString;
        }

        public override Boolean DefaultParse(ref String p)
        {
            if (String.Empty == p)
            {
                return true;
            }

            // 跳过外层base (如果有)
            if (p[0] == '{')
            {
                String v = p.Substring(1);
                if (base.DefaultParse(ref v))
                {
                    int index = v.IndexOf("},");
                    if (index >= 0)
                    {
                        p = v.Substring(index + 2); // "},"
                    }
                }
            }
            if (!ParseByte(ref p, ref cResult)) { return false; }
            if (!ParseArray<DB_GUILDMEMBER_DATA>(ref p, out memberList)) { return false; }
            // A failure while reading the array or the guild record makes the parse report false
            // before the remaining tokens are read.
            if (!ParseProtocol<DB_GUILD_DATA>(ref p, out guild)) { return false; }
            return true;
        }
        #endregion
    }
//---M2C_EditGuildCometence
}
