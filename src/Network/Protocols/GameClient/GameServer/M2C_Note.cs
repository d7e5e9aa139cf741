using System;
using System.Net.Sockets;
using TELRELIN.Network.Protocols;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// NOTE通知
    /// </summary>
    public class M2C_Note : ProtocolBase
    {
        public uint uNoteID;
        public string[] Params = new string[0];
        public bool bShowTitle;

        public M2C_Note()
        {
            ID = ProtocolID.M2C_Note;
        }

        public static M2C_Note Load(byte[] UnpackData)
        {
            M2C_Note p = new M2C_Note();
            p.Unpack(UnpackData);
            return p;
        }
#if !SERVER
        public static M2C_Note Load(string p)
        {
            M2C_Note tp = new M2C_Note();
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
            packer.Pack_uint32(uNoteID);
            packer.PackArray(Params);
            packer.Pack_boolean(bShowTitle);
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
            uNoteID = Unpacker.Get_uint32();
            Params = Unpacker.GetArray_string();
            bShowTitle = Unpacker.Get_boolean();
        }

#if !SERVER
        public override string DefaultToString()
        {
            string ret = base.DefaultToString();
            if(ret != string.Empty)
            {
                ret = "{" + ret + "},";
            }

            ret += uNoteID.ToString("x") + ",";
            ret += ArrayToString(Params) + ",";
            ret += (bShowTitle ? "1," : "0,");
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
        
            if (!ParseUInt(ref p, ref uNoteID)) return false;
            if (!ParseArray(ref p, out Params)) return false;
            if (!ParseBool(ref p, ref bShowTitle)) return false;
            return true;
        }
#endif
    }
}
