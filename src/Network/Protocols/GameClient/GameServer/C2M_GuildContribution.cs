/*
 * Carries a single byte, cType, which selects between the two values named by TYPEMONEY and
 * TYPEPOINT. It packs, unpacks, prints and parses that byte after the base class members. The byte
 * is written with Pack_byte and read with Get_byte at the same position. The text form is its hex
 * value plus a comma.
 */
using System;

/// <summary>
/// C2M_GuildContribution
/// 
/// 公会捐献
/// 
/// </summary>
/// 

// 协议说明：公会捐献

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_GuildContribution : ProtocolBase
    {
        /// <summary>
        /// The two cType values defined here are 0 and 1. Nothing in this class rejects other byte
        /// values.
        /// </summary>
        public const byte TYPEMONEY = 0;
        public const byte TYPEPOINT = 1;
		/// <summary>
		/// Defaults to 0, the same value as TYPEMONEY.
		/// </summary>
		public byte cType = 0;

        public C2M_GuildContribution()
        {
            ID = ProtocolID.C2M_GuildContribution;
        }

        public static C2M_GuildContribution Load(byte[] UnpackData)
        {
            C2M_GuildContribution data = new C2M_GuildContribution();
            data.Unpack(UnpackData);
            return data;
        }

        public static C2M_GuildContribution Load(string p)
        {
            C2M_GuildContribution data = new C2M_GuildContribution();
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

            packer.Pack_byte(cType);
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
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            // Written in hex, so TYPEPOINT prints as "1," and a value of 15 prints as "f,".
            p = p + cType.ToString("x") + ",";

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

            // Reads the byte from the text left after the base part. A failure makes the parse
            // return false.
            if (!ParseByte(ref p, ref cType)) { return false; }

            return true;
        }
    }
}
