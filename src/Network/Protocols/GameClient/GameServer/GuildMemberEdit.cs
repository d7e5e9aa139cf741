/*
 * Defines a set of ProtocolBase message types, each with a binary form and a text form: messages
 * that carry a guild member record, a guild id with a result code, mail text, three match values,
 * or a guild message post. Each constructor stamps the ProtocolID. DefaultPack optionally writes
 * that ID as a U32, then PackMembers writes the base fields followed by the class's own fields and
 * stores the buffer in Data. DefaultUnpack reads the same sequence back and records where it
 * stopped. DefaultToString emits the base text wrapped as "{...}," and then each field as
 * lowercase hex or raw text followed by a comma, and DefaultParse reads that text back in the same
 * order. Neither form carries field names, so within each class all four methods must list the
 * fields in one shared order.
 */
using System;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //编辑公会成员的信息
    public class C2M_EditGuildMember : ProtocolBase
    {
        /// <summary>
        /// Carries only the edited member record. Setting ID here means a new instance already
        /// packs under its own protocol number when DefaultPack is called with packID true.
        /// </summary>
        public C2M_EditGuildMember()
        {
            ID = ProtocolID.C2M_EditGuildMember;
        }

        /// <summary>
        /// Starts as an empty record so PackMembers and DefaultToString have an object to work on
        /// before anything is read; UnpackMembers and DefaultParse replace this instance rather
        /// than filling it in.
        /// </summary>
        public DB_GUILDMEMBER_DATA member = new DB_GUILDMEMBER_DATA();//被编辑的公会成员信息

        //成员的序列化解析工作
        public static C2M_EditGuildMember Load(byte[] UnpackData)
        {
            // Builds a fresh instance and lets the base Unpack fill it from the bytes, then
            // returns that instance to the caller.
            C2M_EditGuildMember protocol = new C2M_EditGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static C2M_EditGuildMember Load(string p)
        {
            // Text counterpart of the byte loader: the base Parse fills a fresh instance from text
            // in the shape DefaultToString produces.
            C2M_EditGuildMember protocol = new C2M_EditGuildMember();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            // When packID is true the U32 protocol ID comes before every field, so the reader must
            // pass the same flag to DefaultUnpack or it will read the ID bytes as the first field.
            BinaryPacker packer = new BinaryPacker();
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // The packer is local, so each call rebuilds Data from the current field values and
            // replaces whatever buffer was there.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            // Base fields go first and this class's fields after, as UnpackMembers expects. The
            // false flag passed to PackProtocolBase pairs with GetProtocolBase(false) on the read
            // side, and the two must agree.
            base.PackMembers(ref packer);
            packer.PackProtocolBase(member, false);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // Reading starts at the front of UnpackData. Whether the first four bytes are taken as
            // the ID depends only on unpackID, which must match the packID used when the bytes
            // were made.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                // The ID read from the buffer overwrites the one the constructor set, so after
                // unpacking, ID reports what the bytes said rather than this class's own number.
                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Index is the reader's position after the last field, so UnpackedIndex marks where
            // this message's bytes end within UnpackData.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The record returned by GetProtocolBase replaces the constructor's instance, so a
            // reference to the old member object taken before unpacking does not see the new
            // values.
            member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // If the base produces no text the wrapper is skipped and the output starts with this
            // class's own fields; otherwise it starts with "{base}," which DefaultParse detects by
            // the leading brace.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += "{" + member.ToString() + "},";
            // The member record is nested in braces, so with empty base text and record text m the
            // whole result is "{m},".
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty input counts as success and leaves every field as it was, which for a new
            // instance means the constructor defaults.
            if (p == string.Empty) return true;
            // A leading brace marks the base part. str drops the brace, base.DefaultParse may move
            // it forward, and this message's own text then starts after the first "}," still in
            // str. Example: with p = "{b},{m}," and the base leaving str as "b},{m},", offset is 1
            // and p becomes "{m},".
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                // If the base parse fails, or no "}," remains, p is not reassigned and still holds
                // the text with its leading brace.
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析

            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out member)) return false;

            // ParseProtocol takes member as an out argument, so member has been reassigned by the
            // time this line is reached; a false result from ParseProtocol returns before this
            // line.
            return true;
        }
    }

    //中心服务器通知场景服务器访问公会数据

    public class M2A_EditGuildMember : ProtocolBase
    {
        /// <summary>
        /// Same record as the plain edit request, with login_id placed before it in both the binary
        /// and the text form.
        /// </summary>
        public M2A_EditGuildMember()
        {
            ID = ProtocolID.M2A_EditGuildMember;
        }

        /// <summary>
        /// In both forms login_id is written and read before the record, so changing the order in
        /// one method only would misread both values.
        /// </summary>
        public Int64 login_id;
        /// <summary>
        /// Empty until UnpackMembers or DefaultParse replaces it with the record read from input.
        /// </summary>
        public DB_GUILDMEMBER_DATA member = new DB_GUILDMEMBER_DATA();//被编辑的公会成员信息

        //成员的序列化解析工作
        public static M2A_EditGuildMember Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack from the given bytes.
            M2A_EditGuildMember protocol = new M2A_EditGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static M2A_EditGuildMember Load(string p)
        {
            // Returns a new instance filled by the base Parse from text.
            M2A_EditGuildMember protocol = new M2A_EditGuildMember();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional U32 ID leads the buffer; login_id and the record follow through
            // PackMembers.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // login_id goes out through Pack_int64 before the record, and UnpackMembers reads it
            // with Get_int64 in the same position.
            packer.Pack_int64(login_id);
            packer.PackProtocolBase(member, false);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                // Cast from the U32 read off the wire; the unpackID flag must match the packID
                // used when packing.
                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Stores how far the reader got, which is the end of the record when the bytes are
            // complete.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Must be read before the record because the record follows it in the buffer.
            login_id = Unpacker.Get_int64();
            member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text, when there is any, is wrapped as "{base}," ahead of login_id.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += login_id.ToString("x") + ",";
            // login_id has already been written as lowercase hex with no prefix: 255 gives "ff,",
            // and -1 gives "ffffffffffffffff," because hex formatting of Int64 writes the
            // two's-complement bits.
            str += "{" + member.ToString() + "},";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds at once and leaves login_id and member unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // str is a copy without the brace; only when the base parse succeeds is p moved
                // past the first "}," left in str.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析

            if (!ParseLong(ref p, ref login_id)) return false;
            // Each parser takes p by ref and is called in the order DefaultToString wrote the
            // fields: login_id, then the braced record.
            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out member)) return false;

            // A false from either parser returns earlier, so true here means both fields parsed.
            return true;
        }
    }

    //AssistServer反馈中心服务器数据访问
    public class A2M_EditGuildMember : ProtocolBase
    {
        /// <summary>
        /// Result codes from 0 to 4 declared as Byte, the same type as cResult, so any of them fits
        /// in that field unchanged; 0 is the only success value among them.
        /// </summary>
        public const Byte EDITGUILDMEMBER_SUCCESS = 0;//修改公会成员信息成功
        public const Byte EDITGUILDMEMBER_FAILED = 1;//修改公会成员信息失败，原因未知
        public const Byte EDITGUILDMEMBER_FAIILED_GUILD_EMPTY = 2;//失败，公会已经解散
        public const Byte EDITGUILDMEMBER_FAILED_MEMBER_EMPTY = 3;//失败，公会成员已经离开公会
        public const Byte EDITGUILDMEMBER_FAILED_NOCOMPETENCE = 4;//失败，编辑的公会成员权限小于编辑者

        /// <summary>
        /// Carries login_id, cResult and the record, in that order in both forms.
        /// </summary>
        public A2M_EditGuildMember()
        {
            ID = ProtocolID.A2M_EditGuildMember;
        }

        public Int64 login_id;//修改来源(可能为空，提示错误)
        /// <summary>
        /// Travels as a single byte between login_id and the record.
        /// </summary>
        public Byte cResult;//服务器处理结果
        /// <summary>
        /// Empty until unpacking or parsing replaces it.
        /// </summary>
        public DB_GUILDMEMBER_DATA member = new DB_GUILDMEMBER_DATA();//被编辑的公会成员信息

        //成员的序列化解析工作
        public static A2M_EditGuildMember Load(byte[] UnpackData)
        {
            // Returns a new instance filled from bytes by the base Unpack.
            A2M_EditGuildMember protocol = new A2M_EditGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static A2M_EditGuildMember Load(string p)
        {
            // Returns a new instance filled from text by the base Parse.
            A2M_EditGuildMember protocol = new A2M_EditGuildMember();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // With packID set, the ID precedes login_id; without it, login_id is the first field
            // in the buffer.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Data is replaced on every call with a buffer built from the current fields.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Wire order is login_id, then cResult, then the record; UnpackMembers reads exactly
            // that sequence.
            packer.Pack_int64(login_id);
            packer.Pack_byte(cResult);
            packer.PackProtocolBase(member, false);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The reader starts at the front of the buffer, and the ID is read only when unpackID
            // is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after the record, where this message's bytes end.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read order matches PackMembers: the 64-bit id, one result byte, then the record.
            login_id = Unpacker.Get_int64();
            cResult = Unpacker.Get_byte();
            member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped in braces only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += login_id.ToString("x") + ",";
            // cResult as lowercase hex: a code of 4 gives "4,", and a byte of 10 would give "a,".
            str += cResult.ToString("x") + ",";
            str += "{" + member.ToString() + "},";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves all three fields untouched.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // The brace is dropped from a copy; p moves past the first "}," only if the base
                // parse succeeds.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析

            if (!ParseLong(ref p, ref login_id)) return false;
            // cResult must be parsed after login_id and before the record, mirroring
            // DefaultToString.
            if (!ParseByte(ref p, ref cResult)) return false;
            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out member)) return false;

            // Reached only when login_id, cResult and the record all parsed.
            return true;
        }
    }

    //MainServer将修改消息传回给客户端
    public class M2C_EditGuildMember : ProtocolBase
    {
        /// <summary>
        /// Carries the result byte and the record but no login_id, so its layout is cResult
        /// followed by the record.
        /// </summary>
        public M2C_EditGuildMember()
        {
            ID = ProtocolID.M2C_EditGuildMember;
        }


        /// <summary>
        /// First field of this message's own data in both forms.
        /// </summary>
        public Byte cResult;//服务器处理结果
        /// <summary>
        /// Empty until unpacking or parsing supplies a record.
        /// </summary>
        public DB_GUILDMEMBER_DATA member = new DB_GUILDMEMBER_DATA();//被编辑的公会成员信息

        //成员的序列化解析工作
        public static M2C_EditGuildMember Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            M2C_EditGuildMember protocol = new M2C_EditGuildMember();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static M2C_EditGuildMember Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            M2C_EditGuildMember protocol = new M2C_EditGuildMember();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID comes first, then cResult and the record.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Each call rebuilds the buffer from the current field values.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The result byte is written before the record, and the record is written with the
            // same false flag that GetProtocolBase uses on read.
            base.PackMembers(ref packer);
            packer.Pack_byte(cResult);
            packer.PackProtocolBase(member, false);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true, matching the packing side.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Marks the end of the record within UnpackData.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read in the order PackMembers wrote: the byte first, then the record.
            cResult = Unpacker.Get_byte();
            member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // Empty base text adds no braces, so the output then begins with the hex result byte.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += cResult.ToString("x") + ",";
            // Example with empty base text: cResult 0 and record text m give "0,{m},".
            str += "{" + member.ToString() + "},";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves cResult and member unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // Only a successful base parse moves p past the first "}," left in str.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析

            if (!ParseByte(ref p, ref cResult)) return false;
            // The record is parsed only after cResult, because p has to be positioned after the
            // result byte.
            if (!ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out member)) return false;


            // True only after both fields parsed.
            return true;
        }
    }

    //客户端请求解散公会C2M_DismissGuild
    public class C2M_DismissGuild : ProtocolBase
    {
        /// <summary>
        /// Holds a single guild id after the base fields.
        /// </summary>
        public C2M_DismissGuild()
        {
            ID = ProtocolID.C2M_DismissGuild;
        }

        /// <summary>
        /// The only field of its own; it is packed and printed after whatever the base provides.
        /// </summary>
        public Int64 lGuildID;

        //成员的序列化解析工作
        public static C2M_DismissGuild Load(byte[] UnpackData)
        {
            // Returns a new instance filled from bytes by the base Unpack.
            C2M_DismissGuild protocol = new C2M_DismissGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static C2M_DismissGuild Load(string p)
        {
            // Returns a new instance filled from text by the base Parse.
            C2M_DismissGuild protocol = new C2M_DismissGuild();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The ID goes first when packID is true; lGuildID follows through PackMembers.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Data holds the finished buffer from this call.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // lGuildID is the last value written, so it is also the last value UnpackMembers
            // reads.
            packer.Pack_int64(lGuildID);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true, mirroring DefaultPack.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after lGuildID.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read with Get_int64 to match the Pack_int64 write.
            lGuildID = Unpacker.Get_int64();


        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += lGuildID.ToString("x") + ",";
            // With empty base text and lGuildID 16 the result is "10,".
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves lGuildID at its current value.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // p moves past the first "}," in str only after a successful base parse.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析

            if (!ParseLong(ref p, ref lGuildID)) return false;


            // True once lGuildID has parsed.
            return true;
        }
    }

    //中心服务器通知场景服务器解散公会
    public class M2A_DismissGuild : ProtocolBase
    {
        /// <summary>
        /// Carries login_id and then a guild id, both as 64-bit values in that order.
        /// </summary>
        public M2A_DismissGuild()
        {
            ID = ProtocolID.M2A_DismissGuild;
        }

        /// <summary>
        /// Always the first field of this message's own data, ahead of lGuildID.
        /// </summary>
        public Int64 login_id;
        /// <summary>
        /// Second 64-bit field; reading or parsing it before login_id would swap the two values.
        /// </summary>
        public Int64 lGuildID;//被解散的公会ID

        //成员的序列化解析工作
        public static M2A_DismissGuild Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            M2A_DismissGuild protocol = new M2A_DismissGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static M2A_DismissGuild Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            M2A_DismissGuild protocol = new M2A_DismissGuild();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID is followed by login_id and lGuildID.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Each call replaces Data with a fresh buffer.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Two consecutive Pack_int64 calls with nothing between them, so field order alone
            // tells the two ids apart on the wire.
            packer.Pack_int64(login_id);
            packer.Pack_int64(lGuildID);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // Read the ID only when unpackID matches the packing side's packID.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after lGuildID.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Same order as PackMembers: login_id, then lGuildID.
            login_id = Unpacker.Get_int64();
            lGuildID = Unpacker.Get_int64();
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // An empty base adds nothing, so the output begins with login_id.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += login_id.ToString("x") + ",";
            // Example with empty base text: login_id 255 and lGuildID 16 give "ff,10,".
            str += lGuildID.ToString("x") + ",";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds without touching either id.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // Only a successful base parse moves p past the first "}," left in str.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析
            if (!ParseLong(ref p, ref login_id)) return false;
            // Parsed after login_id, matching the order DefaultToString wrote them in.
            if (!ParseLong(ref p, ref lGuildID)) return false;

            // True only when both ids parsed.
            return true;
        }
    }
    /// <summary>
    /// Carries login_id and a uint32 value, in that order in both forms.
    /// </summary>
    public class A2M_DismissGuild : ProtocolBase
    {
        /// <summary>
        /// Declared as uint, the same type as uDismissGuildCase; these two constants are not
        /// referenced anywhere else in this class.
        /// </summary>
        public const uint DISMISSGUILDSUCCESS = 2962;//公会解散消息发送成功
        public const uint DISMISSGUILDFAILED = 2963;//公会解散消息发送失败

        /// <summary>
        /// Sets ID so a new instance packs under this message's number.
        /// </summary>
        public A2M_DismissGuild()
        {
            ID = ProtocolID.A2M_DismissGuild;
        }

        public Int64 login_id;//修改来源(可能为空，提示错误)
        /// <summary>
        /// Written with Pack_uint32 after login_id; the value is whatever the sender stored here.
        /// </summary>
        public UInt32 uDismissGuildCase;

        //成员的序列化解析工作
        public static A2M_DismissGuild Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            A2M_DismissGuild protocol = new A2M_DismissGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static A2M_DismissGuild Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            A2M_DismissGuild protocol = new A2M_DismissGuild();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The ID, when requested, comes before login_id.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Data is replaced by the buffer built in this call.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Sequence is a 64-bit id followed by a 32-bit unsigned value; Get_int64 then
            // Get_uint32 read them back.
            packer.Pack_int64(login_id);
            packer.Pack_uint32(uDismissGuildCase);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is taken from the front only when unpackID is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after uDismissGuildCase.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read in the same order as PackMembers wrote them.
            login_id = Unpacker.Get_int64();
            uDismissGuildCase = Unpacker.Get_uint32();
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += login_id.ToString("x") + ",";
            // In hex, 2962 prints as "b92," and 2963 as "b93,".
            str += uDismissGuildCase.ToString("x") + ",";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves both fields as they were.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // p moves past the first "}," in str only after a successful base parse.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析
            if (!ParseLong(ref p, ref login_id)) return false;
            // Read with ParseUInt, matching the unsigned type written by DefaultToString.
            if (!ParseUInt(ref p, ref uDismissGuildCase)) return false;

            // True once login_id and uDismissGuildCase have parsed.
            return true;
        }
    }

    //结果消息M2C_DismissGuild
    public class M2C_DismissGuild : ProtocolBase
    {
        /// <summary>
        /// Carries only the uint32 value, with no login_id.
        /// </summary>
        public M2C_DismissGuild()
        {
            ID = ProtocolID.M2C_DismissGuild;
        }
        /// <summary>
        /// The only field of its own, written as uint32 after the base fields.
        /// </summary>
        public UInt32 uDismissGuildCase;

        //成员的序列化解析工作
        public static M2C_DismissGuild Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            M2C_DismissGuild protocol = new M2C_DismissGuild();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static M2C_DismissGuild Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            M2C_DismissGuild protocol = new M2C_DismissGuild();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // With packID set, the four-byte ID precedes the single uint32 field.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Replaces Data with the buffer built here.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Written with Pack_uint32, which Get_uint32 mirrors in UnpackMembers.
            packer.Pack_uint32(uDismissGuildCase);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after the uint32 field.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The only value read after the base fields.
            uDismissGuildCase = Unpacker.Get_uint32();
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped in braces only when there is some.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += uDismissGuildCase.ToString("x") + ",";
            // Example with empty base text: a value of 2962 gives "b92,".
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and keeps the current value.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // Only a successful base parse moves p past the first "}," left in str.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析

            if (!ParseUInt(ref p, ref uDismissGuildCase)) return false;


            // True once the single value has parsed.
            return true;
        }
    }

    //发送邮件给公会成员，公会会长调用C2M_SendGuildMemberMail
    public class C2M_SendGuildMemberMail : ProtocolBase
    {
        /// <summary>
        /// Carries one 64-bit id and three strings, in that order in both forms.
        /// </summary>
        public C2M_SendGuildMemberMail()
        {
            ID = ProtocolID.C2M_SendGuildMemberMail;
        }

        /// <summary>
        /// Packed and printed ahead of the three strings.
        /// </summary>
        public Int64 lMemberID;
        /// <summary>
        /// Default empty strings give Pack_string and the text concatenation a value even when
        /// nothing is assigned.
        /// </summary>
        public String Receiver = string.Empty;
        public String Title = string.Empty;
        public String Content = string.Empty;
        //成员的序列化解析工作
        public static C2M_SendGuildMemberMail Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            C2M_SendGuildMemberMail protocol = new C2M_SendGuildMemberMail();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static C2M_SendGuildMemberMail Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            C2M_SendGuildMemberMail protocol = new C2M_SendGuildMemberMail();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID precedes lMemberID and the three strings.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Each call rebuilds Data from the current fields.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Order is lMemberID, Receiver, Title, Content; UnpackMembers reads them back in
            // exactly this sequence.
            packer.Pack_int64(lMemberID);
            packer.Pack_string(Receiver);
            packer.Pack_string(Title);
            packer.Pack_string(Content);

        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after Content, the last string.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // The three Get_string calls must stay in the same order as the Pack_string calls,
            // since the strings have no labels on the wire.
            lMemberID = Unpacker.Get_int64();
            Receiver = Unpacker.Get_string();
            Title = Unpacker.Get_string();
            Content = Unpacker.Get_string();
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += lMemberID.ToString("x") + ",";
            // The strings are appended as they are, each followed by a comma. Example with empty
            // base text: lMemberID 26 and strings A, T, C give "1a,A,T,C,".
            str += Receiver + ",";
            str += Title + ",";
            str += Content + ",";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves the id and all three strings unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // p moves past the first "}," in str only after a successful base parse.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析
            if (!ParseLong(ref p, ref lMemberID)) return false;
            // ParseString is called once per string in the order they were written, each
            // continuing from where the previous parser left p.
            if (!ParseString(ref p, ref Receiver)) return false;
            if (!ParseString(ref p, ref Title)) return false;
            if (!ParseString(ref p, ref Content)) return false;
            // True only after the id and all three strings parsed.
            return true;
        }
    }

    //快速匹配队友时依据的对象
    public class C2M_QuickBattle : ProtocolBase
    {
        /// <summary>
        /// Carries two uint32 values and a byte, in that order in both forms.
        /// </summary>
        public C2M_QuickBattle()
        {
            ID = ProtocolID.C2M_QuickBattle;
        }

        /// <summary>
        /// First of the two uint32 fields; uActivityID follows, then cType as a single byte.
        /// </summary>
        public UInt32 uPoint;
        public UInt32 uActivityID;
        public Byte cType;
        //成员的序列化解析工作
        public static C2M_QuickBattle Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            C2M_QuickBattle protocol = new C2M_QuickBattle();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static C2M_QuickBattle Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            C2M_QuickBattle protocol = new C2M_QuickBattle();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID precedes uPoint.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Replaces Data with the buffer from this call.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Sequence is uint32, uint32, byte; UnpackMembers reads two Get_uint32 values and then
            // one Get_byte.
            packer.Pack_uint32(uPoint);
            packer.Pack_uint32(uActivityID);
            packer.Pack_byte(cType);


        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after cType.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Read in the order PackMembers wrote them.
            uPoint = Unpacker.Get_uint32();
            uActivityID = Unpacker.Get_uint32();
            cType = Unpacker.Get_byte();
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += uPoint.ToString("x") + ",";
            // Example with empty base text: uPoint 100, uActivityID 3 and cType 1 give "64,3,1,".
            str += uActivityID.ToString("x") + ",";
            str += cType.ToString("x") + ",";

            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and keeps all three values.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // Only a successful base parse moves p past the first "}," left in str.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析
            if (!ParseUInt(ref p, ref uPoint)) return false;
            // ParseUInt twice and then ParseByte, following the types and order that
            // DefaultToString wrote.
            if (!ParseUInt(ref p, ref uActivityID)) return false;
            if (!ParseByte(ref p, ref cType)) return false;
            // True once all three fields have parsed.
            return true;
        }
    }

    //=================================================
    // 公会消息
    //=================================================
    //发布公会消息到客户端
    public class M2C_DB_GUILDMSG_DATA : ProtocolBase
    {
        /// <summary>
        /// Carries four 64-bit values and three strings. The order on the wire and in text is set
        /// by PackMembers, not by the order of the field declarations below.
        /// </summary>
        public M2C_DB_GUILDMSG_DATA()
        {
            ID = ProtocolID.M2C_DB_GUILDMSG_DATA;
        }

        public Int64 lUniqueID;				// 唯一id
        public Int64 lPostTime;				// 创建时间
        public Int64 lPostID;				// 发送者id
        public Int64 lGuildID;				// 公会id
        /// <summary>
        /// Default empty strings give packing and printing a value before the fields are set.
        /// </summary>
        public String pPostName = string.Empty;				// 发送者名字
        public String pPostTitle = string.Empty;				// 消息标题
        public String pPostContent = string.Empty;				// 消息内容

        //成员的序列化解析工作
        public static M2C_DB_GUILDMSG_DATA Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            M2C_DB_GUILDMSG_DATA protocol = new M2C_DB_GUILDMSG_DATA();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static M2C_DB_GUILDMSG_DATA Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            M2C_DB_GUILDMSG_DATA protocol = new M2C_DB_GUILDMSG_DATA();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID precedes lUniqueID, which is the first field packed.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Data is replaced on each call.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The packing order mixes ids and strings: unique id, name, time, title, content,
            // sender id, guild id. UnpackMembers, DefaultToString and DefaultParse use this same
            // order, so moving any one of these entries without moving the others would misread
            // the message.
            packer.Pack_int64(lUniqueID);				// 唯一id
            packer.Pack_string(pPostName);				// 发送者名字
            packer.Pack_int64(lPostTime);				// 创建时间
            packer.Pack_string(pPostTitle);				// 消息标题
            packer.Pack_string(pPostContent);				// 消息内容
            packer.Pack_int64(lPostID);				// 发送者id
            packer.Pack_int64(lGuildID);				// 公会id
        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after lGuildID, the last field packed.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Each Get call matches the type of the Pack call in the same position; reading a
            // string where an int64 was packed would misread every later field.
            lUniqueID = Unpacker.Get_int64();				// 唯一id
            pPostName = Unpacker.Get_string();				// 发送者名字
            lPostTime = Unpacker.Get_int64();				// 创建时间
            pPostTitle = Unpacker.Get_string();				// 消息标题
            pPostContent = Unpacker.Get_string();				// 消息内容
            lPostID = Unpacker.Get_int64();				// 发送者id
            lGuildID = Unpacker.Get_int64();				// 公会id
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += lUniqueID.ToString("x") + ",";				// 唯一id
            // The name is appended as it is after the hex unique id; for example, id 1 and name N
            // with empty base text begin the output with "1,N,".
            str += pPostName + ",";				// 发送者名字
            str += lPostTime.ToString("x") + ",";				// 创建时间
            str += pPostTitle + ",";				// 消息标题
            str += pPostContent + ",";				// 消息内容
            str += lPostID.ToString("x") + ",";				// 发送者id
            str += lGuildID.ToString("x") + ",";				// 公会id
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析
            if (!ParseLong(ref p, ref lUniqueID)) return false;				// 唯一id
            // The parsers follow the packing order rather than the declaration order, alternating
            // ParseLong and ParseString as the field types require.
            if (!ParseString(ref p, ref pPostName)) return false;				// 发送者名字
            if (!ParseLong(ref p, ref lPostTime)) return false;				// 创建时间
            if (!ParseString(ref p, ref pPostTitle)) return false;				// 消息标题
            if (!ParseString(ref p, ref pPostContent)) return false;				// 消息内容
            if (!ParseLong(ref p, ref lPostID)) return false;				// 发送者id
            if (!ParseLong(ref p, ref lGuildID)) return false;				// 公会id
            // True only after all seven fields parsed.
            return true;
        }
    }

    // 发布公会消息
    public class C2M_PostGuildMsg : ProtocolBase
    {
        /// <summary>
        /// Carries a guild id, two strings and the poster id. lPostID is declared second but is
        /// packed last.
        /// </summary>
        public C2M_PostGuildMsg()
        {
            ID = ProtocolID.C2M_PostGuildMsg;
        }

        /// <summary>
        /// First field in both the binary and the text form.
        /// </summary>
        public Int64 lGuildID;

        /// <summary>
        /// Written and read last in every method, after pContent.
        /// </summary>
        public Int64 lPostID; //发布者ID
        /// <summary>
        /// Default empty strings give packing and printing a value before assignment.
        /// </summary>
        public String pTitle = string.Empty;
        public String pContent = string.Empty;
        //成员的序列化解析工作
        public static C2M_PostGuildMsg Load(byte[] UnpackData)
        {
            // Returns a new instance filled by the base Unpack.
            C2M_PostGuildMsg protocol = new C2M_PostGuildMsg();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        //成员的文本解析工作
        public static C2M_PostGuildMsg Load(string p)
        {
            // Returns a new instance filled by the base Parse.
            C2M_PostGuildMsg protocol = new C2M_PostGuildMsg();
            protocol.Parse(p);
            return protocol;
        }
        //表层的打包工作
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The optional ID precedes lGuildID.
            if (packID) packer.PackU32((uint)this.ID);

            //组包
            PackMembers(ref packer);

            // Replaces Data with the buffer from this call.
            this.Data = packer.GetBuffer();
        }

        //内部数据的打包工作
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The order is guild id, title, content, then poster id. UnpackMembers and both text
            // methods repeat it, so the poster id's position after the strings must be kept in all
            // four.
            packer.Pack_int64(lGuildID);
            packer.Pack_string(pTitle);
            packer.Pack_string(pContent);

            packer.Pack_int64(lPostID);
        }
        //表层的拆包工作
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // The ID is read only when unpackID is true.
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {

                this.ID = (ProtocolID)unpacker.GetU32();
            }

            //解包
            UnpackMembers(ref unpacker);

            // Position after lPostID.
            this.UnpackedIndex = unpacker.Index;
        }
        //内部数据的拆包工作
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // Reads the two int64 values around the two strings, matching PackMembers.
            lGuildID = Unpacker.Get_int64();
            pTitle = Unpacker.Get_string();
            pContent = Unpacker.Get_string();
            lPostID = Unpacker.Get_int64();
        }
        //数据的序列化工作
        public override string DefaultToString()
        {
            // The base text is wrapped only when it is not empty.
            string str = base.DefaultToString();
            if (str != string.Empty) str = "{" + str + "},";

            //序列化
            str += lGuildID.ToString("x") + ",";
            // Title and content are appended as they are. Example with empty base text: guild 16,
            // title T, content C and poster 255 give "10,T,C,ff,".
            str += pTitle + ",";
            str += pContent + ",";
            str += lPostID.ToString("x") + ",";
            return str;
        }
        //协议的文本解析工作
        public override bool DefaultParse(ref string p)
        {
            // Empty text succeeds and leaves all four fields unchanged.
            if (p == string.Empty) return true;
            if (p[0] == '{')
            {
                // Only a successful base parse moves p past the first "}," left in str.
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int offset = str.IndexOf("},");
                    if (offset >= 0) p = str.Substring(offset + 2);
                }
            }

            //解析
            if (!ParseLong(ref p, ref lGuildID)) return false;
            // The strings are parsed between the two ids, in the order DefaultToString wrote them.
            if (!ParseString(ref p, ref pTitle)) return false;
            if (!ParseString(ref p, ref pContent)) return false;
            if (!ParseLong(ref p, ref lPostID)) return false;
            // True only when all four fields parsed.
            return true;
        }
    }

}
