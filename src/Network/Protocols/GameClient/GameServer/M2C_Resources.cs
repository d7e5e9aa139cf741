using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 资源通知
    /// </summary>
    public class M2C_Resources : ProtocolBase
    {
        public byte level;
        public long exp;
        public long money;
        public long reputation;
        public float energy;
        public long extraenergy;
        public long lGuildPoint;

        public M2C_Resources()
        {
            ID = ProtocolID.M2C_Resources;
        }

        public static M2C_Resources Load(byte[] UnpackData)
        {
            M2C_Resources p = new M2C_Resources();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static M2C_Resources Load(string p)
        {
            M2C_Resources tp = new M2C_Resources();
            tp.Parse(p);
            return tp;
        }
#endif

        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();

            if (packID)
            {
                packer.PackU32((uint)ID);
            }

            PackMembers(ref packer);

            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_byte(level);
            packer.Pack_int64(exp);
            packer.Pack_int64(money);
            packer.Pack_int64(reputation);
            packer.Pack_single(energy);
            packer.Pack_int64(extraenergy);
            packer.Pack_int64(lGuildPoint);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker packer = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)packer.GetU32();
            }

            UnpackMembers(ref packer);

            UnpackedIndex = packer.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            level = Unpacker.Get_byte();
            exp = Unpacker.Get_int64();
            money = Unpacker.Get_int64();
            reputation = Unpacker.Get_int64();
            energy = Unpacker.Get_single();
            extraenergy = Unpacker.Get_int64();
            lGuildPoint = Unpacker.Get_int64();
        }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if(ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += level.ToString("x") + ",";
            ret += exp.ToString("x") + ",";
            ret += money.ToString("x") + ",";
            ret += reputation.ToString("x") + ",";
            ret += energy.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
            ret += extraenergy.ToString("x") + ",";
            ret += lGuildPoint.ToString("x") + ",";
            return ret;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;

            if (p[0] == '{')
            {
                string checkStr = p.Substring(1);
                if (base.DefaultParse(ref checkStr))
                {
                    int nFindIndex = checkStr.IndexOf("},");
                    if (nFindIndex >= 0)
                    {
                        p = checkStr.Substring(nFindIndex + 2);
                    }
                }
            }
        
            if (!ParseByte(ref p, ref level)) return false;
            if (!ParseLong(ref p, ref exp)) return false;
            if (!ParseLong(ref p, ref money)) return false;
            if (!ParseLong(ref p, ref reputation)) return false;
            if (!ParseFloat(ref p, ref energy)) return false;
            if (!ParseLong(ref p, ref extraenergy)) return false;
            if (!ParseLong(ref p, ref lGuildPoint)) return false;
            return true;
        }
#endif
    }
}
