/*
 * Declares message classes that turn a few fields into bytes and into text, and read them back.
 * Each class derives from ProtocolBase, and its constructor stamps its own ProtocolID. The binary
 * path runs DefaultPack or DefaultUnpack, which may add a leading 32-bit ID, then PackMembers or
 * UnpackMembers over BinaryPacker and BinaryUnpacker. The text path runs DefaultToString and
 * DefaultParse over comma-terminated tokens. In both paths the base-class members come before the
 * class's own. Neither format carries field names, so the four codec methods of a class must visit
 * fields in the same order.
 */
using System;
using System.Security.Cryptography;

namespace TELRELIN.Network.Protocols.GameClient.GameServer{
/// <summary>
/// Carries a login number, one DB_WORLDBOSS_DATA record and a Hurt amount, handled as LoginID,
/// WorldBoss, Hurt in all four codec methods.
/// </summary>
public class M2A_AddWorldBossScore: ProtocolBase
{
	public long LoginID;
	/// <summary>
	/// Starts as a fresh instance so a new message has a record to pack or print; UnpackMembers and
	/// DefaultParse replace the reference rather than filling the existing object.
	/// </summary>
	public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();
	public long Hurt;

	public M2A_AddWorldBossScore()
	{
		this.ID = ProtocolID.M2A_AddWorldBossScore;
	}

	/// <summary>
	/// Builds a new message and hands the buffer to Unpack; if the ID is not read from the buffer,
	/// the value set by the constructor stays.
	/// </summary>
	public static M2A_AddWorldBossScore Load(byte[] UnpackData)
	{
		M2A_AddWorldBossScore p = new M2A_AddWorldBossScore();
		p.Unpack(UnpackData);
		return p;
	}

	/// <summary>
	/// Text counterpart of the byte overload: the string goes to Parse, and any result Parse
	/// returns is not looked at here, so the caller gets the instance either way.
	/// </summary>
	public static M2A_AddWorldBossScore Load(string p)
	{
		M2A_AddWorldBossScore protocol = new M2A_AddWorldBossScore();
		protocol.Parse(p);
		return protocol;
	}

	/// <summary>
	/// Uses a fresh packer on every call: the ID is written only if packID is set, then the members
	/// follow, and the finished bytes replace whatever Data held before.
	/// </summary>
	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		// The reader must pass the same choice as unpackID to DefaultUnpack, or every later field
		// is read from the wrong offset.
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		// Base members are written first, so the layout is base fields followed by LoginID,
		// WorldBoss and Hurt; UnpackMembers reads them in that order.
		base.PackMembers(ref packer);
packer.Pack_int64(LoginID);
	// UnpackMembers passes the same false flag to GetProtocolBase; the two calls must agree for
	// the nested record to read back.
	packer.PackProtocolBase(WorldBoss, false);
	packer.Pack_int64(Hurt);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		// Reads the ID only when asked, mirroring packID in DefaultPack.
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		// Stores the unpacker position after the last member, which is how many bytes of
		// UnpackData this message consumed.
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
LoginID = Unpacker.Get_int64();
	WorldBoss = Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>(false);
	Hurt = Unpacker.Get_int64();

	}

	/// <summary>
	/// Produces comma-terminated tokens: the base text in braces (only when it is non-empty), then
	/// LoginID and Hurt as lowercase hex and WorldBoss in braces. With LoginID 255 and Hurt 16 the
	/// fields read "ff,{...},10,". A negative long prints as its two's-complement bits, so -1
	/// prints as sixteen f characters.
	/// </summary>
	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		// When the base text is empty no "{}," is written, so the text starts directly with the
		// first field; DefaultParse looks for base text only when the first character is '{'.
		if (result != string.Empty) result = "{" + result + "},";
result += LoginID.ToString("x") + ",";
result += "{" + WorldBoss .ToString()+ "},";
result += Hurt.ToString("x") + ",";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		// An empty string counts as success and leaves every field at its current value.
		if (p == string.Empty) return true;
		
		// A leading '{' marks base text: the base class parses the copy that follows the brace. If
		// that succeeds, p moves past the first "}," found in c as the base parse left it. If it
		// fails, p is untouched and field parsing starts at the '{'.
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				// Without a "}," in c, p stays as it was.
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
// Fields are read in the order DefaultToString writes them; the first failure returns false and
// leaves later fields untouched.
if(ProtocolBase.ParseLong(ref p, ref LoginID) == false) return false;
	if(ProtocolBase.ParseProtocol<DB_WORLDBOSS_DATA>(ref p, out WorldBoss) == false) return false;
	if(ProtocolBase.ParseLong(ref p, ref Hurt) == false) return false;

		return true;
	}
}

/// <summary>
/// Has no fields of its own: the binary form is the optional ID plus base members, and the text
/// form is only the braced base text.
/// </summary>
public class C2M_UpdateWorldBoss: ProtocolBase
{

	public C2M_UpdateWorldBoss()
	{
		this.ID = ProtocolID.C2M_UpdateWorldBoss;
	}

	public static C2M_UpdateWorldBoss Load(byte[] UnpackData)
	{
		C2M_UpdateWorldBoss p = new C2M_UpdateWorldBoss();
		p.Unpack(UnpackData);
		return p;
	}

	public static C2M_UpdateWorldBoss Load(string p)
	{
		C2M_UpdateWorldBoss protocol = new C2M_UpdateWorldBoss();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		// With empty base text the result is an empty string, which DefaultParse accepts at once.
		if (result != string.Empty) result = "{" + result + "},";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}

		// Returns true even if the base parse failed, since no own field remains to check.
		return true;
	}
}

/// <summary>
/// Pairs a login number with the string InviteID, in that order in all four codec methods.
/// </summary>
public class M2A_UpdateWorldBoss: ProtocolBase
{
	public long LoginID;
	/// <summary>
	/// Starts as empty rather than null, so a new message packs and prints an empty string.
	/// </summary>
	public string InviteID = string.Empty;

	public M2A_UpdateWorldBoss()
	{
		this.ID = ProtocolID.M2A_UpdateWorldBoss;
	}

	public static M2A_UpdateWorldBoss Load(byte[] UnpackData)
	{
		M2A_UpdateWorldBoss p = new M2A_UpdateWorldBoss();
		p.Unpack(UnpackData);
		return p;
	}

	public static M2A_UpdateWorldBoss Load(string p)
	{
		M2A_UpdateWorldBoss protocol = new M2A_UpdateWorldBoss();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
packer.Pack_int64(LoginID);
	// Pack_string here and Get_string in UnpackMembers must stay paired, just like the long before
	// them.
	packer.Pack_string(InviteID);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
LoginID = Unpacker.Get_int64();
	InviteID = Unpacker.Get_string();

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
result += LoginID.ToString("x") + ",";
// InviteID is written as it is rather than as hex, then gets the usual trailing comma; ParseString
// reads it back in DefaultParse.
result += InviteID + ",";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseLong(ref p, ref LoginID) == false) return false;
	// A failure on LoginID returns before InviteID is read, so InviteID keeps its earlier value.
	if(ProtocolBase.ParseString(ref p, ref InviteID) == false) return false;

		return true;
	}
}

/// <summary>
/// Holds the same LoginID and WorldBoss pair as M2A_AddWorldBossScore but no Hurt, so its body
/// matches that message's layout cut off after the record.
/// </summary>
public class A2M_UpdateWorldBoss: ProtocolBase
{
	public long LoginID;
	public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();

	public A2M_UpdateWorldBoss()
	{
		this.ID = ProtocolID.A2M_UpdateWorldBoss;
	}

	public static A2M_UpdateWorldBoss Load(byte[] UnpackData)
	{
		A2M_UpdateWorldBoss p = new A2M_UpdateWorldBoss();
		p.Unpack(UnpackData);
		return p;
	}

	public static A2M_UpdateWorldBoss Load(string p)
	{
		A2M_UpdateWorldBoss protocol = new A2M_UpdateWorldBoss();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
packer.Pack_int64(LoginID);
	packer.PackProtocolBase(WorldBoss, false);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
LoginID = Unpacker.Get_int64();
	// Replaces WorldBoss with the record returned by GetProtocolBase rather than updating the
	// existing instance.
	WorldBoss = Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>(false);

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
result += LoginID.ToString("x") + ",";
// With LoginID 10 and a record whose text is R, the fields read "a,{R},".
result += "{" + WorldBoss .ToString()+ "},";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseLong(ref p, ref LoginID) == false) return false;
	if(ProtocolBase.ParseProtocol<DB_WORLDBOSS_DATA>(ref p, out WorldBoss) == false) return false;

		return true;
	}
}

/// <summary>
/// Holds only the world boss record with no login number, so the body after the base members is the
/// nested record alone.
/// </summary>
public class M2C_UpdateWorldBoss: ProtocolBase
{
	public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();

	public M2C_UpdateWorldBoss()
	{
		this.ID = ProtocolID.M2C_UpdateWorldBoss;
	}

	public static M2C_UpdateWorldBoss Load(byte[] UnpackData)
	{
		M2C_UpdateWorldBoss p = new M2C_UpdateWorldBoss();
		p.Unpack(UnpackData);
		return p;
	}

	public static M2C_UpdateWorldBoss Load(string p)
	{
		M2C_UpdateWorldBoss protocol = new M2C_UpdateWorldBoss();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	packer.PackProtocolBase(WorldBoss, false);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
WorldBoss = Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>(false);

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
// The record's own text is wrapped in braces, which ParseProtocol in DefaultParse reads back.
result += "{" + WorldBoss .ToString()+ "},";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
// The only field, so a failure here is the only way this method returns false.
if(ProtocolBase.ParseProtocol<DB_WORLDBOSS_DATA>(ref p, out WorldBoss) == false) return false;

		return true;
	}
}

/// <summary>
/// Carries a single flag, IsLast.
/// </summary>
public class C2M_GetWorldBossRank: ProtocolBase
{
	public bool IsLast;

	public C2M_GetWorldBossRank()
	{
		this.ID = ProtocolID.C2M_GetWorldBossRank;
	}

	public static C2M_GetWorldBossRank Load(byte[] UnpackData)
	{
		C2M_GetWorldBossRank p = new C2M_GetWorldBossRank();
		p.Unpack(UnpackData);
		return p;
	}

	public static C2M_GetWorldBossRank Load(string p)
	{
		C2M_GetWorldBossRank protocol = new C2M_GetWorldBossRank();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	// Pack_boolean here pairs with Get_boolean in UnpackMembers.
	packer.Pack_boolean(IsLast);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
IsLast = Unpacker.Get_boolean();

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
// Booleans print as 1 or 0, so true gives "1,"; ParseBool reads the token back.
result += IsLast ? "1," : "0,";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseBool(ref p, ref IsLast) == false) return false;

		return true;
	}
}

/// <summary>
/// Holds the IsLast flag of C2M_GetWorldBossRank with a LoginID in front, and LoginID is always
/// packed first.
/// </summary>
public class M2A_GetWorldBossRank: ProtocolBase
{
	public long LoginID;
	public bool IsLast;

	public M2A_GetWorldBossRank()
	{
		this.ID = ProtocolID.M2A_GetWorldBossRank;
	}

	public static M2A_GetWorldBossRank Load(byte[] UnpackData)
	{
		M2A_GetWorldBossRank p = new M2A_GetWorldBossRank();
		p.Unpack(UnpackData);
		return p;
	}

	public static M2A_GetWorldBossRank Load(string p)
	{
		M2A_GetWorldBossRank protocol = new M2A_GetWorldBossRank();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
packer.Pack_int64(LoginID);
	packer.Pack_boolean(IsLast);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
LoginID = Unpacker.Get_int64();
	IsLast = Unpacker.Get_boolean();

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
result += LoginID.ToString("x") + ",";
// With LoginID 26 and IsLast false the fields read "1a,0,".
result += IsLast ? "1," : "0,";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseLong(ref p, ref LoginID) == false) return false;
	if(ProtocolBase.ParseBool(ref p, ref IsLast) == false) return false;

		return true;
	}
}

/// <summary>
/// Holds a LoginID and an array of world boss records.
/// </summary>
public class A2M_GetWorldBossRank: ProtocolBase
{
	public long LoginID;
	/// <summary>
	/// Starts as an empty array rather than null, so a new message packs and prints a zero-length
	/// list.
	/// </summary>
	public DB_WORLDBOSS_DATA[] WorldBosses = new DB_WORLDBOSS_DATA[0];

	public A2M_GetWorldBossRank()
	{
		this.ID = ProtocolID.A2M_GetWorldBossRank;
	}

	public static A2M_GetWorldBossRank Load(byte[] UnpackData)
	{
		A2M_GetWorldBossRank p = new A2M_GetWorldBossRank();
		p.Unpack(UnpackData);
		return p;
	}

	public static A2M_GetWorldBossRank Load(string p)
	{
		A2M_GetWorldBossRank protocol = new A2M_GetWorldBossRank();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
packer.Pack_int64(LoginID);
	// PackArray here and GetArray_ProtocolBase in UnpackMembers must agree on the element type;
	// unpacking replaces the whole array.
	packer.PackArray(WorldBosses);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
LoginID = Unpacker.Get_int64();
	WorldBosses = Unpacker.GetArray_ProtocolBase<DB_WORLDBOSS_DATA>();

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
result += LoginID.ToString("x") + ",";
// ArrayToString produces the list's text, and the comma added here ends it like every other field
// token.
result += ProtocolBase.ArrayToString((ProtocolBase[])WorldBosses) + ",";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseLong(ref p, ref LoginID) == false) return false;
	// ParseArray assigns WorldBosses through out, so the array parsed from the text replaces the
	// old one.
	if(ProtocolBase.ParseArray<DB_WORLDBOSS_DATA>(ref p, out WorldBosses) == false) return false;

		return true;
	}
}

/// <summary>
/// Holds only the record array, the same as A2M_GetWorldBossRank without the LoginID.
/// </summary>
public class M2C_GetWorldBossRank: ProtocolBase
{
	public DB_WORLDBOSS_DATA[] WorldBosses = new DB_WORLDBOSS_DATA[0];

	public M2C_GetWorldBossRank()
	{
		this.ID = ProtocolID.M2C_GetWorldBossRank;
	}

	public static M2C_GetWorldBossRank Load(byte[] UnpackData)
	{
		M2C_GetWorldBossRank p = new M2C_GetWorldBossRank();
		p.Unpack(UnpackData);
		return p;
	}

	public static M2C_GetWorldBossRank Load(string p)
	{
		M2C_GetWorldBossRank protocol = new M2C_GetWorldBossRank();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	packer.PackArray(WorldBosses);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
// The body after the base members is the array alone, so the array must use the remaining bytes as
// laid out by PackArray.
WorldBosses = Unpacker.GetArray_ProtocolBase<DB_WORLDBOSS_DATA>();

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
result += ProtocolBase.ArrayToString((ProtocolBase[])WorldBosses) + ",";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseArray<DB_WORLDBOSS_DATA>(ref p, out WorldBosses) == false) return false;

		return true;
	}
}

/// <summary>
/// Has no fields of its own and serialises like C2M_UpdateWorldBoss; only the ID set in the
/// constructor differs.
/// </summary>
public class C2M_GetWorldBossAward: ProtocolBase
{

	public C2M_GetWorldBossAward()
	{
		this.ID = ProtocolID.C2M_GetWorldBossAward;
	}

	public static C2M_GetWorldBossAward Load(byte[] UnpackData)
	{
		C2M_GetWorldBossAward p = new C2M_GetWorldBossAward();
		p.Unpack(UnpackData);
		return p;
	}

	public static C2M_GetWorldBossAward Load(string p)
	{
		C2M_GetWorldBossAward protocol = new C2M_GetWorldBossAward();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}

		return true;
	}
}

/// <summary>
/// Carries a world boss record, five long amounts and arrays of item and hero records.
/// </summary>
public class M2C_GetWorldBossAward: ProtocolBase
{
	/// <summary>
	/// Reputation is declared first, yet every codec method handles WorldBoss first; declaration
	/// order plays no part in either format.
	/// </summary>
	public long Reputation;
	public long Money;
	public long FreePoint;
	public long AP;
	public long Exp;
	public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();
	public DB_ITEM_DATA[] Item = new DB_ITEM_DATA[0];
	public DB_HERO_DATA[] Hero = new DB_HERO_DATA[0];

	public M2C_GetWorldBossAward()
	{
		this.ID = ProtocolID.M2C_GetWorldBossAward;
	}

	public static M2C_GetWorldBossAward Load(byte[] UnpackData)
	{
		M2C_GetWorldBossAward p = new M2C_GetWorldBossAward();
		p.Unpack(UnpackData);
		return p;
	}

	public static M2C_GetWorldBossAward Load(string p)
	{
		M2C_GetWorldBossAward protocol = new M2C_GetWorldBossAward();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	// The order is WorldBoss, Reputation, Money, FreePoint, AP, Exp, Item, Hero. UnpackMembers,
	// DefaultToString and DefaultParse repeat it, so a new field needs the same slot in all four.
	packer.PackProtocolBase(WorldBoss, false);
	packer.Pack_int64(Reputation);
	packer.Pack_int64(Money);
	packer.Pack_int64(FreePoint);
	packer.Pack_int64(AP);
	packer.Pack_int64(Exp);
	packer.PackArray(Item);
	packer.PackArray(Hero);

	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
WorldBoss = Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>(false);
	Reputation = Unpacker.Get_int64();
	Money = Unpacker.Get_int64();
	FreePoint = Unpacker.Get_int64();
	AP = Unpacker.Get_int64();
	Exp = Unpacker.Get_int64();
	Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
	// Hero is read last, right after Item, so a change in Item's binary length shifts where Hero
	// starts.
	Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();

	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";
result += "{" + WorldBoss .ToString()+ "},";
// Each amount prints as lowercase hex, so Money 1000 becomes "3e8,".
result += Reputation.ToString("x") + ",";
result += Money.ToString("x") + ",";
result += FreePoint.ToString("x") + ",";
result += AP.ToString("x") + ",";
result += Exp.ToString("x") + ",";
result += ProtocolBase.ArrayToString((ProtocolBase[])Item) + ",";
result += ProtocolBase.ArrayToString((ProtocolBase[])Hero) + ",";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}
if(ProtocolBase.ParseProtocol<DB_WORLDBOSS_DATA>(ref p, out WorldBoss) == false) return false;
	if(ProtocolBase.ParseLong(ref p, ref Reputation) == false) return false;
	if(ProtocolBase.ParseLong(ref p, ref Money) == false) return false;
	if(ProtocolBase.ParseLong(ref p, ref FreePoint) == false) return false;
	if(ProtocolBase.ParseLong(ref p, ref AP) == false) return false;
	if(ProtocolBase.ParseLong(ref p, ref Exp) == false) return false;
	// Item and Hero are assigned through out, so each array is replaced by what ParseArray yields;
	// if Item fails, Hero keeps its earlier value.
	if(ProtocolBase.ParseArray<DB_ITEM_DATA>(ref p, out Item) == false) return false;
	if(ProtocolBase.ParseArray<DB_HERO_DATA>(ref p, out Hero) == false) return false;

		return true;
	}
}

/// <summary>
/// Another message with no fields; only its ID can set it apart from C2M_UpdateWorldBoss and
/// C2M_GetWorldBossAward.
/// </summary>
public class C2M_WorldBossResume: ProtocolBase
{

	public C2M_WorldBossResume()
	{
		this.ID = ProtocolID.C2M_WorldBossResume;
	}

	public static C2M_WorldBossResume Load(byte[] UnpackData)
	{
		C2M_WorldBossResume p = new C2M_WorldBossResume();
		p.Unpack(UnpackData);
		return p;
	}

	public static C2M_WorldBossResume Load(string p)
	{
		C2M_WorldBossResume protocol = new C2M_WorldBossResume();
		protocol.Parse(p);
		return protocol;
	}

	public override void DefaultPack(bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID) packer.PackU32((uint)ID);
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}

	public override void PackMembers(ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	}

	public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID) ID = (ProtocolID)unpacker.GetU32();
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}

	public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
	}

	public override string DefaultToString()
	{
		string result = base.DefaultToString();
		if (result != string.Empty) result = "{" + result + "},";

		return result;
	}

	public override bool DefaultParse(ref string p)
	{
		if (p == string.Empty) return true;
		
		if(p[0] == '{')
		{
			string c = p.Substring(1);
			// A failed base parse is ignored here, and true is still returned below.
			if(base.DefaultParse(ref c))
			{
				int i = c.IndexOf("},");
				if (i >= 0) p = c.Substring(i + 2);
			}
		}

		return true;
	}
}

}//end of namespace
