/*
 * Defines a request holding a single invite-code string, pInviteId, after the base members, in
 * both binary and text form. Load fills a new instance from either form. Pack and unpack put the
 * optional 32-bit ID in front only when their flags ask for it.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_FriendIDSearch : ProtocolBase
    {
        /// <summary>
        /// Starts as the empty string, so a fresh instance packs and prints an empty string rather
        /// than null.
        /// </summary>
        public string pInviteId = string.Empty;
        public C2M_FriendIDSearch()
        {
            
            ID = ProtocolID.C2M_FriendIDSearch;
        }
        public static C2M_FriendIDSearch Load(byte[] UnpackData)
        {
            C2M_FriendIDSearch protocol = new C2M_FriendIDSearch();
            protocol.Unpack(UnpackData);
            return protocol;
        }
        public static C2M_FriendIDSearch Load(string p)
        {
            C2M_FriendIDSearch protocol = new C2M_FriendIDSearch();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
            {
                Packer.PackU32((uint)ID);
            }
            PackMembers(ref Packer);
            Data = Packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Paired with Get_string in UnpackMembers at the same position.
            packer.Pack_string(pInviteId);
         }
       
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)Unpacker.GetU32();
            }
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            pInviteId = Unpacker.Get_string();
        }
        public override string DefaultToString()
        {
            string res = base.DefaultToString();
            if(res!=string.Empty)
            {
                res = "{" + res + "},";
            }
                 // An empty pInviteId still writes the trailing comma, giving just ",".
                 res = res + pInviteId + ",";
            return res;
        }
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                // Empty text counts as success and leaves pInviteId as it was.
                return true;//data parse end
            }
            if (p[0]=='{')
            {
                string p1 = p.Substring(1);
                if (base.DefaultParse(ref p1))
                {
                    int subendindex = p1.IndexOf("},");
                    if (subendindex >= 0)
                    {
                        p = p1.Substring(subendindex + 2);
                    }
                }
            }
                 // Reached after any base part has been skipped. A failure here is the only way
                 // this method returns false.
                 if (!ProtocolBase.ParseString(ref p, ref pInviteId))
                 {
                     return false;
                 }
            return true;
        }
    }
}
