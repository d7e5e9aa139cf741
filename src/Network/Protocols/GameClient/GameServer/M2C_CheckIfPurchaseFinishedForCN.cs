/*
 * Carries a lVipTime value, a string array pDeposited, and a nested M2C_UpdatePoint. On the wire
 * and in text the order is pDeposited, pointData, then lVipTime, which differs from the field
 * declaration order. Only the order inside the four member methods matters, and all four must keep
 * it.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_CheckIfPurchaseFinishedForCN : ProtocolBase
    {
        public long                                                 lVipTime                            = 0;
        /// <summary>
        /// Both defaults are non-null: an empty array and a fresh M2C_UpdatePoint, so a new message
        /// can be printed without a null reference.
        /// </summary>
        public string[]                                             pDeposited                          = new string[0];
        public M2C_UpdatePoint                                      pointData                           = new M2C_UpdatePoint();
        public M2C_CheckIfPurchaseFinishedForCN() 
        {
            ID = ProtocolID.M2C_CheckIfPurchaseFinishedForCN;
        }
        public static new M2C_CheckIfPurchaseFinishedForCN Load(byte[] UnpackData)
        {
            M2C_CheckIfPurchaseFinishedForCN data = new M2C_CheckIfPurchaseFinishedForCN();
            data.Unpack(UnpackData);
            return data;
        }
        public static new M2C_CheckIfPurchaseFinishedForCN Load(string p)
        {
            M2C_CheckIfPurchaseFinishedForCN data = new M2C_CheckIfPurchaseFinishedForCN();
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
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            packer.PackArray(pDeposited);
            // The nested message is packed with the flag false, and GetProtocolBase reads it with
            // false too; the two flags must stay equal for the bytes to line up.
            packer.PackProtocolBase(pointData, false);
            // lVipTime is packed last even though it is declared first, matching the read order in
            // UnpackMembers.
            packer.Pack_int64(lVipTime);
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
            pDeposited = Unpacker.GetArray_string();
            // Replaces pointData with a new instance from the reader rather than filling the
            // existing one.
            pointData = Unpacker.GetProtocolBase<M2C_UpdatePoint>(false);
            lVipTime = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            pstr += ArrayToString(pDeposited) + ",";
            // The nested message's text is wrapped in its own braces, so pointData prints as
            // "{...},".
            pstr += "{" + pointData.ToString() + "},";
            pstr += lVipTime.ToString("x") + ",";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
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
            // Fields parse in wire order. Each out parameter replaces the current array or object,
            // and the first failure returns false with later fields untouched.
            if (!ParseArray(ref p, out pDeposited))
				return false;
			if (!ParseProtocol<M2C_UpdatePoint>(ref p, out pointData))
				return false;
			if (!ParseLong(ref p, ref lVipTime))
				return false;
            return true;
        }
    }
}
