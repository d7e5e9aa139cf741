/*
 * Carries a lock type byte and a lock number string, with no login number, in a binary form and a
 * comma-separated text form. Load builds an instance from a buffer or a string. DefaultPack and
 * DefaultUnpack wrap PackMembers and UnpackMembers, which must keep the same field order.
 * DefaultToString and DefaultParse share that order as well, after the base-class section.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_AccountLock : ProtocolBase
    {
        public byte cLockType;				// 锁类型 (参照UACCLOCKTYPE定义)
        public string pLockID = string.Empty;				// 锁编号

        public C2M_AccountLock()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.C2M_AccountLock;
        }

        public static C2M_AccountLock Load(byte[] UnpackData)
        {
            C2M_AccountLock pNewProtocol = new C2M_AccountLock();
            pNewProtocol.Unpack(UnpackData);
            return pNewProtocol;
        }
        public static C2M_AccountLock Load(string p)
        {
            C2M_AccountLock pNewProtocol = new C2M_AccountLock();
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
            PackMembers(ref bp);
            Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The order after the base members is cLockType, then pLockID. UnpackMembers must read
            // them in that order.
            base.PackMembers(ref packer);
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
            // The lock type is written in hex, so 10 becomes "a,". The lock number is appended as
            // stored, followed by a comma.
            result = result + cLockType.ToString("x") + ",";
            result = result + pLockID + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves both fields unchanged.
                return true;
            }
            // p moves past the base section only when the base parse succeeds and a "}," follows
            // it.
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
            // A failure on the lock type returns false before pLockID is touched.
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
