using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 客户端捷径登录协议
    /// </summary>
    public class C2A_Login : ProtocolBase
    {
        public uint uVersion;
        public string pAccount = string.Empty;

        public C2A_Login()
        {
            ID = ProtocolID.C2A_Login;
        }

        public static C2A_Login Load(byte[] UnpackData)
        {
            C2A_Login p = new C2A_Login();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static C2A_Login Load(string p)
        {
            C2A_Login tp = new C2A_Login();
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
            packer.Pack_string(pAccount);
            packer.Pack_uint32(uVersion);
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
            pAccount = Unpacker.Get_string();
            uVersion = Unpacker.Get_uint32();
        }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if(ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += pAccount + ",";
            ret += uVersion.ToString("x") + ",";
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

            if (!ParseString(ref p, ref pAccount)) return false;
            if (!ParseUInt(ref p, ref uVersion)) return false;
            return true;
        }
#endif
    }
}
