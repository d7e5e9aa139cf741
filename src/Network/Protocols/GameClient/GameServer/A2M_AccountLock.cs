/*
 * Holds one message made of a login number, a lock type byte and a result string. It can be read
 * from or written to two forms: a binary buffer and a comma-separated text line. Load builds an
 * instance from either form. DefaultPack and DefaultUnpack wrap PackMembers and UnpackMembers, and
 * those two must list the fields in the same order. DefaultToString and DefaultParse also share
 * one field order. In every form the base-class members come before this class's fields.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_AccountLock : ProtocolBase
    {
        public long lLoginID;				// 登录序号
        public byte cLockType;				// 锁类型 (参照UACCLOCKTYPE定义)
        public string pResult = string.Empty;				// 操作结果

        public A2M_AccountLock()
        {
            // DefaultPack writes this ID first, as an unsigned 32-bit value, when packID is true.
            // DefaultUnpack overwrites it from the buffer when unpackID is true.
            ID = ProtocolID.A2M_AccountLock;
        }

        public static A2M_AccountLock Load(byte[] UnpackData)
        {
            A2M_AccountLock pNewProtocol = new A2M_AccountLock();
            pNewProtocol.Unpack(UnpackData);
            return pNewProtocol;
        }
        public static A2M_AccountLock Load(string p)
        {
            A2M_AccountLock pNewProtocol = new A2M_AccountLock();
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
            // The fields follow the optional ID. A reader must know whether the ID was written,
            // because DefaultUnpack only reads it when unpackID is true.
            PackMembers(ref bp);
            Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The binary order is the base members, then lLoginID, cLockType and pResult.
            // UnpackMembers reads the same sequence, so moving a field here without moving it
            // there shifts every later value.
            packer.Pack_int64(lLoginID);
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
            // UnpackedIndex holds the unpacker's position after the last field was read.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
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
            // Numbers are written as lowercase hex with no prefix, so a login number of 255
            // becomes "ff,". A negative long comes out as its 16-digit two's-complement form.
            result = result + lLoginID.ToString("x") + ",";
            result = result + cLockType.ToString("x") + ",";
            result = result + pResult + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }
            // A leading brace marks the base section that DefaultToString wraps as "{...},". p
            // moves past the closing "}," only when the base parse succeeds and that marker is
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
            // Each helper takes p by reference. The first field that fails ends the parse with
            // false, and the fields after it keep their earlier values.
            if (!ParseLong(ref p, ref lLoginID))
            {
                return false;
            }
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
