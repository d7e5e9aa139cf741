/*
 * Carries an array of DB_GUILD_SHOP_DATA entries followed by one 64-bit value, lNextTime, and
 * moves them between objects, bytes and text after the base class members. All four hooks handle
 * the array before lNextTime. Reordering the two in one hook alone would misread both on the other
 * side. The static Load methods construct an instance and fill it through Unpack or Parse.
 */
using System;

/// <summary>
/// M2C_GetGuildShop
/// 
/// 取得公会物品市场数据返回
/// 
/// </summary>
/// 

// 协议说明：取得公会物品市场数据返回

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_GetGuildShop : ProtocolBase
    {

		/// <summary>
		/// Starts as an empty array, not null.
		/// </summary>
		public DB_GUILD_SHOP_DATA[] guildShopList = new DB_GUILD_SHOP_DATA[0];// 物品信息清单
		public long lNextTime = 0;// 下一次有货时间

        public M2C_GetGuildShop()
        {
            ID = ProtocolID.M2C_GetGuildShop;
        }

        public static M2C_GetGuildShop Load(byte[] UnpackData)
        {
            M2C_GetGuildShop data = new M2C_GetGuildShop();
            data.Unpack(UnpackData);
            return data;
        }

        public static M2C_GetGuildShop Load(string p)
        {
            M2C_GetGuildShop data = new M2C_GetGuildShop();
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

            // Packs the array first, then lNextTime. UnpackMembers, DefaultToString and
            // DefaultParse all keep this order.
            packer.PackArray(guildShopList);
			packer.Pack_int64(lNextTime);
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

            // Unpacking replaces the initial empty array with the array read from the data.
            guildShopList = Unpacker.GetArray_ProtocolBase<DB_GUILD_SHOP_DATA>();
			lNextTime = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            p = p + ProtocolBase.ArrayToString(guildShopList) + ",";
			// lNextTime is printed in lowercase hex, so 4096 becomes "1000,".
			p = p + lNextTime.ToString("x") + ",";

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

            // If the array fails to parse, lNextTime is not read and the method returns false.
            if (!ParseArray<DB_GUILD_SHOP_DATA>(ref p, out guildShopList)) { return false; }
			if (!ParseLong(ref p, ref lNextTime)) { return false; }

            return true;
        }
    }
}
