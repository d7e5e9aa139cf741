/*
 * Converts one record holding a unique ID, two ID strings, a name, a level, a last-login time, a
 * Type byte and a nested DB_HERO_DATA to and from a binary buffer and comma-separated text.
 * M2C_GetCheckFriend packs and parses arrays of these records. Both forms put InviteLeader last,
 * after Type, which is not the declaration order. Packing, unpacking, text output and parsing all
 * share that sequence.
 */
using UnityEngine;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class M2C_DB_CHECKFRIEND_DATA : ProtocolBase
	{
        public long UniqID;	    //唯一ID
        public string InviteID = string.Empty;
        public string InviteeID = string.Empty;	//第二个人
        public string InviteName = string.Empty;
        public byte InviteLevel;
        /// <summary>
        /// InviteLeader starts as a new DB_HERO_DATA so that DefaultToString can call ToString on a
        /// new record. Unpack and parse replace it.
        /// </summary>
        public DB_HERO_DATA InviteLeader = new DB_HERO_DATA();
        public long InviteLoginTime;	//好友buddy的上次登录时间
        public byte Type;		//关系
        public M2C_DB_CHECKFRIEND_DATA()
        {
            ID = ProtocolID.M2C_DB_CHECKFRIEND_DATA;
        }
        public static M2C_DB_CHECKFRIEND_DATA Load(byte[] UnpackData)
        {
            M2C_DB_CHECKFRIEND_DATA obj = new M2C_DB_CHECKFRIEND_DATA();
            obj.Unpack(UnpackData);
            return obj;
        }
        public static M2C_DB_CHECKFRIEND_DATA Load(string p)
        {
            M2C_DB_CHECKFRIEND_DATA obj = new M2C_DB_CHECKFRIEND_DATA();
            obj.Parse(p);
            return obj;
        }
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            // A record packed without the ID prefix must be read with unpackID false.
            if (packID)
                packer.PackU32((uint)ID);
            this.PackMembers(ref packer);
            Data = packer.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            // The order is UniqID, InviteID, InviteeID, InviteName, InviteLevel, InviteLoginTime,
            // Type, then InviteLeader. Moving a line here without changing UnpackMembers breaks
            // every read.
            base.PackMembers(ref packer);
            packer.Pack_int64(UniqID);
            packer.Pack_string(InviteID);
            packer.Pack_string(InviteeID);
            packer.Pack_string(InviteName);
			packer.Pack_byte(InviteLevel);
            packer.Pack_int64(InviteLoginTime);
			packer.Pack_byte(Type);
			// The false flag matches GetProtocolBase<DB_HERO_DATA>(false) in UnpackMembers.
			packer.PackProtocolBase(InviteLeader, false);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
            this.UnpackMembers(ref Unpacker);
            // UnpackedIndex records where the unpacker stopped after InviteLeader.
            UnpackedIndex = Unpacker.Index;
        }
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            UniqID = Unpacker.Get_int64();
            InviteID = Unpacker.Get_string();
            InviteeID = Unpacker.Get_string();
            InviteName = Unpacker.Get_string();
            InviteLevel = Unpacker.Get_byte();
            InviteLoginTime = Unpacker.Get_int64();
            Type = Unpacker.Get_byte();
            // InviteLeader is read last, matching its position in PackMembers.
            InviteLeader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
                p = "{" + p + "},";
            // Numbers are written in lowercase hex. For example, UniqID 255 becomes "ff," and Type
            // 3 becomes "3,".
            p += UniqID.ToString("x") + ",";
            p += InviteID + ",";
            p += InviteeID + ",";
            p += InviteName + ",";
            p += InviteLevel.ToString("x") + ",";
            p += InviteLoginTime.ToString("x") + ",";
            p += Type.ToString("x") + ",";
            // The nested hero record comes last, wrapped in braces, as ParseProtocol expects.
            p += "{" + InviteLeader.ToString() + "},";
            return p;
        }
        public override bool DefaultParse(ref string p)
        {
            // Empty text returns true and keeps all current values.
            if (p == string.Empty)
                return true;
            // p moves past the first "}," after the base block only when the base parse succeeds.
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
            // The fields are parsed in the written order, ending with InviteLeader. The first
            // failure returns false.
            if (!ParseLong(ref p, ref UniqID))
                return false;
            if (!ParseString(ref p, ref InviteID))
                return false;
            if (!ParseString(ref p, ref InviteeID))
                return false;
            if (!ParseString(ref p, ref InviteName))
                return false;
            if (!ParseByte(ref p, ref InviteLevel))
                return false;
            if (!ParseLong(ref p, ref InviteLoginTime))
                return false;
            if (!ParseByte(ref p, ref Type))
                return false;
            if (!ParseProtocol<DB_HERO_DATA>(ref p, out InviteLeader))
                return false;
            return true;
        }
	}
}
