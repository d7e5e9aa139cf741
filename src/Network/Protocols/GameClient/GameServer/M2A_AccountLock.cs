/*
 * Carries a login number, a lock type byte and a lock number string in a binary form and a
 * comma-separated text form. Load builds an instance from a buffer or a string. DefaultPack and
 * DefaultUnpack wrap PackMembers and UnpackMembers, which must list lLoginID, cLockType and
 * pLockID in the same order. DefaultToString and DefaultParse keep that order as well, after the
 * base section.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_AccountLock : ProtocolBase
    {
        public long lLoginID;				// 登录序号
        public byte cLockType;				// 锁类型 (参照UACCLOCKTYPE定义)
        public string pLockID = string.Empty;				// 锁编号

        public M2A_AccountLock()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.M2A_AccountLock;
        }

        public static M2A_AccountLock Load(byte[] UnpackData)
        {
            M2A_AccountLock pNewProtocol = new M2A_AccountLock();
            pNewProtocol.Unpack(UnpackData);
            return pNewProtocol;
        }
        public static M2A_AccountLock Load(string p)
        {
            M2A_AccountLock pNewProtocol = new M2A_AccountLock();
            pNewProtocol.Parse(p);
            return pNewProtocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker bp = new BinaryPacker();
            if (packID)
            {
                bp.PackU32((uint)ID);
            }
            // The members follow the optional ID. A buffer packed without the ID must be unpacked
            // with unpackID false.
            PackMembers(ref bp);
            Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The order after the base members is lLoginID, cLockType, then pLockID. UnpackMembers
            // must read them in that order.
            packer.Pack_int64(lLoginID);
            packer.Pack_byte(cLockType);
            packer.Pack_string(pLockID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex holds the reader's position after pLockID.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
            cLockType = Unpacker.Get_byte();
            pLockID = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // Numbers are written in hex, so login number 4096 becomes "1000,". The lock number is
            // appended as stored, followed by a comma.
            result = result + lLoginID.ToString("x") + ",";
            result = result + cLockType.ToString("x") + ",";
            result = result + pLockID + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves all three fields unchanged.
                return true;
            }
            // The base section is skipped only when base.DefaultParse returns true and "},"
            // follows it.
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
            // The first field that fails returns false, and the fields after it keep their earlier
            // values.
            if (!ParseLong(ref p, ref lLoginID))
            {
                return false;
            }
            if (!ParseByte(ref p, ref cLockType))
            {
                return false;
            }
            if (!ParseString(ref p, ref pLockID))
            {
                return false;
            }
            return true;
        }
    }
}
