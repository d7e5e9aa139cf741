using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 通知协议（MC与AccountServer）
    /// </summary>
    public class M2A_Notify : ProtocolBase
    {
        public DB_NOTIFY_DATA[] Notifys = new DB_NOTIFY_DATA[0];

        public M2A_Notify()
        {
            ID = ProtocolID.M2A_Notify;
        }

        public static M2A_Notify Load(byte[] UnpackData)
        {
            M2A_Notify p = new M2A_Notify();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static M2A_Notify Load(string p)
        {
            M2A_Notify tp = new M2A_Notify();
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
            packer.PackArray((ProtocolBase[])Notifys);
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
            Notifys = Unpacker.GetArray_ProtocolBase<DB_NOTIFY_DATA>();
        }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if(ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += ArrayToString(Notifys) + ",";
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
        
            if (!ParseArray(ref p, out Notifys)) return false;

            return true;
        }
#endif
    }
}
