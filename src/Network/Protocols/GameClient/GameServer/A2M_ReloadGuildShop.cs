/*
 * Carries a request with no fields of its own. Its byte form is an optional protocol ID, packed as
 * an unsigned 32-bit value, followed by whatever the base class packs. Its text form is only the
 * base text. The static Load methods create an instance and fill it from bytes through Unpack or
 * from text through Parse, so the writer and the reader must agree on whether the ID is present.
 */
using System;

/// <summary>
/// A2M_ReloadGuildShop
/// 
/// 后台重新加载公会物品市场数据
/// 
/// </summary>
/// 

// 协议说明：后台重新加载公会物品市场数据

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class A2M_ReloadGuildShop : ProtocolBase
    {

        public A2M_ReloadGuildShop()
        {
            ID = ProtocolID.A2M_ReloadGuildShop;
        }

        public static A2M_ReloadGuildShop Load(byte[] UnpackData)
        {
            A2M_ReloadGuildShop data = new A2M_ReloadGuildShop();
            data.Unpack(UnpackData);
            return data;
        }

        public static A2M_ReloadGuildShop Load(string p)
        {
            A2M_ReloadGuildShop data = new A2M_ReloadGuildShop();
            data.Parse(p);
            return data;
        }

        /// <summary>
        /// The packID flag must match the unpackID flag the reader uses. If one side writes the ID
        /// and the other does not, every later value is read from the wrong offset.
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


            // Records where the reader stopped after the last value it read.
            UnpackedIndex = p.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            // Non-empty base text is wrapped as {text}, so that DefaultParse can find its end by
            // the "}," marker. Empty base text adds nothing.
            if (p != string.Empty) p = "{" + p + "},";


            return p;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text counts as success and leaves the object unchanged.
            if (p == string.Empty) return true;

            if (p[0] == '{')
            {
                string bracketString = p.Substring(1);
                if (base.DefaultParse(ref bracketString))
                {
                    int bregend = bracketString.IndexOf("},");
                    if (bregend >= 0)
                    {
                        // Moves p past the first "}," left in the text after the base parse. If
                        // the base parse fails or no marker is found, p is not advanced.
                        p = bracketString.Substring(bregend + 2);
                    }
                }
            }


            // With no fields of its own, this returns true even when the bracketed base text did
            // not parse.
            return true;
        }
    }
}
