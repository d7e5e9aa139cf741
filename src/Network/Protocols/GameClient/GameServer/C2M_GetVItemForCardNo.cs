/*
 * Carries a single card number string in a binary form and a comma-separated text form. Load
 * builds an instance from a buffer or a string. DefaultPack adds the optional ID, then the base
 * members, then the card number. DefaultUnpack reads them back in that order. DefaultToString and
 * DefaultParse handle the same order in text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// 游戏服的提交兑换链接取实物请求
    /// </summary>
    public class C2M_GetVItemForCardNo : ProtocolBase
    {
        /// <summary>
        /// 卡号
        /// </summary>
        public string pCardno = string.Empty;		

       
        /// <summary>
        /// 构造
        /// </summary>
        public C2M_GetVItemForCardNo()
            : base()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.C2M_GetVItemForCardNo;
        }
        public static C2M_GetVItemForCardNo Load(byte[] UnpackData)
        {
            C2M_GetVItemForCardNo newProtocol = new C2M_GetVItemForCardNo();
            newProtocol.Unpack(UnpackData);
            return newProtocol;
        }
        public static C2M_GetVItemForCardNo Load(string p)
        {
            C2M_GetVItemForCardNo newProtocol = new C2M_GetVItemForCardNo();
            newProtocol.Parse(p);
            return newProtocol;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker bp = new BinaryPacker();
            if (packID)
            {
                bp.PackU32((uint)ID);
            }
            PackMembers(ref bp);
            this.Data = bp.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The card number is the only field after the base members, so the buffer ends with
            // it.
            packer.Pack_string(pCardno);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex holds the reader's position after the card number.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pCardno = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // The card number is appended as stored, then a comma. An empty card number yields
            // just ",".
            result = result + pCardno + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves pCardno at its current value.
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
            // The return value depends only on reading the card number.
            if (!ParseString(ref p, ref pCardno))
            {
                return false;
            }
            return true;
        }
    }
}
