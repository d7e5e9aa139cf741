/*
 * Represents a request with no payload beyond the base class. Packing yields an optional unsigned
 * 32-bit protocol ID plus the base members, and the text form is only the wrapped base text.
 * Load(byte[]) and Load(string) each construct an instance and fill it through Unpack or Parse.
 */
using System;

/// <summary>
/// C2M_GetGuildShop
/// 
/// 获取公会物品市场数据
/// 
/// </summary>
/// 

// 协议说明：获取公会物品市场数据

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_GetGuildShop : ProtocolBase
    {
        public C2M_GetGuildShop()
        {
            ID = ProtocolID.C2M_GetGuildShop;
        }

        public static C2M_GetGuildShop Load(byte[] UnpackData)
        {
            C2M_GetGuildShop data = new C2M_GetGuildShop();
            data.Unpack(UnpackData);
            return data;
        }

        public static C2M_GetGuildShop Load(string p)
        {
            C2M_GetGuildShop data = new C2M_GetGuildShop();
            data.Parse(p);
            return data;
        }

        /// <summary>
        /// Whether the ID is written depends on packID. The reader must pass the same choice as
        /// unpackID, or it will take the ID bytes as base member data.
        /// </summary>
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
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker p = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (TELRELIN.Network.ProtocolID)p.GetU32();
            }

            UnpackMembers(ref p);


            // Stores the reader's position after the last value read.
            UnpackedIndex = p.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            // The braces and trailing comma match what DefaultParse looks for. Empty base text
            // yields an empty string.
            if (p != string.Empty) p = "{" + p + "},";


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
                        // Moves p past the first "}," that remains after the base parse. Without a
                        // marker, p stays unchanged.
                        p = bracketString.Substring(bregend + 2);
                    }
                }
            }


            // Returns true whatever happened with the bracketed part, since no fields follow it.
            return true;
        }
    }
}
