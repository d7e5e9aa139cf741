/*
 * Holds one 64-bit shop entry ID and converts it to and from bytes and text for the ProtocolBase
 * hooks. Packing writes an optional protocol ID, then the base members, then lGuildShopID, and
 * unpacking reads them in that same order. The text form puts the base text in braces, followed by
 * the ID in hex and a comma.
 */
using System;

/// <summary>
/// C2M_BuyGuildShop
/// 
/// 购买公会物品市场物品
/// 
/// </summary>
/// 

// 协议说明：购买公会物品市场物品

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_BuyGuildShop : ProtocolBase
    {
		/// <summary>
		/// Starts at zero. Load(string) with empty text returns it still at zero, because
		/// DefaultParse does nothing on empty input.
		/// </summary>
		public long lGuildShopID = 0;

        public C2M_BuyGuildShop()
        {
            ID = ProtocolID.C2M_BuyGuildShop;
        }

        public static C2M_BuyGuildShop Load(byte[] UnpackData)
        {
            C2M_BuyGuildShop data = new C2M_BuyGuildShop();
            data.Unpack(UnpackData);
            return data;
        }

        public static C2M_BuyGuildShop Load(string p)
        {
            C2M_BuyGuildShop data = new C2M_BuyGuildShop();
            data.Parse(p);
            return data;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker p = new BinaryPacker();
            if (packID)
            {
                p.PackU32((UInt32)ID);
            }

            PackMembers(ref p);


            Data = p.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // Must stay in the same position as the Get_int64 call in UnpackMembers, after the
            // base members.
            packer.Pack_int64(lGuildShopID);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker p = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (TELRELIN.Network.ProtocolID)p.GetU32();
            }

            UnpackMembers(ref p);


            UnpackedIndex = p.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            lGuildShopID = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            // Written in lowercase hex, so an ID of 255 becomes "ff,". A negative ID prints as its
            // 16-digit two's-complement form.
            p = p + lGuildShopID.ToString("x") + ",";

            return p;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;

            if (p[0] == '{')
            {
                string bracketString = p.Substring(1);
                if (base.DefaultParse(ref bracketString))
                {
                    int bregend = bracketString.IndexOf("},");
                    if (bregend >= 0)
                    {
                        p = bracketString.Substring(bregend + 2);
                    }
                }
            }

            // Reads the ID from the text left after the base part. A failure here makes the whole
            // parse return false.
            if (!ParseLong(ref p, ref lGuildShopID)) { return false; }

            return true;
        }
    }
}
