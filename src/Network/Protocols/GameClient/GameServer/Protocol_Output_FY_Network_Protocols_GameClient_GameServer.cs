/*
 * Message and record classes that each derive from ProtocolBase and convert themselves to and from
 * a binary buffer and a comma-separated text form. For binary output, DefaultPack creates a
 * BinaryPacker, writes the protocol ID as an unsigned 32-bit value only when asked, then calls
 * PackMembers, which writes the base members followed by the class's own fields in a fixed order,
 * and stores the packer's buffer in Data. DefaultUnpack walks a BinaryUnpacker through that same
 * order and records the reader's final Index in UnpackedIndex, so every UnpackMembers must read
 * exactly what its PackMembers wrote. DefaultToString writes numbers as lowercase hex, ends each
 * value with a comma and wraps the base text and single nested records in braces. DefaultParse
 * consumes that layout from a string passed by ref, shortening it field by field. Pong overrides
 * Pack and Unpack directly, and neither override calls DefaultPack or DefaultUnpack.
 */
using System;
using System.Runtime.CompilerServices;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// source:Ping.xml
    // Pong 协议比较简单，只有一个ID。
    /// </summary>
    public class Pong : ProtocolBase 
    {
        /// <summary>
        /// Pong adds no fields, so the constructor's only job is to stamp the ID that DefaultPack
        /// writes, and that DefaultUnpack replaces, when their flags are true.
        /// </summary>
        public Pong()
        {
            this.ID = ProtocolID.Pong; 
        }
        /// <summary>
        /// Creates a fresh Pong and passes the buffer to the single-argument Unpack inherited from
        /// ProtocolBase. The instance is returned whatever that call does with it.
        /// </summary>
        public static Pong Load(byte[] UnpackData)
        {
            Pong V = new Pong();
            V.Unpack(UnpackData);
            return V;
        }
        /// <summary>
        /// Text counterpart of the byte loader. A new instance is filled through the inherited
        /// Parse, and the loader returns it without looking at any result from Parse, so an object
        /// comes back even when parsing stops early.
        /// </summary>
        public static Pong Load(string p)
        {
            Pong V = new Pong();
            V.Parse(p);
            return V;
        }

        /// <summary>
        /// The ID goes first only when packID is true. A reader must pass the same choice to
        /// DefaultUnpack, otherwise it reads the ID as member data or reads member data as the ID.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer=new BinaryPacker();
            if(packID)
            {
                Packer.PackU32((uint)ID);
            }
            this.PackMembers(ref Packer);
            this.Data=Packer.GetBuffer();
        }

        /// <summary>
        /// Only base members are written because Pong declares none. Classes with fields append
        /// theirs after this base call, which keeps the base part at the front of every layout.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
        }
        
        /// <summary>
        /// Mirrors DefaultPack step for step: it reads the optional ID, then the members, then
        /// stores the position the unpacker reached after the last member read.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            this.UnpackMembers(ref unpacker);
            this.UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
        }

        /// <summary>
        /// The text is just the base text wrapped as "{...},", or an empty string when the base
        /// produces nothing. For example, base text "a" gives "{a},".
        /// </summary>
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "}" + ",";
        
            return p;
        }
        /// <summary>
        /// An empty input succeeds and changes nothing. When the text opens with a brace, the base
        /// parses the rest, and p is then cut to whatever follows the first "},". If the base parse
        /// fails or no "}," is found, p keeps its opening brace. Every path here returns true.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p==string.Empty)
            {
                return true;
            }
            if (p[0]=='{')
            {
                string p2 = p.Substring(1);
                if (base.DefaultParse(ref p2))
                {
                    // The base parse may already have shortened p2 through its ref parameter, so
                    // the search runs over what is left. For "{x},5,", p2 starts as "x},5,", and
                    // after the skip p becomes "5,".
                    int i = p2.IndexOf("},");
                    if (i>=0)
                    {
                        p = p2.Substring(i+2);
                    }
                }
            }
            
            return true;
        }
        /// <summary>
        /// This override ignores packID and the members. It sets Data to a one-element byte array
        /// whose single byte is zero by default, and it does not call DefaultPack.
        /// </summary>
        public override void Pack(bool packID)
        {
            this.Data=new byte[1];
        }
        /// <summary>
        /// The input is ignored completely, so neither ID nor UnpackedIndex changes through this
        /// override.
        /// </summary>
        public override void Unpack(byte[] UnpackData, bool unpackID)
        {
            return;
        }

    }
    /// <summary>
    /// source:map.xml
    // 登陆地图
    /// </summary>
    public class C2M_MapLogin : ProtocolBase 
    {
        /// <summary>
        /// Every field starts empty or zero; the hex parse of "0" yields 0. The binary and text
        /// order is login_id, account, invite_id, verify, notify_token, which differs from the
        /// declaration order here. Adding or moving a field must therefore follow PackMembers, not
        /// this list.
        /// </summary>
        public string account=string.Empty;
        public long login_id=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public string invite_id=string.Empty;
        public string verify=string.Empty;
        public TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken notify_token=new TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken();
        /// <summary>
        /// Stamps the C2M_MapLogin ID, which DefaultPack writes when packID is true and which
        /// DefaultUnpack overwrites when unpackID is true.
        /// </summary>
        public C2M_MapLogin()
        {
            this.ID = ProtocolID.C2M_MapLogin; 
        }
        /// <summary>
        /// Same pattern as Pong.Load: a new object is filled by the inherited single-argument
        /// Unpack and then returned.
        /// </summary>
        public static C2M_MapLogin Load(byte[] UnpackData)
        {
            C2M_MapLogin V = new C2M_MapLogin();
            V.Unpack(UnpackData);
            return V;
        }
        public static C2M_MapLogin Load(string p)
        {
            C2M_MapLogin V = new C2M_MapLogin();
            V.Parse(p);
            return V;
        }

        /// <summary>
        /// The layout logic matches Pong's: an optional ID, then base members, then this class's
        /// five fields through PackMembers.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer=new BinaryPacker();
            if(packID)
            {
                Packer.PackU32((uint)ID);
            }
            this.PackMembers(ref Packer);
            this.Data=Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // login_id is written first even though account is declared first. UnpackMembers,
            // DefaultToString and DefaultParse all keep this same order, and all four must change
            // together.
            packer.Pack_int64(this.login_id);
            
            packer.Pack_string(this.account);
            packer.Pack_string(this.invite_id);
            packer.Pack_string(this.verify);
            // The nested token is packed with false as the second argument, and UnpackMembers
            // reads it back with false. The two calls must agree so that the token and anything
            // placed after it line up.
            packer.PackProtocolBase(this.notify_token, false);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            // UnpackMembers runs on the same unpacker that may have just consumed the ID, so the
            // members start right after it.
            this.UnpackMembers(ref unpacker);
            this.UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            // Reads back in exactly PackMembers' order. Reading in any other order would give each
            // field the bytes written for another field.
            this.login_id=Unpacker.Get_int64();
            this.account=Unpacker.Get_string();
            this.invite_id=Unpacker.Get_string();
            this.verify=Unpacker.Get_string();
            // notify_token is replaced by whatever GetProtocolBase returns, so the instance
            // created by the field initializer is not reused after an unpack.
            this.notify_token=Unpacker.GetProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken>(false);
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            // The if controls only the brace wrap; the indented appends below run whatever the
            // base returned. With an empty base, login_id 255, account "abc" and empty invite_id
            // and verify, the text starts "ff,abc,,," and is followed by the braced token.
            if (p != string.Empty)
                p = "{" + p + "}" + ",";
                p += this.login_id.ToString("x") + ",";
                // Strings are appended as they are, with no quoting or escaping added here; only
                // the trailing comma separates them from the next value.
                p += this.account + ",";
                p += this.invite_id + ",";
                p += this.verify + ",";
                // notify_token starts as a fresh token, so this line can call ToString on it
                // even before the token is set or filled by unpacking or parsing.
                p += "{" + this.notify_token.ToString() + "}" + ",";
        
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p==string.Empty)
            {
                return true;
            }
            if (p[0]=='{')
            {
                string p2 = p.Substring(1);
                if (base.DefaultParse(ref p2))
                {
                    int i = p2.IndexOf("},");
                    if (i>=0)
                    {
                        p = p2.Substring(i+2);
                    }
                }
            }
            
            // Fields are consumed in the order DefaultToString wrote them. The first parser that
            // returns false ends the method with false, and the fields after it are not touched.
            if (!ProtocolBase.ParseLong(ref p,ref this.login_id))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseString(ref p,ref this.account))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.invite_id))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.verify))
            {
                return false;
            }
            // notify_token is passed as out, so the called parser must assign it before returning.
            // The field is therefore replaced even when that call returns false.
            if (!ProtocolBase.ParseProtocol<TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken>(ref p,out 	this.notify_token))
            {
                return false;
            }
        
            return true;
        }
    }
    /// <summary>
    /// source:map.xml
    /// </summary>
    public class M2C_MapLogin : ProtocolBase 
    {
        /// <summary>
        /// A single flag that stays false until packed data or parsed text sets it.
        /// </summary>
        public bool is_succeeded=false;
        /// <summary>
        /// Stamps the M2C_MapLogin ID used by the optional ID step in DefaultPack and
        /// DefaultUnpack.
        /// </summary>
        public M2C_MapLogin()
        {
            this.ID = ProtocolID.M2C_MapLogin; 
        }
        public static M2C_MapLogin Load(byte[] UnpackData)
        {
            M2C_MapLogin V = new M2C_MapLogin();
            V.Unpack(UnpackData);
            return V;
        }
        public static M2C_MapLogin Load(string p)
        {
            M2C_MapLogin V = new M2C_MapLogin();
            V.Parse(p);
            return V;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer=new BinaryPacker();
            if(packID)
            {
                Packer.PackU32((uint)ID);
            }
            this.PackMembers(ref Packer);
            this.Data=Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // The flag is the only member after the base. Its binary encoding is left to
            // Pack_boolean and must be read back by Get_boolean at the same position.
            packer.Pack_boolean(this.is_succeeded);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            this.UnpackMembers(ref unpacker);
            // As in the other classes, the recorded Index marks where reading stopped after the
            // flag.
            this.UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            this.is_succeeded=Unpacker.Get_boolean();
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "}" + ",";
                // Writes "1" for true and "0" for false, so a successful result reads "1," after
                // any base part.
                p += (this.is_succeeded?"1":"0") + ",";
        
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p==string.Empty)
            {
                return true;
            }
            if (p[0]=='{')
            {
                string p2 = p.Substring(1);
                if (base.DefaultParse(ref p2))
                {
                    int i = p2.IndexOf("},");
                    if (i>=0)
                    {
                        p = p2.Substring(i+2);
                    }
                }
            }
            
            // ParseBool reads the value written above. An empty input never reaches this point,
            // because the method returns true earlier and is_succeeded keeps its previous value.
            if (!ProtocolBase.ParseBool(ref p,ref this.is_succeeded))
            {
                return false;
            }
        
            return true;
        }
    }
    /// <summary>
    /// source:MapServer.xml
    // 玩家信息
    /// </summary>
    public class PlayerDBData : ProtocolBase 
    {
        /// <summary>
        /// Every numeric field starts at zero, every string starts empty, every array starts with
        /// length zero and both nested records start as new objects. None of these members is null
        /// on a fresh instance.
        /// </summary>
        public long login_id=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lPoints=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lFreePoints=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lTotalPoints=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lTotalFreePoints=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public byte cLevel=byte.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lExp=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public string pName=string.Empty;
        public uint uFlag=uint.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public byte cType=byte.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public byte cServant=byte.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lMoney=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lReputation=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lEnergy=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long EnergyNotify=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long ExtraEnergy=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        /// <summary>
        /// map holds uint values, and UnpackMembers reads it back with GetArray_uint32. Changing
        /// the element type here means changing that read, the PackArray call and the ParseArray
        /// call.
        /// </summary>
        public uint[] map=new uint[0];
        public long lLoginTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lLoginToday=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lVipTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        /// <summary>
        /// BattleData holds whole M2C_CreateBattle messages. It is read back by
        /// GetArray_ProtocolBase and parsed by ParseArray with that same element type.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.M2C_CreateBattle[] BattleData=new TELRELIN.Network.Protocols.GameClient.GameServer.M2C_CreateBattle[0];
        public string pMessage=string.Empty;
        public string pIPAddress=string.Empty;
        public string sAccount=string.Empty;
        public long lgovernmet=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lLeader=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public string pInviteId=string.Empty;
        public long lFriendNumber=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public int HeroLimit=int.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public int ItemLimit=int.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public int FriendLimitEx=int.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public uint uBuyEnergyTimes=uint.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lBuyEnergyTimesDate=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_HEROBOOK_DATA[] HeroBookList=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_HEROBOOK_DATA[0];
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_POINT_RECORD[] PointRecords=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_POINT_RECORD[0];
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_AWARD_RECORD[] AwardRecords=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_AWARD_RECORD[0];
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_WORLDBOSS_DATA WorldBoss=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_WORLDBOSS_DATA();
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_EXPLOREMAP_DATA[] ExploreMaps=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_EXPLOREMAP_DATA[0];
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_GUILDBOSS_RECORD_DATA[] GuildBossRecordList=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_GUILDBOSS_RECORD_DATA[0];
        /// <summary>
        /// WorldBoss and NotifyToken start as fresh objects, like notify_token in C2M_MapLogin,
        /// so DefaultToString can call ToString on them without setting them first.
        /// </summary>
        public TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken NotifyToken=new TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken();
        public long UpdateTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public byte cGetAchievement=byte.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lGetAchievementTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public byte cGoldFinger=byte.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lGoldFingerTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long lGuildPoint=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        /// <summary>
        /// Stamps the PlayerDBData ID. The Empty property below relies on this constructor for each
        /// new instance it returns.
        /// </summary>
        public PlayerDBData()
        {
            this.ID = ProtocolID.PlayerDBData; 
        }
        public static PlayerDBData Load(byte[] UnpackData)
        {
            PlayerDBData V = new PlayerDBData();
            V.Unpack(UnpackData);
            return V;
        }
        public static PlayerDBData Load(string p)
        {
            PlayerDBData V = new PlayerDBData();
            V.Parse(p);
            return V;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer=new BinaryPacker();
            if(packID)
            {
                Packer.PackU32((uint)ID);
            }
            this.PackMembers(ref Packer);
            this.Data=Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // The forty-six calls below define the binary layout. Inserting a member anywhere but
            // the end shifts every later one, so UnpackMembers, DefaultToString and DefaultParse
            // must change at the same position.
            packer.Pack_int64(this.login_id);
            packer.Pack_int64(this.lPoints);
            packer.Pack_int64(this.lFreePoints);
            packer.Pack_int64(this.lTotalPoints);
            packer.Pack_int64(this.lTotalFreePoints);
            // cLevel, cType, cServant, cGetAchievement and cGoldFinger go through Pack_byte, so
            // each holds 0 to 255.
            packer.Pack_byte(this.cLevel);
            packer.Pack_int64(this.lExp);
            packer.Pack_string(this.pName);
            packer.Pack_uint32(this.uFlag);
            packer.Pack_byte(this.cType);
            packer.Pack_byte(this.cServant);
            packer.Pack_int64(this.lMoney);
            packer.Pack_int64(this.lReputation);
            packer.Pack_int64(this.lEnergy);
            packer.Pack_int64(this.EnergyNotify);
            packer.Pack_int64(this.ExtraEnergy);
            packer.PackArray(this.map);
            packer.Pack_int64(this.lLoginTime);
            packer.Pack_int64(this.lLoginToday);
            packer.Pack_int64(this.lVipTime);
            packer.PackArray(this.BattleData);
            packer.Pack_string(this.pMessage);
            packer.Pack_string(this.pIPAddress);
            packer.Pack_string(this.sAccount);
            packer.Pack_int64(this.lgovernmet);
            packer.Pack_int64(this.lLeader);
            packer.Pack_string(this.pInviteId);
            packer.Pack_int64(this.lFriendNumber);
            // The three limits are signed 32-bit, unlike the 64-bit counters around them, and are
            // read back with Get_int32. Widening one of them changes the layout for every member
            // after it.
            packer.Pack_int32(this.HeroLimit);
            packer.Pack_int32(this.ItemLimit);
            packer.Pack_int32(this.FriendLimitEx);
            packer.Pack_uint32(this.uBuyEnergyTimes);
            packer.Pack_int64(this.lBuyEnergyTimesDate);
            packer.PackArray(this.HeroBookList);
            packer.PackArray(this.PointRecords);
            packer.PackArray(this.AwardRecords);
            // WorldBoss and NotifyToken are single nested records placed between the arrays. Both
            // are packed with false as the second argument, and GetProtocolBase reads them with
            // the same flag.
            packer.PackProtocolBase(this.WorldBoss, false);
            packer.PackArray(this.ExploreMaps);
            packer.PackArray(this.GuildBossRecordList);
            packer.PackProtocolBase(this.NotifyToken, false);
            packer.Pack_int64(this.UpdateTime);
            packer.Pack_byte(this.cGetAchievement);
            packer.Pack_int64(this.lGetAchievementTime);
            packer.Pack_byte(this.cGoldFinger);
            packer.Pack_int64(this.lGoldFingerTime);
            packer.Pack_int64(this.lGuildPoint);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            this.UnpackMembers(ref unpacker);
            this.UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            // Reads the forty-six members in PackMembers' order. A buffer that lacks a member, or
            // has an extra one, leaves every later read misaligned.
            this.login_id=Unpacker.Get_int64();
            this.lPoints=Unpacker.Get_int64();
            this.lFreePoints=Unpacker.Get_int64();
            this.lTotalPoints=Unpacker.Get_int64();
            this.lTotalFreePoints=Unpacker.Get_int64();
            this.cLevel=Unpacker.Get_byte();
            this.lExp=Unpacker.Get_int64();
            this.pName=Unpacker.Get_string();
            this.uFlag=Unpacker.Get_uint32();
            this.cType=Unpacker.Get_byte();
            this.cServant=Unpacker.Get_byte();
            this.lMoney=Unpacker.Get_int64();
            this.lReputation=Unpacker.Get_int64();
            this.lEnergy=Unpacker.Get_int64();
            this.EnergyNotify=Unpacker.Get_int64();
            this.ExtraEnergy=Unpacker.Get_int64();
            this.map=Unpacker.GetArray_uint32();
            this.lLoginTime=Unpacker.Get_int64();
            this.lLoginToday=Unpacker.Get_int64();
            this.lVipTime=Unpacker.Get_int64();
            this.BattleData=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.M2C_CreateBattle>();
            this.pMessage=Unpacker.Get_string();
            this.pIPAddress=Unpacker.Get_string();
            this.sAccount=Unpacker.Get_string();
            this.lgovernmet=Unpacker.Get_int64();
            this.lLeader=Unpacker.Get_int64();
            this.pInviteId=Unpacker.Get_string();
            this.lFriendNumber=Unpacker.Get_int64();
            this.HeroLimit=Unpacker.Get_int32();
            this.ItemLimit=Unpacker.Get_int32();
            this.FriendLimitEx=Unpacker.Get_int32();
            this.uBuyEnergyTimes=Unpacker.Get_uint32();
            this.lBuyEnergyTimesDate=Unpacker.Get_int64();
            this.HeroBookList=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_HEROBOOK_DATA>();
            this.PointRecords=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_POINT_RECORD>();
            this.AwardRecords=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_AWARD_RECORD>();
            // WorldBoss and, a few lines below, NotifyToken are replaced by the objects
            // GetProtocolBase returns, not filled in place.
            this.WorldBoss=Unpacker.GetProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_WORLDBOSS_DATA>(false);
            this.ExploreMaps=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_EXPLOREMAP_DATA>();
            this.GuildBossRecordList=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_GUILDBOSS_RECORD_DATA>();
            this.NotifyToken=Unpacker.GetProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken>(false);
            this.UpdateTime=Unpacker.Get_int64();
            this.cGetAchievement=Unpacker.Get_byte();
            this.lGetAchievementTime=Unpacker.Get_int64();
            this.cGoldFinger=Unpacker.Get_byte();
            this.lGoldFingerTime=Unpacker.Get_int64();
            this.lGuildPoint=Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "}" + ",";
                // Each number prints as lowercase hex: lMoney 1000 gives "3e8," and cLevel 10
                // gives "a,". A negative long prints as its 64-bit two's-complement hex, so -1
                // gives sixteen f characters.
                p += this.login_id.ToString("x") + ",";
                p += this.lPoints.ToString("x") + ",";
                p += this.lFreePoints.ToString("x") + ",";
                p += this.lTotalPoints.ToString("x") + ",";
                p += this.lTotalFreePoints.ToString("x") + ",";
                p += this.cLevel.ToString("x") + ",";
                p += this.lExp.ToString("x") + ",";
                p += this.pName + ",";
                p += this.uFlag.ToString("x") + ",";
                p += this.cType.ToString("x") + ",";
                p += this.cServant.ToString("x") + ",";
                p += this.lMoney.ToString("x") + ",";
                p += this.lReputation.ToString("x") + ",";
                p += this.lEnergy.ToString("x") + ",";
                p += this.EnergyNotify.ToString("x") + ",";
                p += this.ExtraEnergy.ToString("x") + ",";
                // Arrays and record lists go through ProtocolBase.ArrayToString, while the two
                // single nested records are wrapped in braces by hand further down.
                p += ProtocolBase.ArrayToString(this.map) + ",";
                p += this.lLoginTime.ToString("x") + ",";
                p += this.lLoginToday.ToString("x") + ",";
                p += this.lVipTime.ToString("x") + ",";
                p += ProtocolBase.ArrayToString(this.BattleData) + ",";
                p += this.pMessage + ",";
                p += this.pIPAddress + ",";
                p += this.sAccount + ",";
                p += this.lgovernmet.ToString("x") + ",";
                p += this.lLeader.ToString("x") + ",";
                p += this.pInviteId + ",";
                p += this.lFriendNumber.ToString("x") + ",";
                p += this.HeroLimit.ToString("x") + ",";
                p += this.ItemLimit.ToString("x") + ",";
                p += this.FriendLimitEx.ToString("x") + ",";
                p += this.uBuyEnergyTimes.ToString("x") + ",";
                p += this.lBuyEnergyTimesDate.ToString("x") + ",";
                p += ProtocolBase.ArrayToString(this.HeroBookList) + ",";
                p += ProtocolBase.ArrayToString(this.PointRecords) + ",";
                p += ProtocolBase.ArrayToString(this.AwardRecords) + ",";
                p += "{" + this.WorldBoss.ToString() + "}" + ",";
                p += ProtocolBase.ArrayToString(this.ExploreMaps) + ",";
                p += ProtocolBase.ArrayToString(this.GuildBossRecordList) + ",";
                p += "{" + this.NotifyToken.ToString() + "}" + ",";
                p += this.UpdateTime.ToString("x") + ",";
                p += this.cGetAchievement.ToString("x") + ",";
                p += this.lGetAchievementTime.ToString("x") + ",";
                p += this.cGoldFinger.ToString("x") + ",";
                p += this.lGoldFingerTime.ToString("x") + ",";
                p += this.lGuildPoint.ToString("x") + ",";
        
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p==string.Empty)
            {
                return true;
            }
            if (p[0]=='{')
            {
                string p2 = p.Substring(1);
                if (base.DefaultParse(ref p2))
                {
                    int i = p2.IndexOf("},");
                    if (i>=0)
                    {
                        p = p2.Substring(i+2);
                    }
                }
            }
            
            // Parses in the exact order DefaultToString wrote, one member per call, with p
            // shortened by each parser. The parser chosen for each member follows that member's
            // declared type.
            if (!ProtocolBase.ParseLong(ref p,ref this.login_id))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lPoints))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lFreePoints))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lTotalPoints))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lTotalFreePoints))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseByte(ref p,ref this.cLevel))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lExp))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.pName))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseUInt(ref p,ref this.uFlag))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseByte(ref p,ref this.cType))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseByte(ref p,ref this.cServant))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lMoney))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lReputation))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lEnergy))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.EnergyNotify))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.ExtraEnergy))
            {
                return false;
            }
            // Array members are passed as out, so each one is reassigned by ParseArray even when
            // the call returns false. Scalar members are passed by ref.
            if (!ProtocolBase.ParseArray(ref p,out 	this.map))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lLoginTime))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lLoginToday))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lVipTime))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.M2C_CreateBattle>(ref p,out 	this.BattleData))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.pMessage))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.pIPAddress))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.sAccount))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lgovernmet))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lLeader))
            {
                return false;
            }
            if (!ProtocolBase.ParseString(ref p,ref this.pInviteId))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lFriendNumber))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseInt(ref p,ref this.HeroLimit))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseInt(ref p,ref this.ItemLimit))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseInt(ref p,ref this.FriendLimitEx))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseUInt(ref p,ref this.uBuyEnergyTimes))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lBuyEnergyTimesDate))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_HEROBOOK_DATA>(ref p,out 	this.HeroBookList))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_POINT_RECORD>(ref p,out 	this.PointRecords))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_AWARD_RECORD>(ref p,out 	this.AwardRecords))
            {
                return false;
            }
            if (!ProtocolBase.ParseProtocol<TELRELIN.Network.Protocols.GameClient.GameServer.DB_WORLDBOSS_DATA>(ref p,out 	this.WorldBoss))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_EXPLOREMAP_DATA>(ref p,out 	this.ExploreMaps))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_GUILDBOSS_RECORD_DATA>(ref p,out 	this.GuildBossRecordList))
            {
                return false;
            }
            // Reaching NotifyToken means every earlier member has parsed. If this call fails, the
            // trailing time, achievement and guild point members keep their previous values.
            if (!ProtocolBase.ParseProtocol<TELRELIN.Network.Protocols.GameClient.GameServer.C2A_NotifyToken>(ref p,out 	this.NotifyToken))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.UpdateTime))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseByte(ref p,ref this.cGetAchievement))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lGetAchievementTime))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseByte(ref p,ref this.cGoldFinger))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lGoldFingerTime))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.lGuildPoint))
            {
                return false;
            }
        
            return true;
        }
        /// <summary>
        /// Builds a new instance on every read, so two reads never share an object. Changing what
        /// one read returned does not affect the next read, which again starts from the zero
        /// defaults.
        /// </summary>
        public static PlayerDBData Empty{
            get{
                return new PlayerDBData();
            }
        }
    }
    /// <summary>
    /// source:MapServer.xml
    // 探索出征玩家的数据
    /// </summary>
    public class DB_EXPLORE_DATA : ProtocolBase 
    {
        /// <summary>
        /// Two members after the base, an unsigned ID and a 64-bit end time, packed, printed and
        /// parsed in that order.
        /// </summary>
        public uint ExploreID=uint.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long EndTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public DB_EXPLORE_DATA()
        {
            this.ID = ProtocolID.DB_EXPLORE_DATA; 
        }
        public static DB_EXPLORE_DATA Load(byte[] UnpackData)
        {
            DB_EXPLORE_DATA V = new DB_EXPLORE_DATA();
            V.Unpack(UnpackData);
            return V;
        }
        public static DB_EXPLORE_DATA Load(string p)
        {
            DB_EXPLORE_DATA V = new DB_EXPLORE_DATA();
            V.Parse(p);
            return V;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer=new BinaryPacker();
            if(packID)
            {
                Packer.PackU32((uint)ID);
            }
            this.PackMembers(ref Packer);
            this.Data=Packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // Pack_uint32 for ExploreID pairs with Get_uint32 and ParseUInt below. Changing the
            // field's type means changing all three calls.
            packer.Pack_uint32(this.ExploreID);
            packer.Pack_int64(this.EndTime);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            this.UnpackMembers(ref unpacker);
            // The recorded Index marks the position just after EndTime, or after the base members
            // if they come last.
            this.UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            this.ExploreID=Unpacker.Get_uint32();
            this.EndTime=Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "}" + ",";
                // With empty base text, ExploreID 12 and EndTime 0, the result is "c,0,".
                p += this.ExploreID.ToString("x") + ",";
                p += this.EndTime.ToString("x") + ",";
        
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p==string.Empty)
            {
                return true;
            }
            if (p[0]=='{')
            {
                string p2 = p.Substring(1);
                if (base.DefaultParse(ref p2))
                {
                    int i = p2.IndexOf("},");
                    if (i>=0)
                    {
                        p = p2.Substring(i+2);
                    }
                }
            }
            
            // After the optional braced base part, ExploreID and then EndTime are consumed. A
            // false result from either parser stops parsing, and if ExploreID fails, EndTime keeps
            // its previous value.
            if (!ProtocolBase.ParseUInt(ref p,ref this.ExploreID))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.EndTime))
            {
                return false;
            }
        
            return true;
        }
    }
    /// <summary>
    /// source:MapServer.xml
    // 探索界面玩家的数据keyid用的是ExploreID
    /// </summary>
    public class DB_EXPLOREMAP_DATA : ProtocolBase 
    {
        /// <summary>
        /// Seven members follow the base in the order ExploreID, AwardCount, Treasures,
        /// ExploreHeros, EndTime, NotifyID, TreasureNotifys. Here the binary order matches the
        /// declaration order, unlike in C2M_MapLogin, and all arrays start empty.
        /// </summary>
        public uint ExploreID=uint.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public int AwardCount=int.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public TELRELIN.Network.Protocols.GameClient.GameServer.DB_TREASURE_DATA[] Treasures=new TELRELIN.Network.Protocols.GameClient.GameServer.DB_TREASURE_DATA[0];
        /// <summary>
        /// ExploreHeros and TreasureNotifys are arrays of long, read back with GetArray_int64,
        /// while Treasures holds nested DB_TREASURE_DATA records read with GetArray_ProtocolBase.
        /// </summary>
        public long[] ExploreHeros=new long[0];
        /// <summary>
        /// IsExploreEnd compares this value with DateTime.Ticks, which counts 100-nanosecond
        /// intervals. A value stored in any other unit makes that check compare unlike quantities.
        /// </summary>
        public long EndTime=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long NotifyID=long.Parse("0",System.Globalization.NumberStyles.HexNumber);
        public long[] TreasureNotifys=new long[0];
        /// <summary>
        /// Stamps the DB_EXPLOREMAP_DATA ID. PlayerDBData holds records of this type in its
        /// ExploreMaps array.
        /// </summary>
        public DB_EXPLOREMAP_DATA()
        {
            this.ID = ProtocolID.DB_EXPLOREMAP_DATA; 
        }
        public static DB_EXPLOREMAP_DATA Load(byte[] UnpackData)
        {
            DB_EXPLOREMAP_DATA V = new DB_EXPLOREMAP_DATA();
            V.Unpack(UnpackData);
            return V;
        }
        public static DB_EXPLOREMAP_DATA Load(string p)
        {
            DB_EXPLOREMAP_DATA V = new DB_EXPLOREMAP_DATA();
            V.Parse(p);
            return V;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer=new BinaryPacker();
            if(packID)
            {
                Packer.PackU32((uint)ID);
            }
            this.PackMembers(ref Packer);
            this.Data=Packer.GetBuffer();
        }

        /// <summary>
        /// Writes members in declaration order after the base. UnpackMembers, DefaultToString and
        /// DefaultParse follow the same seven steps.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_uint32(this.ExploreID);
            packer.Pack_int32(this.AwardCount);
            packer.PackArray(this.Treasures);
            packer.PackArray(this.ExploreHeros);
            packer.Pack_int64(this.EndTime);
            packer.Pack_int64(this.NotifyID);
            packer.PackArray(this.TreasureNotifys);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                this.ID = (ProtocolID)unpacker.GetU32();
            }
            this.UnpackMembers(ref unpacker);
            this.UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            // Each Get call consumes what the matching Pack call wrote. The three array reads use
            // the element types the arrays were packed with.
            this.ExploreID=Unpacker.Get_uint32();
            this.AwardCount=Unpacker.Get_int32();
            this.Treasures=Unpacker.GetArray_ProtocolBase<TELRELIN.Network.Protocols.GameClient.GameServer.DB_TREASURE_DATA>();
            this.ExploreHeros=Unpacker.GetArray_int64();
            this.EndTime=Unpacker.Get_int64();
            this.NotifyID=Unpacker.Get_int64();
            this.TreasureNotifys=Unpacker.GetArray_int64();
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "}" + ",";
                // With empty base text, ExploreID 3, AwardCount 16, EndTime 255 and NotifyID 0,
                // the text is "3,10,", then the two array texts, then "ff,0,", then the
                // TreasureNotifys text.
                p += this.ExploreID.ToString("x") + ",";
                p += this.AwardCount.ToString("x") + ",";
                p += ProtocolBase.ArrayToString(this.Treasures) + ",";
                p += ProtocolBase.ArrayToString(this.ExploreHeros) + ",";
                p += this.EndTime.ToString("x") + ",";
                p += this.NotifyID.ToString("x") + ",";
                p += ProtocolBase.ArrayToString(this.TreasureNotifys) + ",";
        
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p==string.Empty)
            {
                return true;
            }
            if (p[0]=='{')
            {
                string p2 = p.Substring(1);
                if (base.DefaultParse(ref p2))
                {
                    int i = p2.IndexOf("},");
                    if (i>=0)
                    {
                        p = p2.Substring(i+2);
                    }
                }
            }
            
            // Members are parsed in the order written above. Treasures, ExploreHeros and
            // TreasureNotifys are passed as out and so are reassigned even on failure, while the
            // scalar members use ref.
            if (!ProtocolBase.ParseUInt(ref p,ref this.ExploreID))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseInt(ref p,ref this.AwardCount))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseArray<TELRELIN.Network.Protocols.GameClient.GameServer.DB_TREASURE_DATA>(ref p,out 	this.Treasures))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray(ref p,out 	this.ExploreHeros))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.EndTime))
            {
                return false;
            }
            
            if (!ProtocolBase.ParseLong(ref p,ref this.NotifyID))
            {
                return false;
            }
            if (!ProtocolBase.ParseArray(ref p,out 	this.TreasureNotifys))
            {
                return false;
            }
        
            return true;
        }
        /// <summary>
        ///  
        ///     强制监测探索是否为已经完成.
        ///     外部读取探索数据的时候要调用这个方法检测探索是否完成了.
        ///     
        /// </summary>
        public bool IsExploreEnd(DateTime SystemTime) {
            // Returns true once SystemTime.Ticks reaches EndTime, the exact tick included. With
            // EndTime left at 0, any DateTime counts as ended because Ticks is never negative.
            // Ticks ignores the DateTime's Kind, so the caller must pass a time on the same clock,
            // local or UTC, that EndTime was taken from.
            return SystemTime.Ticks >= this.EndTime;
        }
    }
}
