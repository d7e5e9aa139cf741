using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 通知删除协议（MC与AccountServer）
    /// </summary>
    public class M2A_DelNotify : ProtocolBase
    {
        public long NotifyID;

        public M2A_DelNotify()
        {
            ID = ProtocolID.M2A_DelNotify;
        }

        public static M2A_DelNotify Load(byte[] UnpackData)
        {
            M2A_DelNotify p = new M2A_DelNotify();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static M2A_DelNotify Load(string p)
        {
            M2A_DelNotify tp = new M2A_DelNotify();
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
            packer.Pack_int64(NotifyID);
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
            NotifyID = Unpacker.Get_int64();
        }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if(ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += NotifyID.ToString("x") + ",";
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
        
            if (!ParseLong(ref p, ref NotifyID)) return false;

            return true;
        }
#endif
    }
}
