/*
 * Carries a login number and a card number string in a binary form and a comma-separated text
 * form. Load builds an instance from a buffer or a string. DefaultPack writes the optional ID, the
 * base members, lLoginID and then pCardno. DefaultUnpack reads back in that order and records
 * where it stopped. DefaultToString and DefaultParse use the same field order in text.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_GetVItemForCardNo : ProtocolBase
    {
        /// <summary>
        /// 登陆序列号
        /// </summary>
        public long lLoginID;			
		/// <summary>
		/// 卡号
		/// </summary>
		public string pCardno = string.Empty;			
       
        /// <summary>
        /// 构造
        /// </summary>
        public M2A_GetVItemForCardNo()
            : base()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.M2A_GetVItemForCardNo;
        }
        public static M2A_GetVItemForCardNo Load(byte[] UnpackData)
        {
            M2A_GetVItemForCardNo newProtocol = new M2A_GetVItemForCardNo();
            newProtocol.Unpack(UnpackData);
            return newProtocol;
        }
        public static M2A_GetVItemForCardNo Load(string p)
        {
            M2A_GetVItemForCardNo newProtocol = new M2A_GetVItemForCardNo();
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
            // The login number goes before the card number. UnpackMembers reads them in that
            // order.
            packer.Pack_int64(lLoginID);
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
            // UnpackedIndex holds the reader's position after pCardno.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
            pCardno = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // The login number is written in hex, so 255 becomes "ff,". The card number follows as
            // stored, then a comma.
            result = result + lLoginID.ToString("x") + ",";
            result = result + pCardno + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // An empty string counts as success and leaves both fields unchanged.
                return true;
            }
            // p moves past the base section only when the base parse succeeds and "}," is present.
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
            // If the login number fails to parse, the method returns false before pCardno is read.
            if (!ParseLong(ref p, ref lLoginID))
            {
                return false;
            }
            if (!ParseString(ref p, ref pCardno))
            {
                return false;
            }
            return true;
        }
    }
}
