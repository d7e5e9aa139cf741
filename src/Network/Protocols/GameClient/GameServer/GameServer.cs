/*
 * Defines game network messages that each set their ProtocolID in the constructor and convert
 * between object fields, a binary buffer and a comma-separated text form. Packing writes the
 * optional 32-bit ID, then the base members, then this class's own fields in declared order into
 * Data. Unpacking reads the same sequence back and stores in UnpackedIndex where reading stopped.
 * The text form wraps the base part in braces, writes numbers in lowercase hex and booleans as 1
 * or 0, and parsing walks the same pieces through a string passed by reference. The static Load
 * overloads build an instance from bytes or text, and M2C_Team also maps a team and position to a
 * flat index.
 */
using System;
using System.Net.Sockets;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
/// <summary>
/// Message whose only payload is a nested M2C_SelfData, packed after the base members and read back
/// in the same place.
/// </summary>
public class M2C_ExploreResume : ProtocolBase
{
	/// <summary>
	/// Created up front so packing or printing a fresh message has an object to use; UnpackMembers
	/// and DefaultParse replace this reference with the object they produce rather than filling it
	/// in.
	/// </summary>
	public M2C_SelfData SelfData = new M2C_SelfData();
	/// <summary>
	/// The ID set here is what DefaultPack writes when packID is true, and it tells this message
	/// apart from the others in the file.
	/// </summary>
	public    M2C_ExploreResume ()
	{
		ID = ProtocolID.M2C_ExploreResume;
	}
	
	/// <summary>
	/// Builds a message from bytes by giving them to Unpack on a new instance; if the bytes are
	/// read with their ID, the ID field takes the value found in the data.
	/// </summary>
	public static M2C_ExploreResume Load(byte[] UnpackData)
	{
		M2C_ExploreResume p = new M2C_ExploreResume ();
		p.Unpack(UnpackData);
		return p;
	}
	/// <summary>
	/// Text counterpart of the byte Load: a new instance parses the string and is returned in
	/// whatever state parsing left it.
	/// </summary>
	public static M2C_ExploreResume Load(string p) {
		M2C_ExploreResume pBase = new M2C_ExploreResume ();
		pBase.Parse(p);
		return pBase;
	}
	
	/// <summary>
	/// The ID goes in as an unsigned 32-bit value only when packID is true, so the same fields can
	/// be packed with or without it; Data is replaced by a new buffer on each call.
	/// </summary>
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	/// <summary>
	/// Base members come first, then the nested data; UnpackMembers must read in exactly this order
	/// or every later field is read from the wrong bytes.
	/// </summary>
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// The false flag here pairs with GetProtocolBase(false) in UnpackMembers; changing one
		// without the other puts the reader out of step with the bytes.
		packer.PackProtocolBase ((ProtocolBase)(SelfData), false);
	}
	
	/// <summary>
	/// unpackID must match the packID used when the bytes were made; otherwise the first 32-bit
	/// value of the members is taken as an ID, or the ID is taken as a member.
	/// </summary>
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		// UnpackedIndex keeps the unpacker's position after the last member, which shows how much
		// of UnpackData this message consumed.
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// Reads the nested data straight after the base members, mirroring PackMembers.
		SelfData = Unpacker.GetProtocolBase<M2C_SelfData>(false);
	}
	
	public override string DefaultToString()
	{
		// A non-empty base part is written as {base}, so DefaultParse can spot it by the leading
		// brace; an empty base adds nothing and the text starts with this class's own fields.
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// The nested data is wrapped in braces so its own comma separated fields stay apart from
		// the fields of this message.
		sBase += "{" + SelfData.ToString() + "},";
		return sBase;
	}
	/// <summary>
	/// Returns true at once on an empty string and leaves every field as it was. A leading brace
	/// marks a base part: the brace is dropped, the base parses a copy, and p moves past the first
	/// }, in what the base left only if the base parse succeeds and that marker is found; otherwise
	/// p is unchanged.
	/// </summary>
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				// IndexOf finds the first }, in the copy and the + 2 skips both characters; if the
				// base leaves x},ff, then nS is 1 and p becomes ff,.
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// The rest of p goes to the nested type's parser; a false result ends parsing with
			// false and SelfData holds whatever the out parameter received.
			if ( !ProtocolBase.ParseProtocol <M2C_SelfData>(ref p, out SelfData) ) return false;
		return true;
	}
}
/// <summary>
/// Request with no fields of its own: its packed form is the optional ID plus the base members, and
/// its text form is at most the braced base part.
/// </summary>
public class C2M_FenceExpand : ProtocolBase
{
	public    C2M_FenceExpand ()
	{
		ID = ProtocolID.C2M_FenceExpand;
	}
	
	public static C2M_FenceExpand Load(byte[] UnpackData)
	{
		C2M_FenceExpand p = new C2M_FenceExpand ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2M_FenceExpand Load(string p) {
		C2M_FenceExpand pBase = new C2M_FenceExpand ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		// Even with no fields, UnpackedIndex still records how far the ID and base members
		// reached.
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		return sBase;
	}
	/// <summary>
	/// With no fields to read, this returns true whether or not a base part was found or parsed.
	/// </summary>
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
		return true;
	}
}
/// <summary>
/// Reply carrying a 64-bit lPoint and a 32-bit nLimitAdd; M2C_ItemExpand and M2C_FriendExpand use
/// the same fields and order and differ only in their ID.
/// </summary>
public class M2C_FenceExpand : ProtocolBase
{
	public long lPoint;
	public int nLimitAdd;
	public    M2C_FenceExpand ()
	{
		ID = ProtocolID.M2C_FenceExpand;
	}
	
	public static M2C_FenceExpand Load(byte[] UnpackData)
	{
		M2C_FenceExpand p = new M2C_FenceExpand ();
		p.Unpack(UnpackData);
		return p;
	}
	public static M2C_FenceExpand Load(string p) {
		M2C_FenceExpand pBase = new M2C_FenceExpand ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// lPoint goes before nLimitAdd; UnpackMembers and DefaultParse follow the same order, so a
		// new field must go in the same position in each.
		packer.Pack_int64(lPoint);
		packer.Pack_int32(nLimitAdd);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// Reads must mirror PackMembers exactly, int64 first and int32 second.
		lPoint = Unpacker.Get_int64();
		nLimitAdd = Unpacker.Get_int32();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// Lowercase hex without a prefix, so lPoint 255 prints as ff, and -1 prints as
		// ffffffffffffffff, its two's complement form.
		sBase += lPoint.ToString("x") + ",";
		sBase += nLimitAdd.ToString("x") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Each Parse call gets p by reference so the next one continues from where it ended;
			// if lPoint fails, nLimitAdd is never tried and keeps its old value.
			if ( !ProtocolBase.ParseLong( ref p, ref lPoint) ) return false;
			if ( !ProtocolBase.ParseInt( ref p, ref nLimitAdd) ) return false;
		return true;
	}
}
/// <summary>
/// Same empty-request shape as C2M_FenceExpand, told apart from it only by its ProtocolID.
/// </summary>
public class C2M_ItemExpand : ProtocolBase
{
	public    C2M_ItemExpand ()
	{
		ID = ProtocolID.C2M_ItemExpand;
	}
	
	public static C2M_ItemExpand Load(byte[] UnpackData)
	{
		C2M_ItemExpand p = new C2M_ItemExpand ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2M_ItemExpand Load(string p) {
		C2M_ItemExpand pBase = new C2M_ItemExpand ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		return sBase;
	}
	/// <summary>
	/// Always returns true; if the base part does not parse, p still starts with the brace.
	/// </summary>
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
		return true;
	}
}
/// <summary>
/// Same layout as M2C_FenceExpand: an int64 followed by an int32 after the base members.
/// </summary>
public class M2C_ItemExpand : ProtocolBase
{
	public long lPoint;
	public int nLimitAdd;
	public    M2C_ItemExpand ()
	{
		ID = ProtocolID.M2C_ItemExpand;
	}
	
	public static M2C_ItemExpand Load(byte[] UnpackData)
	{
		M2C_ItemExpand p = new M2C_ItemExpand ();
		p.Unpack(UnpackData);
		return p;
	}
	public static M2C_ItemExpand Load(string p) {
		M2C_ItemExpand pBase = new M2C_ItemExpand ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		packer.Pack_int64(lPoint);
		packer.Pack_int32(nLimitAdd);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// Same int64-then-int32 order as PackMembers.
		lPoint = Unpacker.Get_int64();
		nLimitAdd = Unpacker.Get_int32();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// Example: lPoint 16 and nLimitAdd 10 print as 10,a, after any braced base part.
		sBase += lPoint.ToString("x") + ",";
		sBase += nLimitAdd.ToString("x") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Returns false at the first field that fails, leaving the later field untouched.
			if ( !ProtocolBase.ParseLong( ref p, ref lPoint) ) return false;
			if ( !ProtocolBase.ParseInt( ref p, ref nLimitAdd) ) return false;
		return true;
	}
}
/// <summary>
/// Another request with no payload beyond the base members.
/// </summary>
public class C2M_FriendExpand : ProtocolBase
{
	public    C2M_FriendExpand ()
	{
		ID = ProtocolID.C2M_FriendExpand;
	}
	
	public static C2M_FriendExpand Load(byte[] UnpackData)
	{
		C2M_FriendExpand p = new C2M_FriendExpand ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2M_FriendExpand Load(string p) {
		C2M_FriendExpand pBase = new C2M_FriendExpand ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
		// Returns true even when text remains after the base part, since there are no fields to
		// consume it.
		return true;
	}
}
/// <summary>
/// Reply with the same int64 and int32 fields and order as M2C_FenceExpand.
/// </summary>
public class M2C_FriendExpand : ProtocolBase
{
	public long lPoint;
	public int nLimitAdd;
	public    M2C_FriendExpand ()
	{
		ID = ProtocolID.M2C_FriendExpand;
	}
	
	public static M2C_FriendExpand Load(byte[] UnpackData)
	{
		M2C_FriendExpand p = new M2C_FriendExpand ();
		p.Unpack(UnpackData);
		return p;
	}
	public static M2C_FriendExpand Load(string p) {
		M2C_FriendExpand pBase = new M2C_FriendExpand ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		packer.Pack_int64(lPoint);
		packer.Pack_int32(nLimitAdd);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// Read order matches PackMembers: lPoint, then nLimitAdd.
		lPoint = Unpacker.Get_int64();
		nLimitAdd = Unpacker.Get_int32();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		sBase += lPoint.ToString("x") + ",";
		sBase += nLimitAdd.ToString("x") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Stops with false at the first field that fails, so on failure only the fields before
			// it hold parsed values.
			if ( !ProtocolBase.ParseLong( ref p, ref lPoint) ) return false;
			if ( !ProtocolBase.ParseInt( ref p, ref nLimitAdd) ) return false;
		return true;
	}
}
/// <summary>
/// Character creation request with two strings, two single-byte values and an unsigned 32-bit
/// value, packed in declared field order.
/// </summary>
public class C2A_CreateCharacter : ProtocolBase
{
	public const uint SERVANT_HERO1 = 1018;
	public const uint SERVANT_HERO2 = 1019;
    /// <summary>
    /// Both strings start empty rather than null, so a fresh message has a value to pack and print.
    /// </summary>
    public string pName = string.Empty;
	public byte cType;
	public byte cServant;
	public string pAccount = string.Empty;
	public uint uVersion;
	public    C2A_CreateCharacter ()
	{
		ID = ProtocolID.C2A_CreateCharacter;
	}
	
	public static C2A_CreateCharacter Load(byte[] UnpackData)
	{
		C2A_CreateCharacter p = new C2A_CreateCharacter ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2A_CreateCharacter Load(string p) {
		C2A_CreateCharacter pBase = new C2A_CreateCharacter ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// Order is name, type, servant, account, version; UnpackMembers, DefaultToString and
		// DefaultParse keep the same order, so a new field must go in the same place in all four.
		packer.Pack_string(pName);
		packer.Pack_byte(cType);
		packer.Pack_byte(cServant);
		packer.Pack_string(pAccount);
		packer.Pack_uint32(uVersion);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// Each Get call takes the next value in the order PackMembers wrote it; reading a field
		// out of order misreads every field after it.
		pName = Unpacker.Get_string();
		cType = Unpacker.Get_byte();
		cServant = Unpacker.Get_byte();
		pAccount = Unpacker.Get_string();
		uVersion = Unpacker.Get_uint32();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// Strings are written as they are, while numbers use hex: cType 10 prints as a and
		// uVersion 300 as 12c.
		sBase += pName + ",";
		sBase += cType.ToString("x") + ",";
		sBase += cServant.ToString("x") + ",";
		sBase += pAccount + ",";
		sBase += uVersion.ToString("x") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Parsing stops at the first failing field; earlier fields keep their parsed values
			// and later ones keep their old ones.
			if ( !ProtocolBase.ParseString( ref p, ref pName) ) return false;
			if ( !ProtocolBase.ParseByte( ref p, ref cType) ) return false;
			if ( !ProtocolBase.ParseByte( ref p, ref cServant) ) return false;
			if ( !ProtocolBase.ParseString( ref p, ref pAccount) ) return false;
			if ( !ProtocolBase.ParseUInt( ref p, ref uVersion) ) return false;
		return true;
	}
}
/// <summary>
/// Reply whose only field is an account string.
/// </summary>
public class A2C_CreateCharacter : ProtocolBase
{
	public string pAccount = string.Empty;
	public    A2C_CreateCharacter ()
	{
		ID = ProtocolID.A2C_CreateCharacter;
	}
	
	public static A2C_CreateCharacter Load(byte[] UnpackData)
	{
		A2C_CreateCharacter p = new A2C_CreateCharacter ();
		p.Unpack(UnpackData);
		return p;
	}
	public static A2C_CreateCharacter Load(string p) {
		A2C_CreateCharacter pBase = new A2C_CreateCharacter ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// The account string is the only thing after the base members, so the packed form is the
		// optional ID, the base members and this string.
		packer.Pack_string(pAccount);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		pAccount = Unpacker.Get_string();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// The string is written as it is and followed by a comma, like every field in these text
		// forms.
		sBase += pAccount + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Fails only if the account string cannot be parsed; an empty p returns true earlier
			// with pAccount unchanged.
			if ( !ProtocolBase.ParseString( ref p, ref pAccount) ) return false;
		return true;
	}
}
/// <summary>
/// Request carrying a single name string.
/// </summary>
public class C2A_NameRepeat : ProtocolBase
{
	public string pName = string.Empty;
	public    C2A_NameRepeat ()
	{
		ID = ProtocolID.C2A_NameRepeat;
	}
	
	public static C2A_NameRepeat Load(byte[] UnpackData)
	{
		C2A_NameRepeat p = new C2A_NameRepeat ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2A_NameRepeat Load(string p) {
		C2A_NameRepeat pBase = new C2A_NameRepeat ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// Only the name follows the base members; UnpackMembers reads it back with Get_string.
		packer.Pack_string(pName);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		pName = Unpacker.Get_string();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		sBase += pName + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// A leading brace is handled first, so the name is parsed from what follows the braced
			// base part.
			if ( !ProtocolBase.ParseString( ref p, ref pName) ) return false;
		return true;
	}
}
/// <summary>
/// Reply with one boolean flag.
/// </summary>
public class A2C_NameRepeat : ProtocolBase
{
	public bool bIsRepeat;
	public    A2C_NameRepeat ()
	{
		ID = ProtocolID.A2C_NameRepeat;
	}
	
	public static A2C_NameRepeat Load(byte[] UnpackData)
	{
		A2C_NameRepeat p = new A2C_NameRepeat ();
		p.Unpack(UnpackData);
		return p;
	}
	public static A2C_NameRepeat Load(string p) {
		A2C_NameRepeat pBase = new A2C_NameRepeat ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// Packed with Pack_boolean and read back with Get_boolean, while the text form uses 1 or
		// 0.
		packer.Pack_boolean(bIsRepeat);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		bIsRepeat = Unpacker.Get_boolean();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// true prints as 1, and false prints as 0.
		sBase += (bIsRepeat? "1":"0") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// ParseBool reads the flag back from the 1 or 0 text written by DefaultToString.
			if ( !ProtocolBase.ParseBool( ref p, ref bIsRepeat) ) return false;
		return true;
	}
}
/// <summary>
/// Request naming one hero by a 64-bit value, plus a team byte, a position byte and a cancel flag.
/// </summary>
public class C2M_Team : ProtocolBase
{
	public long hero;
	public byte team;
	public byte pos;
	public bool IsCancel;
	public    C2M_Team ()
	{
		ID = ProtocolID.C2M_Team;
	}
	
	public static C2M_Team Load(byte[] UnpackData)
	{
		C2M_Team p = new C2M_Team ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2M_Team Load(string p) {
		C2M_Team pBase = new C2M_Team ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// Order is hero, team, pos, IsCancel; the unpack, print and parse methods all follow it.
		packer.Pack_int64(hero);
		packer.Pack_byte(team);
		packer.Pack_byte(pos);
		packer.Pack_boolean(IsCancel);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		hero = Unpacker.Get_int64();
		team = Unpacker.Get_byte();
		pos = Unpacker.Get_byte();
		IsCancel = Unpacker.Get_boolean();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// Example: hero 4096, team 2, pos 3 and IsCancel true print as 1000,2,3,1,.
		sBase += hero.ToString("x") + ",";
		sBase += team.ToString("x") + ",";
		sBase += pos.ToString("x") + ",";
		sBase += (IsCancel? "1":"0") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Fields are parsed in print order, and the first failure returns false with later
			// fields unchanged.
			if ( !ProtocolBase.ParseLong( ref p, ref hero) ) return false;
			if ( !ProtocolBase.ParseByte( ref p, ref team) ) return false;
			if ( !ProtocolBase.ParseByte( ref p, ref pos) ) return false;
			if ( !ProtocolBase.ParseBool( ref p, ref IsCancel) ) return false;
		return true;
	}
}
/// <summary>
/// Like C2M_Team, but with arrays in place of the single hero and position, sharing one team byte
/// and one cancel flag.
/// </summary>
public class C2M_Teams : ProtocolBase
{
	/// <summary>
	/// Both arrays start empty, not null, so a fresh message has arrays to pack and print.
	/// </summary>
	public long[] heros = new long[0];
	public byte team;
	public byte[] poses = new byte[0];
	public bool IsCancel;
	public    C2M_Teams ()
	{
		ID = ProtocolID.C2M_Teams;
	}
	
	public static C2M_Teams Load(byte[] UnpackData)
	{
		C2M_Teams p = new C2M_Teams ();
		p.Unpack(UnpackData);
		return p;
	}
	public static C2M_Teams Load(string p) {
		C2M_Teams pBase = new C2M_Teams ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		// Each array is packed with its own length, so an empty array changes the byte count but
		// not the field order.
		packer.PackArray(heros);
		packer.Pack_byte(team);
		packer.PackArray(poses);
		packer.Pack_boolean(IsCancel);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// heros and poses are read as separate arrays, each with the length found in the data, so
		// their sizes come from the sender.
		heros = Unpacker.GetArray_int64();
		team = Unpacker.Get_byte();
		poses = Unpacker.GetArray_byte();
		IsCancel = Unpacker.Get_boolean();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		// ArrayToString gives the text for each array, followed by the usual comma.
		sBase += ArrayToString(heros) + ",";
		sBase += team.ToString("x") + ",";
		sBase += ArrayToString(poses) + ",";
		sBase += (IsCancel? "1":"0") + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// ParseArray takes out parameters, so heros and poses are assigned by the call
			// whatever it returns.
			if ( !ProtocolBase.ParseArray( ref p, out heros) ) return false;
			if ( !ProtocolBase.ParseByte( ref p, ref team) ) return false;
			if ( !ProtocolBase.ParseArray( ref p, out poses) ) return false;
			if ( !ProtocolBase.ParseBool( ref p, ref IsCancel) ) return false;
		return true;
	}
}
/// <summary>
/// Reply carrying one flat array of 64-bit values, with IndexOf giving the flat index for a team
/// and position.
/// </summary>
public class M2C_Team : ProtocolBase
{
	/// <summary>
	/// Six teams of four positions give the 24 slots of the flat layout that IndexOf computes.
	/// </summary>
	public const int TEAM_NUM = 6;
	public const int POS_NUM = 4;
	/// <summary>
	/// Its length is whatever the unpacked or parsed data held; a fresh message starts with an
	/// empty array.
	/// </summary>
	public long[] team = new long[0];
	public    M2C_Team ()
	{
		ID = ProtocolID.M2C_Team;
	}
	
	public static M2C_Team Load(byte[] UnpackData)
	{
		M2C_Team p = new M2C_Team ();
		p.Unpack(UnpackData);
		return p;
	}
	public static M2C_Team Load(string p) {
		M2C_Team pBase = new M2C_Team ();
		pBase.Parse(p);
		return pBase;
	}
	
	public    override void DefaultPack (bool packID)
	{
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{packer.PackU32((uint)ID);}
		PackMembers(ref packer);
		Data = packer.GetBuffer();
	}
	public    override void PackMembers (ref BinaryPacker packer)
	{
		base.PackMembers(ref packer);
		packer.PackArray(team);
	}
	
	public    override void DefaultUnpack (byte[] UnpackData, bool unpackID)
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{ID = (ProtocolID)(unpacker.GetU32());}
		UnpackMembers(ref unpacker);
		UnpackedIndex = unpacker.Index;
	}
	public    override void UnpackMembers (ref BinaryUnpacker Unpacker)
	{
		base.UnpackMembers(ref Unpacker);
		// Replaces team with the array read from the buffer, with the length stored there.
		team = Unpacker.GetArray_int64();
	}
	
	public override string DefaultToString()
	{
		string sBase = base.DefaultToString ();
		if (sBase != string.Empty)
		{
			sBase = "{" + sBase + "},";
		}
		sBase += ArrayToString(team) + ",";
		return sBase;
	}
	public override bool DefaultParse (ref string p)
	{
		if (p == string.Empty)
		{
			return true;
		}
		if (p[0] == '{')
		{
			string pFind = p.Substring(1);
			if (base.DefaultParse (ref pFind))
			{
				int nS = pFind.IndexOf("},");
				if (nS >= 0)
				{
					p = pFind.Substring (nS + 2);
				}
			}
		}
			// Replaces team with the array read from the text.
			if ( !ProtocolBase.ParseArray( ref p, out team) ) return false;
		return true;
	}
	/// <summary>
	/// team is zero-based in 0 to 5 and pos is one-based in 1 to 4, and either out of range gives
	/// -1. For example, team 2 and pos 3 give 2 * 4 + 3 - 1 = 10, and team 5 and pos 4 give 23, the
	/// last of 24 slots. The result is not checked against the length of any team array.
	/// </summary>
	public  static int IndexOf(int team, int pos)
	{
		if (team < 0 || team >= TEAM_NUM)
			return -1;
		
		if (pos <= 0 || pos > POS_NUM)
			return -1;
		
		return team * POS_NUM + pos - 1;
	}
}
}
