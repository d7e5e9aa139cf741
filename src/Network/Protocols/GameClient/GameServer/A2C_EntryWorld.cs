using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 玩家处理完Login消息后进入WorldServer服务器
    /// </summary>
    public class A2C_EntryWorld : ProtocolBase
    {
        public long login_id;//玩家在账号服务器的这次登陆id，可用来做一些有关登陆者唯一性的处理
        public string pInviteID = string.Empty;
        public string pVerify = string.Empty;
        public string pIP = string.Empty;
        public ushort wPort;
        public long server_time;

        public A2C_EntryWorld()
        {
            ID = ProtocolID.A2C_EntryWorld;
        }

        public static A2C_EntryWorld Load(byte[] UnpackData)
        {
            A2C_EntryWorld p = new A2C_EntryWorld();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static A2C_EntryWorld Load(string p)
        {
            A2C_EntryWorld tp = new A2C_EntryWorld();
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
            packer.Pack_int64(login_id);
            packer.Pack_string(pInviteID);
            packer.Pack_string(pVerify);
            packer.Pack_string(pIP);
            packer.Pack_uint16(wPort);
            packer.Pack_int64(server_time);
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
            login_id = Unpacker.Get_int64();
            pInviteID = Unpacker.Get_string();
            pVerify = Unpacker.Get_string();
            pIP = Unpacker.Get_string();
            wPort = Unpacker.Get_uint16();
            server_time = Unpacker.Get_int64();
	    }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if(ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += login_id.ToString("x") + ",";
            ret += pInviteID + ",";
            ret += pVerify + ",";
            ret += pIP + ",";
            ret += wPort.ToString("x") + ",";
            ret += server_time.ToString("x") + ",";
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
        
            if (!ParseLong(ref p, ref login_id)) return false;
            if (!ParseString(ref p, ref pInviteID)) return false;
            if (!ParseString(ref p, ref pVerify)) return false;
            if (!ParseString(ref p, ref pIP)) return false;
            if (!ParseUShort(ref p, ref wPort)) return false;
            if (!ParseLong(ref p, ref server_time)) return false;
            return true;
        }
#endif
    }
}
