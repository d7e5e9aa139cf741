/*
 * Carries six 64-bit values (lMailID, Reputation, Money, FreePoint, AP, Exp) followed by arrays of
 * DB_ITEM_DATA and DB_HERO_DATA. Pack, unpack, print and parse all walk the fields in this same
 * order after the base members, so the wire layout and the text layout match the declaration
 * order. Adding or reordering a field means changing all four member methods together, or every
 * later field is misread.
 */
using UnityEngine;
using TELRELIN.Network;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_GetMailItem : ProtocolBase
    {
        public long                                                 lMailID                             = 0;
        public long                                                 Reputation                          = 0;
        public long                                                 Money                               = 0;
        public long                                                 FreePoint                           = 0;
        public long                                                 AP                                  = 0;
        public long                                                 Exp                                 = 0;
        /// <summary>
        /// Both arrays start empty rather than null, so a fresh message holds no items and no
        /// heroes.
        /// </summary>
        public DB_ITEM_DATA[]                                       Item                                = new DB_ITEM_DATA[0];
        public DB_HERO_DATA[]                                       Hero                                = new DB_HERO_DATA[0];
        public M2C_GetMailItem() 
        {
            ID = ProtocolID.M2C_GetMailItem;
        }
        /// <summary>
        /// Hides the base Load so the caller receives an M2C_GetMailItem decoded by the inherited
        /// Unpack.
        /// </summary>
        public static new M2C_GetMailItem Load(byte[] UnpackData)
        {
            M2C_GetMailItem data = new M2C_GetMailItem();
            data.Unpack(UnpackData);
            return data;
        }
        public static new M2C_GetMailItem Load(string p)
        {
            M2C_GetMailItem data = new M2C_GetMailItem();
            data.Parse(p);
            return data;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker binaryPacker = new BinaryPacker();
            // The ID, when requested, is the only thing ahead of the base members and the eight
            // fields.
            if (packID)
                binaryPacker.PackU32((uint)ID);
            PackMembers(ref binaryPacker);
            Data = binaryPacker.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Six 64-bit integers are written back to back, followed by the two arrays;
            // UnpackMembers mirrors this exactly with six Get_int64 calls and two
            // GetArray_ProtocolBase calls.
            packer.Pack_int64(lMailID);
            packer.Pack_int64(Reputation);
            packer.Pack_int64(Money);
            packer.Pack_int64(FreePoint);
            packer.Pack_int64(AP);
            packer.Pack_int64(Exp);
            packer.PackArray(Item);
            packer.PackArray(Hero);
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
            lMailID = Unpacker.Get_int64();
            Reputation = Unpacker.Get_int64();
            Money = Unpacker.Get_int64();
            FreePoint = Unpacker.Get_int64();
            AP = Unpacker.Get_int64();
            Exp = Unpacker.Get_int64();
            // Each array read produces a new array, replacing whatever Item and Hero held before.
            Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
            Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }
        public override string DefaultToString()
        {
            string pstr = base.DefaultToString();
            if (pstr != string.Empty)
                pstr = "{" + pstr + "},";
            // Every number is printed as lowercase hex followed by a comma. For lMailID 1,
            // Reputation 0, Money 100, FreePoint 0, AP 5 and Exp 16, the start is
            // "1,0,64,0,5,10,".
            pstr += lMailID.ToString("x") + ",";
            pstr += Reputation.ToString("x") + ",";
            pstr += Money.ToString("x") + ",";
            pstr += FreePoint.ToString("x") + ",";
            pstr += AP.ToString("x") + ",";
            pstr += Exp.ToString("x") + ",";
            // Each array is rendered by ArrayToString and then closed with one comma.
            pstr += ArrayToString(Item) + ",";
            pstr += ArrayToString(Hero) + ",";
            return pstr;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // Strips an optional leading "{base}," section before the first field; if the "},"
            // marker is missing, p is left unchanged.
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
            // Parsing follows the print order and returns false at the first unreadable field.
            // Fields parsed before it keep their new values, and those after it keep their old
            // ones.
            if (!ParseLong(ref p, ref lMailID))
				return false;
			if (!ParseLong(ref p, ref Reputation))
				return false;
			if (!ParseLong(ref p, ref Money))
				return false;
			if (!ParseLong(ref p, ref FreePoint))
				return false;
			if (!ParseLong(ref p, ref AP))
				return false;
			if (!ParseLong(ref p, ref Exp))
				return false;
			// The out arguments replace Item and Hero outright when these calls are reached.
			if (!ParseArray<DB_ITEM_DATA>(ref p, out Item))
				return false;
			if (!ParseArray<DB_HERO_DATA>(ref p, out Hero))
				return false;
            return true;
        }
    }
}
