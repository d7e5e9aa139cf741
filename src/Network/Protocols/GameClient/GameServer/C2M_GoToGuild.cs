/*
 * Client message that has no fields of its own. Packing produces only the optional protocol ID
 * followed by whatever the base members write, and unpacking mirrors that. Text output is just the
 * wrapped base text, or an empty string when the base writes nothing.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    //前往公会(无回应)
    /// <summary>
    /// 前往公会(无回应)
    /// </summary>
    public class C2M_GoToGuild : ProtocolBase
    {


        /// <summary>
        /// The constructor only sets the protocol ID; there is no payload to initialise.
        /// </summary>
        public C2M_GoToGuild()
        {
          ID = ProtocolID.C2M_GoToGuild;
        }
        public static C2M_GoToGuild Load(byte[] UnpackData)
        {
            C2M_GoToGuild p = new C2M_GoToGuild();
            p.Unpack(UnpackData);
            return p;
        }
        public static C2M_GoToGuild Load(string p)
        {
            C2M_GoToGuild pack = new C2M_GoToGuild();
            pack.Parse(p);
            return pack;
        }
       
		public override void DefaultPack(bool packID)
        {
            // With packID true, the buffer starts with the 32-bit protocol ID; with false, it
            // holds only the base members.
            BinaryPacker packer = new BinaryPacker();
            if (packID)
                packer.PackU32((uint)ID);
            PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // Kept as an override so the base members are still written in the same place as in
            // the other messages.
            base.PackMembers(ref packer);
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
        }
        public override string DefaultToString()
        {
            // When the base text is empty, the result is empty as well, since no field of this
            // type is appended.
            string sz = base.DefaultToString();
            if (sz != string.Empty)
                sz = "{" + sz + "},";
			
            return sz;
        }
        public override bool DefaultParse(ref string p)
        {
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
			
            // Returns true even when base parsing of a braced prefix fails, because there is no
            // field of its own whose parse could fail.
            return true;
        }
    }
}//namespace
