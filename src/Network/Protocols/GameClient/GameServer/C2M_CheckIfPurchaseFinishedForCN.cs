/*
 * Carries a login ID and a tradeNo string, and converts them to and from the binary wire form and
 * the text form. Each of the four member methods handles the base members first, then lLoginID,
 * then tradeNo. Changing that order in one method without the others corrupts the fields that
 * follow.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_CheckIfPurchaseFinishedForCN : ProtocolBase
    {
        public long                                                 lLoginID                            = 0;
        public string                                               tradeNo                             = string.Empty;
        public C2M_CheckIfPurchaseFinishedForCN() 
        {
            ID = ProtocolID.C2M_CheckIfPurchaseFinishedForCN;
        }
        public static new C2M_CheckIfPurchaseFinishedForCN Load(byte[] UnpackData)
        {
            C2M_CheckIfPurchaseFinishedForCN data = new C2M_CheckIfPurchaseFinishedForCN();
            data.Unpack(UnpackData);
            return data;
        }
        public static new C2M_CheckIfPurchaseFinishedForCN Load(string p)
        {
            C2M_CheckIfPurchaseFinishedForCN data = new C2M_CheckIfPurchaseFinishedForCN();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            if (packID)
                binaryPacker.PackU32((uint)ID);
            PackMembers(ref binaryPacker);
            Data = binaryPacker.GetBuffer();
        }
        /// <summary>
        /// Writes a 64-bit login ID and then the string; UnpackMembers reads Get_int64 and then
        /// Get_string in the same order.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(lLoginID);
            packer.Pack_string(tradeNo);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            // UnpackedIndex holds the reader position after tradeNo, the last field.
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
            tradeNo = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // The login ID is printed in lowercase hex, so 4096 becomes "1000,"; tradeNo follows
            // as is, with its own trailing comma.
            pstr += lLoginID.ToString("x") + ",";
            pstr += tradeNo + ",";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // Handles the optional "{base}," prefix. If the closing "}," is not found, p is not
            // advanced and still begins with the brace.
            if (p[0] == '{')
            {
                string str = p.Substring(1);
                if (base.DefaultParse(ref str))
                {
                    int endSplit = str.IndexOf("},");
                    if (endSplit >= 0)
                    {
                        p = str.Substring(endSplit + 2);
                    }
                }
            }
            // Stops at the first field that fails. lLoginID may already hold its new value when
            // tradeNo is the field that fails.
            if (!ParseLong(ref p, ref lLoginID))
				return false;
			if (!ParseString(ref p, ref tradeNo))
				return false;
            return true;
        }
    }
}
