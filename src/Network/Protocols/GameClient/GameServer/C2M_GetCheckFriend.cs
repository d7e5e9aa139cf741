/*
 * Defines a message with no fields of its own. Every pack, unpack, text and parse override only
 * forwards to the base class, so the message's content is the optional protocol ID prefix plus
 * whatever ProtocolBase writes.
 */
using UnityEngine;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class C2M_GetCheckFriend : ProtocolBase
	{
        public C2M_GetCheckFriend()
        {
            // This message carries no data of its own, so this protocol ID is the only thing that
            // tells it apart from other messages.
            ID = ProtocolID.C2M_GetCheckFriend;
        }
        public static C2M_GetCheckFriend Load(byte[] UnpackData)
        {
            C2M_GetCheckFriend obj = new C2M_GetCheckFriend();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static C2M_GetCheckFriend Load(string p)
        {
            C2M_GetCheckFriend obj = new C2M_GetCheckFriend();
            obj.Parse(p);
            return obj;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // A reader that sets unpackID must receive a buffer packed with packID true.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // With no own members, UnpackedIndex is the position reached after the base members.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            // If the base writes nothing, the text form is an empty string.
            if (p != string.Empty)
                p = "{" + p + "},";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // The base block after the brace is parsed, and p skips past the first "}," only when
            // the base parse succeeds.
            if (p[0] == '{')
            {
                string tempParseString = p.Substring(1);
                if (base.DefaultParse(ref tempParseString))
                {
                    int ends = tempParseString.IndexOf("},");
                    if (ends >= 0)
                        p = tempParseString.Substring(ends + 2);
                }
            }
            // This method returns true on every path, even when the base parse fails, because no
            // fields of its own follow.
            return true;
        }
	}
}
