/*
 * Converts a message holding two IDs, a name, a level, a last-login time, a nested DB_HERO_DATA
 * record, an endpoint number, a success flag and an error text to and from a binary buffer and a
 * comma-separated text string. Load creates a new instance and passes the input to Unpack or
 * Parse. The Default* overrides handle the base class's members first and this class's members
 * after. Both directions must keep one fixed member order.
 */
using UnityEngine;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class A2M_AddFriendApply : ProtocolBase
	{
    public string invite_id = string.Empty;
    public string invitee_id = string.Empty;
    public string invite_name = string.Empty;
    public DB_HERO_DATA Leader = new DB_HERO_DATA();    //城主队长数据
    public long login_id;
    public ulong EndPointID;
    public bool IsSucced;
    public byte invite_level;
    public long invite_loginTime;	
    public string pMsg = string.Empty;		//错误信息
    /// <summary>
    /// The constructor sets ID so that DefaultPack writes this message's own protocol ID when
    /// packID is true.
    /// </summary>
    public A2M_AddFriendApply()
    {
        ID = ProtocolID.A2M_AddFriendApply;
    }
    public static A2M_AddFriendApply Load(byte[] UnpackData)
    {
        A2M_AddFriendApply obj = new A2M_AddFriendApply();
        obj.Unpack(UnpackData);
        return obj;
    }
    public static A2M_AddFriendApply Load(string p)
    {
        A2M_AddFriendApply obj = new A2M_AddFriendApply();
        obj.Parse(p);
        return obj;
    }
    public override void DefaultPack(bool packID)
    {
        BinaryPacker packer = new BinaryPacker();
        // The ID prefix is written only when packID is true, so the reader must pass the same
        // choice as unpackID. Otherwise every later field shifts.
        if (packID)
            packer.PackU32((uint)ID);
        this.PackMembers(ref packer);
        Data = packer.GetBuffer();
    }
    public override void PackMembers(ref BinaryPacker packer)
    {
        // The binary order is login_id, EndPointID, IsSucced, the three strings, invite_level,
        // Leader, invite_loginTime, pMsg. This is not the declaration order, and UnpackMembers
        // must read in exactly this sequence.
        base.PackMembers (ref packer);
        packer.Pack_int64(login_id);
        packer.Pack_uint64(EndPointID);
        packer.Pack_boolean(IsSucced);
        packer.Pack_string(invite_id);
        packer.Pack_string(invitee_id);		
        packer.Pack_string(invite_name);
        packer.Pack_byte(invite_level);
        // The false flag here matches GetProtocolBase<DB_HERO_DATA>(false) in UnpackMembers, so
        // both sides treat the nested record the same way.
        packer.PackProtocolBase(Leader, false);
        packer.Pack_int64(invite_loginTime);
        packer.Pack_string(pMsg);
    }
    public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
    {
        BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
        if (unpackID)
            ID = (ProtocolID)Unpacker.GetU32();
        this.UnpackMembers(ref Unpacker);
        // UnpackedIndex keeps the unpacker's position after the last member, which shows how far
        // into the buffer this message reached.
        UnpackedIndex = Unpacker.Index;
    }
    public override void UnpackMembers(ref BinaryUnpacker Unpacker)
    {
        base.UnpackMembers (ref Unpacker);
        login_id = Unpacker.Get_int64();
        EndPointID = Unpacker.Get_uint64();
        IsSucced = Unpacker.Get_boolean();
        invite_id = Unpacker.Get_string();		
        invitee_id = Unpacker.Get_string();
        invite_name = Unpacker.Get_string();
        invite_level = Unpacker.Get_byte();
        Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
        invite_loginTime = Unpacker.Get_int64();
        pMsg = Unpacker.Get_string();
    }	
    public override string DefaultToString()
    {
        string p = base.DefaultToString ();
        if (p != string.Empty)
            p = "{" + p + "},";
        // Numbers are written as lowercase hex with no prefix, each followed by a comma. For
        // example, invite_level 20 becomes "14," and login_id -1 becomes "ffffffffffffffff,".
        p += login_id.ToString("x") + ",";
        p += EndPointID.ToString("x") + ",";
        p += (IsSucced == true) ? "1," : "0,";
        p += invite_id + ",";
        p += invitee_id + ",";
        p += invite_name + ",";
        p += invite_level.ToString("x") + ",";
        // Leader is wrapped in braces so that the parser can take it as one field. Calling
        // Leader.ToString() relies on Leader not being null, which the field initializer
        // guarantees for a new object.
        p += "{" + Leader.ToString() + "},";
        p += invite_loginTime.ToString("x") + ",";		
        p += pMsg + ",";
        return p;
    }
    public override bool DefaultParse(ref string p)
    {
        // Empty text counts as success and leaves every field unchanged.
        if (p == string.Empty)
            return true;
        // A leading brace marks the base block. The base parses a copy that starts after the
        // brace. p moves past the first "}," only when that parse succeeds and the marker is
        // found; otherwise p still starts at the brace.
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
		// Fields are read in the order DefaultToString wrote them. The first field that fails
		// returns false, and the fields already read keep their new values.
		if (!ParseLong(ref p, ref login_id)) return false;
        if (!ParseULong(ref p, ref EndPointID)) return false;
        if (!ParseBool(ref p, ref IsSucced)) return false;
        if (!ParseString(ref p, ref invite_id)) return false;		
        if (!ParseString(ref p, ref invitee_id)) return false;
        if (!ParseString(ref p, ref invite_name)) return false;
        if (!ParseByte(ref p, ref invite_level)) return false;
        if (!ParseProtocol<DB_HERO_DATA>(ref p, out Leader)) return false;
        if (!ParseLong(ref p, ref invite_loginTime)) return false;
        if (!ParseString(ref p, ref pMsg)) return false;
        return true;
    }	
}
}
