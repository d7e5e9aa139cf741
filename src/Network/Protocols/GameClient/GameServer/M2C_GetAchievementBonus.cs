/*
 * Reply to an achievement reward claim, holding a success flag, an achievement index and an array
 * of item records. Packing writes the optional protocol ID, the base members, then the flag, the
 * index and the item array. Unpacking, text output and parsing use the same order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //取得成就奖励回馈
    /// <summary>
    /// 取得成就奖励回馈
    /// </summary>
    public class M2C_GetAchievementBonus : ProtocolBase
    {
        public bool bIsSuccess;         //是否成功
		/// <summary>
		/// Signed 32-bit achievement index, printed in hex.
		/// </summary>
		public int nIndex;              //成就ID
		/// <summary>
		/// Starts as an empty array rather than null, so packing or printing a fresh instance has
		/// an array to walk.
		/// </summary>
		public DB_ITEM_DATA[] item = new DB_ITEM_DATA[0];      //成就道具奖励资料

        public M2C_GetAchievementBonus()
        {
          ID = ProtocolID.M2C_GetAchievementBonus;
        }
        public static M2C_GetAchievementBonus Load(byte[] UnpackData)
        {
            M2C_GetAchievementBonus p = new M2C_GetAchievementBonus();
            p.Unpack(UnpackData);
            return p;
        }
        public static M2C_GetAchievementBonus Load(string p)
        {
            M2C_GetAchievementBonus pack = new M2C_GetAchievementBonus();
            pack.Parse(p);
            return pack;
        }
       
		public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
			packer.Pack_boolean(bIsSuccess);
			packer.Pack_int32(nIndex);
			// The array is cast to ProtocolBase[] so one packing routine handles any record type;
			// unpacking rebuilds it as DB_ITEM_DATA.
			packer.PackArray((ProtocolBase[])item);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)unpacker.GetU32();
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
			bIsSuccess = Unpacker.Get_boolean();
			nIndex = Unpacker.Get_int32();
			// Replaces item with the array the unpacker builds, so the old array is dropped rather
			// than refilled.
			item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			sz += bIsSuccess ? "1," : "0,";
			// Lowercase hex: an index of 26 prints as "1a,", and -1 as "ffffffff,".
			sz += nIndex.ToString("x") + ",";
			// The whole array goes through ArrayToString, followed by a single comma like any
			// scalar field.
			sz += ProtocolBase.ArrayToString((ProtocolBase[])item) + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    int Index = s.IndexOf("},");
                    if (Index >= 0)
                        p = s.Substring(Index + 2);
                }
            }
			
			if (!ProtocolBase.ParseBool(ref p, ref bIsSuccess))
				return false;
			if (!ProtocolBase.ParseInt(ref p, ref nIndex))
				return false;
			// item is an out argument, so it is reassigned by ParseArray even when parsing fails.
			if (!ProtocolBase.ParseArray<DB_ITEM_DATA>(ref p, out item))
				return false;
            return true;
        }
    }
}//namespace
