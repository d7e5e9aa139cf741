/*
 * Carries a lock type byte and a result description string in a binary form and a comma-separated
 * text form. Load builds an instance from a buffer or a string. DefaultPack and DefaultUnpack wrap
 * PackMembers and UnpackMembers, which must keep cLockType before pResult. DefaultToString and
 * DefaultParse follow the same order after the base section.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_AccountLock : ProtocolBase
    {
        public byte cLockType;				// 锁类型 (参照UACCLOCKTYPE定义)
        public string pResult = string.Empty;				// 操作描述

        public M2C_AccountLock()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.M2C_AccountLock;
        }

        public static M2C_AccountLock Load(byte[] UnpackData)
        {
            M2C_AccountLock pNewProtocol = new M2C_AccountLock();
            pNewProtocol.Unpack(UnpackData);
            return pNewProtocol;
        }
        public static M2C_AccountLock Load(string p)
        {
            M2C_AccountLock pNewProtocol = new M2C_AccountLock();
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
            // The order after the base members is cLockType, then pResult. UnpackMembers must read
            // them in that order.
            base.PackMembers(ref packer);
            packer.Pack_byte(cLockType);
            packer.Pack_string(pResult);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex holds the reader's position after pResult.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            cLockType = Unpacker.Get_byte();
            pResult = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // The lock type is written in hex, so 11 becomes "b,". The description is appended as
            // stored, followed by a comma.
            result = result + cLockType.ToString("x") + ",";
            result = result + pResult + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves both fields unchanged.
                return true;
            }
            // The base section is skipped only when base.DefaultParse returns true and "}," is
            // found.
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
            // A failure on the lock type returns false before pResult is touched.
            if (!ParseByte(ref p, ref cLockType))
            {
                return false;
            }
            if (!ParseString(ref p, ref pResult))
            {
                return false;
            }
            return true;
        }
    }
}
