/*
 * Carries one guild member record followed by an account identifier, extending the self-member
 * reply so that the inherited Member is always handled before login_id. The same field order is
 * kept in binary packing, binary unpacking, text output and text parsing. Any field added here
 * must be placed at the same position in all four member methods, or packed and parsed data will
 * misalign.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //取得自己会员资料
    /// <summary>
    /// 取得自己会员资料
    /// </summary>
    public class A2M_SelfMember : M2C_SelfMember
    {
        /// <summary>
        /// Account identifier placed after the inherited member data; text output prints it in
        /// lowercase hex, so 255 becomes "ff" and -1 becomes "ffffffffffffffff".
        /// </summary>
        public long login_id;            //账号的唯一ID

        public A2M_SelfMember()
        {
          ID = ProtocolID.A2M_SelfMember;
        }
        /// <summary>
        /// Declared with new to hide the base Load, so the caller gets this derived type back after
        /// Unpack fills it from the buffer.
        /// </summary>
        public static new A2M_SelfMember Load(byte[] UnpackData)
        {
            A2M_SelfMember p = new A2M_SelfMember();
            p.Unpack(UnpackData);
            return p;
        }
        public static new A2M_SelfMember Load(string p)
        {
            A2M_SelfMember pack = new A2M_SelfMember();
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
            // Base members must go first; swapping these two lines would make login_id be read
            // from the bytes of the member record.
            base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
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
			login_id = Unpacker.Get_int64();
        }
        public override string DefaultToString()
        {
            // The base text is never empty here, because M2C_SelfMember always appends its member
            // block, so it is always wrapped in braces; with login_id 255 the output ends in
            // "},ff,".
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
			sz += login_id.ToString("x") + ",";
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
                return true;
            // A leading brace marks the inherited block. Base parsing runs on the text after the
            // brace, and p moves past the next "}," only when that succeeds; otherwise login_id is
            // parsed from p as it was.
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
			
			if (!ProtocolBase.ParseLong(ref p, ref login_id))
				return false;
            return true;
        }
    }
}//namespace
