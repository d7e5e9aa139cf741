/*
 * Client request that carries a guild name, an introduction text and a picture code, with a binary
 * form and a comma-separated text form. Packing optionally writes the protocol ID, then the base
 * members, then the three fields in declaration order. Unpacking and parsing read them back in
 * exactly that order, so the sequence in PackMembers, UnpackMembers, DefaultToString and
 * DefaultParse must stay identical.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //建立公会
    /// <summary>
    /// 建立公会
    /// </summary>
    public class C2M_CreateGuild : ProtocolBase
    {
        /// <summary>
        /// Both strings start empty rather than null, so a fresh instance can be packed or printed
        /// before any field is set.
        /// </summary>
        public string pGuildName = string.Empty;         //公会名称
		public string pGuildIntroduction = string.Empty; //公会简介
		public uint uGuildPic;          //公会图片代号

        public C2M_CreateGuild()
        {
          ID = ProtocolID.C2M_CreateGuild;
        }
        public static C2M_CreateGuild Load(byte[] UnpackData)
        {
            C2M_CreateGuild p = new C2M_CreateGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static C2M_CreateGuild Load(string p)
        {
            C2M_CreateGuild pack = new C2M_CreateGuild();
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
            // Order here is the wire layout: name, introduction, then the 32-bit picture code;
            // UnpackMembers reads in the same order.
            base.PackMembers(ref packer);
			packer.Pack_string(pGuildName);
			packer.Pack_string(pGuildIntroduction);
			packer.Pack_uint32(uGuildPic);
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
			pGuildName = Unpacker.Get_string();
			pGuildIntroduction = Unpacker.Get_string();
			uGuildPic = Unpacker.Get_uint32();
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// Strings are appended as they are, and the picture code is written in hex, so a code
			// of 10 appears as "a,".
			sz += pGuildName + ",";
			sz += pGuildIntroduction + ",";
			sz += uGuildPic.ToString("x") + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text counts as success and leaves every field at its current value.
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
			
			// Each call reads the next field from p in the order DefaultToString wrote them; the
			// first failure returns false and leaves the later fields unchanged.
			if (!ProtocolBase.ParseString(ref p, ref pGuildName))
				return false;
			if (!ProtocolBase.ParseString(ref p, ref pGuildIntroduction))
				return false;
			if (!ProtocolBase.ParseUInt(ref p, ref uGuildPic))
				return false;
            return true;
        }
    }
}//namespace
