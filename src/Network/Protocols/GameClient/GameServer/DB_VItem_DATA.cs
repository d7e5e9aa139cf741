/*
 * Holds one reward item record. It has an ID, an award name, a type byte, three long time values,
 * seven uint32 amounts, a rank byte and a description. It converts to and from a binary buffer and
 * a comma-separated text line. The order of fields in every form differs from the order they are
 * declared in: pActivityAwardName travels second, right after uID. PackMembers and UnpackMembers
 * must keep one sequence, and DefaultToString and DefaultParse must keep the same sequence. Load
 * builds an instance from either form.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class DB_VItem_DATA : ProtocolBase
    {
        public UInt32 uID;
		public byte	cType;
		public long lRegTime;
		public long lStartTime;
		public long lExpireTime;
		public UInt32 uReputation;
		public UInt32 uCrystal;
		public UInt32 uEnergy;
		public UInt32 uExp;
		public UInt32 uPoint;
		public UInt32 uItem;
		public UInt32 uCard;
		public byte cRank;
		public string pDescription = string.Empty;
        /// <summary>
        /// This field is declared last, but it is packed, unpacked, printed and parsed second.
        /// </summary>
        public string pActivityAwardName = string.Empty;

        public DB_VItem_DATA()
            : base()
        {
            // DefaultPack writes this ID first when packID is true. DefaultUnpack replaces it when
            // unpackID is true.
            ID = ProtocolID.DB_VItem_DATA;
        }
        public static DB_VItem_DATA Load(byte[] UnpackData)
        {
            DB_VItem_DATA newProtocol = new DB_VItem_DATA();
            newProtocol.Unpack(UnpackData);
            return newProtocol;
        }
        public static DB_VItem_DATA Load(string p)
        {
            DB_VItem_DATA newProtocol = new DB_VItem_DATA();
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
            // The layout after the base members is: uID, pActivityAwardName, cType, the three
            // int64 times, the seven uint32 amounts from uReputation to uCard, cRank, and
            // pDescription.
            packer.Pack_uint32(uID);
            packer.Pack_string(pActivityAwardName);
            packer.Pack_byte(cType);
            packer.Pack_int64(lRegTime);
            packer.Pack_int64(lStartTime);
            packer.Pack_int64(lExpireTime);
            packer.Pack_uint32(uReputation);
            packer.Pack_uint32(uCrystal);
            packer.Pack_uint32(uEnergy);
            packer.Pack_uint32(uExp);
            packer.Pack_uint32(uPoint);
            packer.Pack_uint32(uItem);
            packer.Pack_uint32(uCard);
            packer.Pack_byte(cRank);
            packer.Pack_string(pDescription);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker bup = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)bup.GetU32();
            }
            UnpackMembers(ref bup);
            // UnpackedIndex holds the reader's position after pDescription.
            UnpackedIndex = bup.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            // This is the same fifteen-field order that PackMembers writes. Reading a field out of
            // turn misinterprets every field after it.
            uID = Unpacker.Get_uint32();
            pActivityAwardName = Unpacker.Get_string();
            cType = Unpacker.Get_byte();
            lRegTime = Unpacker.Get_int64();
            lStartTime = Unpacker.Get_int64();
            lExpireTime = Unpacker.Get_int64();
            uReputation = Unpacker.Get_uint32();
            uCrystal = Unpacker.Get_uint32();
            uEnergy = Unpacker.Get_uint32();
            uExp = Unpacker.Get_uint32();
            uPoint = Unpacker.Get_uint32();
            uItem = Unpacker.Get_uint32();
            uCard = Unpacker.Get_uint32();
            cRank = Unpacker.Get_byte();
            pDescription = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if (result != string.Empty)
            {
                result = "{" + result + "},";
            }
            // Numbers are written in lowercase hex and strings as stored, each followed by a
            // comma. A uID of 16 becomes "10," and an empty award name becomes ",".
            result = result + uID.ToString("x") + ",";
            result = result + pActivityAwardName + ",";
            result = result + cType.ToString("x") + ",";
            // The long time values are written in hex. A negative value appears as its 16-digit
            // two's-complement form.
            result = result + lRegTime.ToString("x") + ",";
            result = result + lStartTime.ToString("x") + ",";
            result = result + lExpireTime.ToString("x") + ",";
            result = result + uReputation.ToString("x") + ",";
            result = result + uCrystal.ToString("x") + ",";
            result = result + uEnergy.ToString("x") + ",";
            result = result + uExp.ToString("x") + ",";
            result = result + uPoint.ToString("x") + ",";
            result = result + uItem.ToString("x") + ",";
            result = result + uCard.ToString("x") + ",";
            result = result + cRank.ToString("x") + ",";
            result = result + pDescription + ",";
            return result;
        }
        public override bool DefaultParse(ref string p)
        {
            // An empty string counts as success and leaves every field unchanged.
            if (p == string.Empty)
            {
                return true;
            }
            // p moves past the base section only when the base parse succeeds and "}," is found.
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
            // Fields are parsed in the DefaultToString order. The first field that fails returns
            // false, and the fields after it keep their earlier values.
            if (!ParseUInt(ref p, ref uID))
            {
                return false;
            }
            if (!ParseString(ref p, ref pActivityAwardName))
            {
                return false;
            }
            if (!ParseByte(ref p, ref cType))
            {
                return false;
            }
            if (!ParseLong(ref p, ref lRegTime))
            {
                return false;
            }
            if (!ParseLong(ref p, ref lStartTime))
            {
                return false;
            }
            if (!ParseLong(ref p, ref lExpireTime))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uReputation))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uCrystal))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uEnergy))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uExp))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uPoint))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uItem))
            {
                return false;
            }
            if (!ParseUInt(ref p, ref uCard))
            {
                return false;
            }
            if (!ParseByte(ref p, ref cRank))
            {
                return false;
            }
            if (!ParseString(ref p, ref pDescription))
            {
                return false;
            }
            return true;
        }
    }
}
