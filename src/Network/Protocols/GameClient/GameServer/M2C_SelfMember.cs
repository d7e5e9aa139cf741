/*
 * Reply that carries the caller's own guild member record as one nested object. Packing writes the
 * optional protocol ID, the base members, then the record; unpacking and parsing read them in that
 * order. A2M_SelfMember extends this class, so its data begins with exactly what PackMembers here
 * writes.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// Base class of A2M_SelfMember, whose member methods call into these before handling login_id.
    /// </summary>
    public class M2C_SelfMember : ProtocolBase
    {
        /// <summary>
        /// Starts as a new record, so a fresh instance can be packed or printed.
        /// </summary>
        public DB_GUILDMEMBER_DATA Member = new DB_GUILDMEMBER_DATA();                //己方会员资料

        public M2C_SelfMember()
        {
          ID = ProtocolID.M2C_SelfMember;
        }
        public static M2C_SelfMember Load(byte[] UnpackData)
        {
            M2C_SelfMember p = new M2C_SelfMember();
            p.Unpack(UnpackData);
            return p;
        }
        public static M2C_SelfMember Load(string p)
        {
            M2C_SelfMember pack = new M2C_SelfMember();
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
			// Packed with a false flag; UnpackMembers reads the record back with the same flag.
			packer.PackProtocolBase((ProtocolBase)Member, false);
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
			// Replaces the default record with the one read from the buffer.
			Member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
        }
        public override string DefaultToString()
        {
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			// The member text is wrapped in braces, so this method never returns an empty string,
			// and A2M_SelfMember always wraps it in a further pair.
			sz += "{" + Member.ToString() + "},";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // A leading brace is treated as base text; p moves past the next "}," only when base
            // parsing succeeds.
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
			
			// Member is an out argument and is replaced even when the parse fails.
			if (!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out Member))
				return false;
            return true;
        }
    }
}//namespace
