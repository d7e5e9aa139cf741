/*
 * Carries a login ID, a jsonData string and a VipTime value as one message, and converts it to and
 * from a binary buffer and a comma-separated text form. Packing, unpacking, printing and parsing
 * all handle the base members first, then lLoginID, jsonData and VipTime in that fixed order. All
 * four member methods must therefore change together, or every field after the first mismatch is
 * read from the wrong place.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_CheckIfPurchaseFinishedForCN : ProtocolBase
    {
        public long                                                 lLoginID                            = 0;
        public string                                               jsonData                            = string.Empty;
        public long                                                 VipTime                             = 0;
        public A2M_CheckIfPurchaseFinishedForCN() 
        {
            ID = ProtocolID.A2M_CheckIfPurchaseFinishedForCN;
        }
        /// <summary>
        /// Hides the base Load so the caller gets this concrete type; the bytes are decoded through
        /// the inherited Unpack.
        /// </summary>
        public static new A2M_CheckIfPurchaseFinishedForCN Load(byte[] UnpackData)
        {
            A2M_CheckIfPurchaseFinishedForCN data = new A2M_CheckIfPurchaseFinishedForCN();
            data.Unpack(UnpackData);
            return data;
        }
        public static new A2M_CheckIfPurchaseFinishedForCN Load(string p)
        {
            A2M_CheckIfPurchaseFinishedForCN data = new A2M_CheckIfPurchaseFinishedForCN();
            data.Parse(p);
            return data;
        }
        /// <summary>
        /// The ID is written first, as an unsigned 32-bit value, only when packID is true; the
        /// reader must pass the same flag to DefaultUnpack or the fields are read from the wrong
        /// offset.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            if (packID)
                binaryPacker.PackU32((uint)ID);
            PackMembers(ref binaryPacker);
            Data = binaryPacker.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.Pack_int64(lLoginID);
            packer.Pack_string(jsonData);
            packer.Pack_int64(VipTime);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lLoginID = Unpacker.Get_int64();
            jsonData = Unpacker.Get_string();
            VipTime = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // Numbers are printed in lowercase hex with no prefix: lLoginID 255 gives "ff,", and
            // -1 gives sixteen f's because a long prints its two's-complement digits.
            pstr += lLoginID.ToString("x") + ",";
            pstr += jsonData + ",";
            pstr += VipTime.ToString("x") + ",";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // A leading brace marks the base section, which base.DefaultParse reads; p then skips
            // past the first "},". If the base parse fails or no "}," exists, p keeps its brace.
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
            // Fields are read back in the order DefaultToString wrote them; the first failure
            // returns false, and earlier fields keep the values already parsed.
            if (!ParseLong(ref p, ref lLoginID))
				return false;
			if (!ParseString(ref p, ref jsonData))
				return false;
			if (!ParseLong(ref p, ref VipTime))
				return false;
            return true;
        }
    }
}
