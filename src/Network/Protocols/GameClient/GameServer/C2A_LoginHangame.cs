using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 客户端捷径登录协议（HanGameSDK专用）
    /// </summary>
    public class C2A_LoginHangame : ProtocolBase
    {
        public string pAccount = string.Empty;
        public string pTicket = string.Empty;

        public C2A_LoginHangame()
        {
            ID = ProtocolID.C2A_LoginHangame;
        }

        public static C2A_LoginHangame Load(byte[] UnpackData)
        {
            C2A_LoginHangame p = new C2A_LoginHangame();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static C2A_LoginHangame Load(string p)
        {
            C2A_LoginHangame tp = new C2A_LoginHangame();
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
            packer.Pack_string(pTicket);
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
            pTicket = Unpacker.Get_string();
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
            ret += pTicket + ",";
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
            if (!ParseString(ref p, ref pTicket)) return false;
            return true;
        }
#endif
    }
}
