using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 玩家通知token
    /// </summary>
    public class C2A_NotifyToken : ProtocolBase
    {
        public const byte PLATFORM_EDITOR = 0;
        public const byte PLATFORM_ANDROID = 1;
        public const byte PLATFORM_IPHONE = 2;

        public const byte TYPE_SOLO = 0;
        public const byte TYPE_ALL = 1;

        public byte platform;
        public string token = string.Empty;
        public byte type;

        public C2A_NotifyToken()
        {
            ID = ProtocolID.C2A_NotifyToken;
        }

        public static C2A_NotifyToken Load(byte[] UnpackData)
        {
            C2A_NotifyToken p = new C2A_NotifyToken();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static C2A_NotifyToken Load(string p)
        {
            C2A_NotifyToken tp = new C2A_NotifyToken();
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
            packer.Pack_byte(platform);
            packer.Pack_string(token);
            packer.Pack_byte(type);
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
            platform = Unpacker.Get_byte();
            token = Unpacker.Get_string();
            type = Unpacker.Get_byte();
        }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if (ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += platform.ToString("x") + ",";
            ret += token + ",";
            ret += type.ToString("x") + ",";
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
        
            if (!ParseByte(ref p, ref platform)) return false;
            if (!ParseString(ref p, ref token)) return false;
            if (!ParseByte(ref p, ref type)) return false;

            return true;
        }
#endif
    }
}
