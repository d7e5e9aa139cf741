/*
 * Carries a type byte followed by three 64-bit values, login_id, lMoney and lPoint, and handles
 * them after the base class in the pack, unpack, text and parse hooks. All four hooks share the
 * order byte, login_id, lMoney, lPoint. Changing that order in one hook alone would put every
 * later value into the wrong field. The static Load methods create an instance and fill it from
 * bytes or text.
 */
using System;

/// <summary>
/// M2A_GuildContribution
/// 
/// 公会捐献
/// 
/// </summary>
/// 

// 协议说明：公会捐献

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2A_GuildContribution : ProtocolBase
    {
		/// <summary>
		/// Any byte value is accepted; this class does not limit it to particular values.
		/// </summary>
		public byte cType = 0;
		public long login_id = 0;
		public long lMoney = 0;
		public long lPoint = 0;

        public M2A_GuildContribution()
        {
            ID = ProtocolID.M2A_GuildContribution;
        }

        public static M2A_GuildContribution Load(byte[] UnpackData)
        {
            M2A_GuildContribution data = new M2A_GuildContribution();
            data.Unpack(UnpackData);
            return data;
        }

        public static M2A_GuildContribution Load(string p)
        {
            M2A_GuildContribution data = new M2A_GuildContribution();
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

            // The single byte comes first and the three 64-bit values follow it. A reader that
            // skipped or widened the byte would shift all three.
            packer.Pack_byte(cType);
			packer.Pack_int64(login_id);
			packer.Pack_int64(lMoney);
			packer.Pack_int64(lPoint);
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

            cType = Unpacker.Get_byte();
			login_id = Unpacker.Get_int64();
			lMoney = Unpacker.Get_int64();
			lPoint = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            p = p + cType.ToString("x") + ",";
			p = p + login_id.ToString("x") + ",";
			// Each long is printed in lowercase hex, so an lMoney of 1000 becomes "3e8,".
			p = p + lMoney.ToString("x") + ",";
			p = p + lPoint.ToString("x") + ",";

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

            // Stops at the first field that fails and returns false, leaving the fields after it
            // unchanged.
            if (!ParseByte(ref p, ref cType)) { return false; }
			if (!ParseLong(ref p, ref login_id)) { return false; }
			if (!ParseLong(ref p, ref lMoney)) { return false; }
			if (!ParseLong(ref p, ref lPoint)) { return false; }

            return true;
        }
    }
}
