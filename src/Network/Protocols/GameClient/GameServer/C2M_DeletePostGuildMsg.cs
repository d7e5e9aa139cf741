/*
 * Carries two 64-bit values, lUniqID and then lPostID, and moves them between objects, bytes and
 * text through the ProtocolBase pack, unpack, print and parse hooks. Each of those hooks handles
 * the base class first and then the two fields in the same order. Reordering the fields in one
 * hook without the others would swap the values on the other side.
 */
using System;

/// <summary>
/// C2M_DeletePostGuildMsg
/// 
/// 删除公会贴图
/// 
/// </summary>
/// 

// 协议说明：删除公会贴图

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_DeletePostGuildMsg : ProtocolBase
    {
        /// <summary>
        /// Neither field has an initializer, so both start at zero.
        /// </summary>
        public long  lUniqID;// 账号Id
		public long  lPostID;

        public C2M_DeletePostGuildMsg()
        {
            ID = ProtocolID.C2M_DeletePostGuildMsg;
        }

        public static C2M_DeletePostGuildMsg Load(byte[] UnpackData)
        {
            C2M_DeletePostGuildMsg data = new C2M_DeletePostGuildMsg();
            data.Unpack(UnpackData);
            return data;
        }

        public static C2M_DeletePostGuildMsg Load(string p)
        {
            C2M_DeletePostGuildMsg data = new C2M_DeletePostGuildMsg();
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

            packer.Pack_int64(lUniqID);
			// Packed second, after lUniqID. UnpackMembers and DefaultParse read the two fields in
			// this same order.
			packer.Pack_int64(lPostID);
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

            lUniqID = Unpacker.Get_int64();
			lPostID = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            // Each value is written as hex followed by a comma. For example, lUniqID 16 and
            // lPostID 10 give "10,a," after any base text.
            p = p + lUniqID.ToString("x") + ",";
			p = p + lPostID.ToString("x") + ",";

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

            // If lUniqID fails to parse, lPostID is not attempted and keeps its previous value.
            if (!ParseLong(ref p, ref lUniqID)) { return false; }
			if (!ParseLong(ref p, ref lPostID)) { return false; }

            return true;
        }
    }
}
