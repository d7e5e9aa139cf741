/*
 * Builds a reply from an embedded shop entry, an embedded resource record, and two arrays of item
 * and hero records, serialised after the base class members. The embedded records are packed and
 * unpacked with false, so they carry no protocol ID of their own, and both sides must keep that
 * flag the same. The text form wraps each embedded record in braces and renders each array through
 * ProtocolBase.ArrayToString. Parsing reads them back in the same order and replaces each field
 * with the parsed object.
 */
using System;

/// <summary>
/// M2C_BuyGuildShop
/// 
/// 购买公会物品市场返回
/// 
/// </summary>
/// 

// 协议说明：购买公会物品市场返回

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_BuyGuildShop : ProtocolBase
    {

		/// <summary>
		/// Every field starts non-null, with empty arrays rather than null, so a freshly
		/// constructed reply has no null members.
		/// </summary>
		public DB_GUILD_SHOP_DATA guildShopData = new DB_GUILD_SHOP_DATA();// 物品信息
		public M2C_Resources resource = new M2C_Resources();// 资源数据变动
		public DB_ITEM_DATA[] itemList = new DB_ITEM_DATA[0];// 其他物品数据
		public DB_HERO_DATA[] heroList = new DB_HERO_DATA[0];// 其他角色数据

        public M2C_BuyGuildShop()
        {
            ID = ProtocolID.M2C_BuyGuildShop;
        }

        public static M2C_BuyGuildShop Load(byte[] UnpackData)
        {
            M2C_BuyGuildShop data = new M2C_BuyGuildShop();
            data.Unpack(UnpackData);
            return data;
        }

        public static M2C_BuyGuildShop Load(string p)
        {
            M2C_BuyGuildShop data = new M2C_BuyGuildShop();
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

            // The false argument leaves out the nested ID. UnpackMembers calls GetProtocolBase
            // with false to match.
            packer.PackProtocolBase(guildShopData, false);
			packer.PackProtocolBase(resource, false);
			// The arrays follow the two records, and their order must match the two
			// GetArray_ProtocolBase calls.
			packer.PackArray(itemList);
			packer.PackArray(heroList);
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

            // Unpacking replaces the objects created by the field initializers with new ones read
            // from the data.
            guildShopData = Unpacker.GetProtocolBase<DB_GUILD_SHOP_DATA>(false);
			resource = Unpacker.GetProtocolBase<M2C_Resources>(false);
			itemList = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
			heroList = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            // Each nested record is wrapped as {text}, using that record's own ToString.
            p = p + "{" + guildShopData.ToString() + "},";
			p = p + "{" + resource.ToString() + "},";
			p = p + ProtocolBase.ArrayToString(itemList) + ",";
			p = p + ProtocolBase.ArrayToString(heroList) + ",";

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

            // Each out parameter replaces the existing object. If a step returns false, the fields
            // after it keep their previous objects.
            if (!ParseProtocol<DB_GUILD_SHOP_DATA>(ref p, out guildShopData)) { return false; }
			if (!ParseProtocol<M2C_Resources>(ref p, out resource)) { return false; }
			if (!ParseArray<DB_ITEM_DATA>(ref p, out itemList)) { return false; }
			if (!ParseArray<DB_HERO_DATA>(ref p, out heroList)) { return false; }

            return true;
        }
    }
}
