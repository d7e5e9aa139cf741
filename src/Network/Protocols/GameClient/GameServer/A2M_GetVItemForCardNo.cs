/*
 * Carries a reply for one login number. It holds a success byte and a set of reward values:
 * reputation, money, points, action points, experience, an item ID, a hero ID and a rarity byte.
 * PackMembers and UnpackMembers use one fixed field order for the binary form. DefaultToString and
 * DefaultParse use the same order for the comma-separated text form, after whatever the base class
 * adds. Load turns either form into a new instance. DefaultPack stores its result in Data, and
 * DefaultUnpack records how far it read in UnpackedIndex.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 中央的返回实物兑换结果消息
    /// </summary>
    public class A2M_GetVItemForCardNo : ProtocolBase
    {
        /// <summary>
        /// 登陆序列号
        /// </summary>
        public long LoginID;			
        /// <summary>
        /// 是否操作成功
        /// </summary>
        public byte Result;			
        /// <summary>
        /// 信誉度
        /// </summary>
        public UInt32 Reputation;	
        /// <summary>
        /// 金钱
        /// </summary>
        public UInt32 Money;		
       /// <summary>
       /// 点数
       /// </summary>
        public UInt32 Point;
       /// <summary>
       /// 行动力
       /// </summary>
        public UInt32 AP;    
       /// <summary>
       /// 经验
       /// </summary>
        public UInt32 EXP;		
       /// <summary>
       /// 道具ID
       /// </summary>
        public UInt32 ItemID;	
       /// <summary>
       /// 角色ID
       /// </summary>
        public UInt32 HeroID;	
       /// <summary>
       /// 道具、武器、角色的稀有度
       /// </summary>
        public byte Rank;     

        /// <summary>
        /// 构造
        /// </summary>
        public A2M_GetVItemForCardNo()
            : base()
        {
            // DefaultPack writes this ID as a leading unsigned 32-bit value when packID is true.
            // DefaultUnpack replaces it from the buffer when unpackID is true.
            ID = ProtocolID.A2M_GetVItemForCardNo;
        }
        public static A2M_GetVItemForCardNo Load(byte[] UnpackData)
        {
            A2M_GetVItemForCardNo newProtocol = new A2M_GetVItemForCardNo();
            // Unpack is the base-class entry point. The instance is returned as it stands once
            // that call ends.
            newProtocol.Unpack(UnpackData);
            return newProtocol;
        }
        public static A2M_GetVItemForCardNo Load(string p)
        {
            A2M_GetVItemForCardNo newProtocol = new A2M_GetVItemForCardNo();
            // Parse is the base-class text entry point. Load returns the instance without checking
            // the outcome.
            newProtocol.Parse(p);
            return newProtocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker bp = new BinaryPacker();
            if (packID)
            {
                bp.PackU32((uint)ID);
            }
            // The members go right after the optional ID. A buffer packed with packID false must
            // be unpacked with unpackID false, or the first field is read as the ID.
            PackMembers(ref bp);
            this.Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The layout after the base members is LoginID as int64, Result as a byte, seven
            // uint32 values from Reputation to HeroID, and finally Rank as a byte.
            base.PackMembers(ref packer);
            packer.Pack_int64(LoginID);
            packer.Pack_byte(Result);
            packer.Pack_uint32(Reputation);
            packer.Pack_uint32(Money);
            packer.Pack_uint32(Point);
            packer.Pack_uint32(AP);
            packer.Pack_uint32(EXP);
            packer.Pack_uint32(ItemID);
            packer.Pack_uint32(HeroID);
            packer.Pack_byte(Rank);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            // Fields are read in exactly the order PackMembers writes them. Adding a field to one
            // method and not the other misaligns every value after it.
            base.UnpackMembers(ref Unpacker);
            LoginID = Unpacker.Get_int64();
            Result = Unpacker.Get_byte();
            Reputation = Unpacker.Get_uint32();
            Money = Unpacker.Get_uint32();
            Point = Unpacker.Get_uint32();
            AP = Unpacker.Get_uint32();
            EXP = Unpacker.Get_uint32();
            ItemID = Unpacker.Get_uint32();
            HeroID = Unpacker.Get_uint32();
            Rank = Unpacker.Get_byte();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // Every value is written in hex with a trailing comma, so Money 1000 becomes "3e8,". A
            // zero field still takes "0,", which keeps the field positions fixed for DefaultParse.
            result = result + LoginID.ToString("x") + ",";
            result = result + Result.ToString("x") + ",";
            result = result + Reputation.ToString("x") + ",";
            result = result + Money.ToString("x") + ",";
            result = result + Point.ToString("x") + ",";
            result = result + AP.ToString("x") + ",";
            result = result + EXP.ToString("x") + ",";
            result = result + ItemID.ToString("x") + ",";
            result = result + HeroID.ToString("x") + ",";
            result = result + Rank.ToString("x") + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // An empty string counts as success and leaves every field at its current value.
            if (p == string.Empty)
            {
                return true;
            }
            // The base text sits inside braces. p skips past "}," only when base.DefaultParse
            // returns true and that marker exists.
            if (p[0] == '{')
            {
                string param = p.Substring(1);
                if (base.DefaultParse(ref param))
                {
                    int p1 = param.IndexOf("},");
                    if (p1 >= 0)
                    {
                        p = param.Substring(p1 + 2);
                    }
                }
            }
            // The parse order mirrors DefaultToString. The first field that fails ends the parse
            // with false, and later fields stay untouched.
            if (!ParseLong(ref p, ref LoginID))
            {
                return false;
            }
            if (!ParseByte(ref p, ref Result))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref Reputation))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref Money))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref Point))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref AP))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref EXP))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref ItemID))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref HeroID))
            {
                return false;
            }
            if (!ParseByte(ref p, ref Rank))
            {
                return false;
            }
            return true;
        }
    }
}
