/*
 * Client request to search for a guild by name, holding a single string. Binary packing optionally
 * writes the protocol ID, then the base members, then the name. Unpacking and text parsing read
 * the fields back in that same order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //指定搜寻公会
    /// <summary>
    /// 指定搜寻公会
    /// </summary>
    public class C2M_FindGuild : ProtocolBase
    {
        /// <summary>
        /// Starts empty rather than null, so packing or printing a fresh instance has a string to
        /// write.
        /// </summary>
        public string pName = string.Empty;            //公会名

        public C2M_FindGuild()
        {
          ID = ProtocolID.C2M_FindGuild;
        }
        public static C2M_FindGuild Load(byte[] UnpackData)
        {
            C2M_FindGuild p = new C2M_FindGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static C2M_FindGuild Load(string p)
        {
            C2M_FindGuild pack = new C2M_FindGuild();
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
			// The name is the only payload after the base members; UnpackMembers reads it back
			// with the matching Get_string.
			packer.Pack_string(pName);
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
			pName = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// The name is appended as it is and followed by a comma, which the parser uses as the
			// field separator.
			sz += pName + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty input returns true at once and leaves pName unchanged.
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
			
			// Reads the name from whatever remains of p after any braced base block has been
			// skipped.
			if (!ProtocolBase.ParseString(ref p, ref pName))
				return false;
            return true;
        }
    }
}//namespace
