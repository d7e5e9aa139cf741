/*
 * Converts a record between two users to and from a binary buffer and comma-separated text, and
 * reads some of its fields with helper methods. IsLock and SetLock use the top bit of flag.
 * IsColding compares a caller's time with ColdTime. IsSendEnergy and IsGetEnergy turn tick counts
 * into DateTime values and compare calendar days. Callers must pass NowTime in the same tick units
 * as the stored times.
 */
using UnityEngine;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class M2C_DB_FRIEND_DATA : ProtocolBase
	{
        public long lUniqueID;	//唯一ID
        public string pUserName = string.Empty;		//第一个人
        public string pUserID = string.Empty;
        public string pFriendName = string.Empty;	//第二个人
        public string pFriendID = string.Empty;
        public byte cLevel;
        public byte Type;		//关系
        /// <summary>
        /// Bit 31 of flag is the lock bit. SetLock changes only that bit and keeps the other 31
        /// bits.
        /// </summary>
        public uint flag;
        public DB_HERO_DATA Leader = new DB_HERO_DATA();     //城主队长数据
        public long lLoginTime;	//好友buddy的上次登录时间
        public long ColdTime;	//好友buddy的冷却时间
        /// <summary>
        /// The energy helpers read the send and receive times as DateTime ticks, where 0 means no
        /// value.
        /// </summary>
        public long lUserSendTime;
        public long lFriendRecieveTime;
        public long lFriendSendTime;
        public long lUserRecieveTime;
        public M2C_DB_FRIEND_DATA()
        {
            ID = ProtocolID.M2C_DB_FRIEND_DATA;
        }
        public static M2C_DB_FRIEND_DATA Load(byte[] UnpackData)
        {
            M2C_DB_FRIEND_DATA obj = new M2C_DB_FRIEND_DATA();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static M2C_DB_FRIEND_DATA Load(string p)
        {
            M2C_DB_FRIEND_DATA obj = new M2C_DB_FRIEND_DATA();
            obj.Parse(p);
            return obj;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // The reader's unpackID must match packID, or every later field is read four bytes
            // off.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The binary order is lUniqueID, the four strings, cLevel, Type, flag, Leader, then
            // the six times. UnpackMembers mirrors it exactly.
            base.PackMembers(ref packer);
			packer.Pack_int64(lUniqueID);
			packer.Pack_string(pUserName);
			packer.Pack_string(pUserID);
			packer.Pack_string(pFriendName);
			packer.Pack_string(pFriendID);
			packer.Pack_byte(cLevel);
			packer.Pack_byte(Type);
			packer.Pack_uint32(flag);
			// The false flag matches GetProtocolBase<DB_HERO_DATA>(false) on read.
			packer.PackProtocolBase(Leader, false);
            packer.Pack_int64(lLoginTime);
            packer.Pack_int64(ColdTime);
            packer.Pack_int64(lUserSendTime);
            packer.Pack_int64(lFriendRecieveTime);
            packer.Pack_int64(lFriendSendTime);
            packer.Pack_int64(lUserRecieveTime);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // UnpackedIndex keeps the position after lUserRecieveTime.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
			lUniqueID = Unpacker.Get_int64();
			pUserName = Unpacker.Get_string();
			pUserID = Unpacker.Get_string();
			pFriendName = Unpacker.Get_string();
			pFriendID = Unpacker.Get_string();
			cLevel = Unpacker.Get_byte();
			Type = Unpacker.Get_byte();
			flag = Unpacker.Get_uint32();
			Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
            lLoginTime = Unpacker.Get_int64();
            ColdTime = Unpacker.Get_int64();
            lUserSendTime = Unpacker.Get_int64();
            lFriendRecieveTime = Unpacker.Get_int64();
            lFriendSendTime = Unpacker.Get_int64();
            lUserRecieveTime = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "},";
			// Numbers are written in lowercase hex. For example, a flag with only the lock bit set
			// becomes "80000000,".
			p += lUniqueID.ToString("x") + ",";
			p += pUserName + ",";
			p += pUserID + ",";
			p += pFriendName + ",";
			p += pFriendID + ",";
			p += cLevel.ToString("x") + ",";
			p += Type.ToString("x") + ",";
			p += flag.ToString("x") + ",";
			// Leader is wrapped in braces. The field initializer keeps it non-null for a new
			// object.
			p += "{" + Leader.ToString() + "},";
            p += lLoginTime.ToString("x") + ",";
            p += ColdTime.ToString("x") + ",";
            p += lUserSendTime.ToString("x") + ",";
            p += lFriendRecieveTime.ToString("x") + ",";
            p += lFriendSendTime.ToString("x") + ",";
            p += lUserRecieveTime.ToString("x") + ",";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true and changes nothing.
            if (p == string.Empty)
                return true;
            // p advances past the first "}," following the base block only when the base parse
            // succeeds.
            if (p[0] == '{')
            {
                string tempParseString = p.Substring(1);
                if (base.DefaultParse(ref tempParseString))
                {
                    int ends = tempParseString.IndexOf("},");
                    if (ends >= 0)
                        p = tempParseString.Substring(ends + 2);
                }
            }
            // The fields are read in the written order through lUserRecieveTime. The first failure
            // returns false, and earlier fields keep their parsed values.
            if (!ParseLong(ref p, ref lUniqueID))
                return false;
            if (!ParseString(ref p, ref pUserName))
                return false;
            if (!ParseString(ref p, ref pUserID))
                return false;
            if (!ParseString(ref p, ref pFriendName))
                return false;
            if (!ParseString(ref p, ref pFriendID))
                return false;
            if (!ParseByte(ref p, ref cLevel))
                return false;
            if (!ParseByte(ref p, ref Type))
                return false;
            if (!ParseUInt(ref p, ref flag))
                return false;
            if (!ParseProtocol<DB_HERO_DATA>(ref p, out Leader))
                return false;
            if (!ParseLong(ref p, ref lLoginTime))
                return false;
            if (!ParseLong(ref p, ref ColdTime))
                return false;
            if (!ParseLong(ref p, ref lUserSendTime))
                return false;
            if (!ParseLong(ref p, ref lFriendRecieveTime))
                return false;
            if (!ParseLong(ref p, ref lFriendSendTime))
                return false;
            if (!ParseLong(ref p, ref lUserRecieveTime))
                return false;
            return true;
        }
        public bool IsLock()
        {
            // 2147483648 is 0x80000000, the top bit of the 32-bit flag.
            if ((flag & 2147483648) != 0)
                return true;
            return false;
        }
        public void SetLock(bool Lock)
        {
            // OR sets the top bit. AND with ~0x80000000 (that is, 0x7FFFFFFF) clears it. Other
            // bits are left unchanged either way.
            if (Lock)
                flag |= 2147483648;
            else
                flag &= ~(uint)2147483648;
        }
        public bool IsColding(long NowTime)
        {
            // A ColdTime of 0 means no cooldown. Otherwise the result is true only while NowTime
            // is below ColdTime. For example, with ColdTime 500, NowTime 400 gives true and
            // NowTime 500 gives false.
            if (ColdTime==0)
                return false;
            if (NowTime >= ColdTime)
                return false;
            return true;
        }

        public bool IsSendEnergy(long NowTime)
        {
            // A send time of 0 means nothing was sent, so the result is false.
            if (lUserSendTime ==0)
                return false;
            // The DateTime(long) constructor takes ticks and throws ArgumentOutOfRangeException
            // for negative values or values beyond its maximum. Date drops the time of day, so any
            // two times on the same calendar day count as equal.
            System.DateTime a = new System.DateTime(NowTime);
            System.DateTime b=new System.DateTime(lUserSendTime);
            return a.Date==b.Date;
        }
        /// <summary>
        /// Returns 0 when the friend has not sent today. Returns 1 when the friend sent today and
        /// the user has not received today, either because the receive time is 0 or because it
        /// falls on another day. Returns -1 when both the send and the receive fall on today.
        /// </summary>
        public int IsGetEnergy(long NowTime)
        {
            if (lFriendSendTime==0)
                return 0;
            System.DateTime a = new System.DateTime(NowTime);
            System.DateTime b = new System.DateTime(lFriendSendTime);
            if (a.Date != b.Date)
                return 0;
            if (lUserRecieveTime==0)
                return 1;
            System.DateTime c = new System.DateTime(lUserRecieveTime);
            if (c.Date != a.Date)
                return 1;
            return -1;
        }

	}
}
