/*
 * Defines message classes derived from ProtocolBase that carry activity-rank, reload and guild
 * requests and replies, each in a binary form and a comma-separated text form. Each constructor
 * stamps the class's own ProtocolID, and the static Load overloads create an instance and pass
 * bytes to the base Unpack or text to the base Parse. DefaultPack can write the ID as an unsigned
 * 32-bit value, then PackMembers writes the base members followed by this class's fields, and the
 * buffer is stored in Data. DefaultUnpack reads the same sequence back and records where it
 * stopped in UnpackedIndex. The text form wraps any base text in braces and prints numbers as
 * lowercase hex, bools as 1 or 0 and strings unchanged, each followed by a comma. DefaultParse
 * consumes the fields in that same order.
 */
using System;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// Has no fields of its own, so both its binary and its text form hold only the optional ID and
	/// whatever the base class writes.
	/// </summary>
	public class C2M_GetActivityRankData : ProtocolBase
	{
		/// <summary>
		/// Setting ID here is what lets DefaultPack with packID true write the identifier of this
		/// message type.
		/// </summary>
		public C2M_GetActivityRankData()
		{
			ID = ProtocolID.C2M_GetActivityRankData;
		}

		/// <summary>
		/// Creates a fresh instance, so the ID is already set before the base Unpack runs on the
		/// bytes.
		/// </summary>
		public static C2M_GetActivityRankData Load(byte[] UnpackData)
		{
			C2M_GetActivityRankData self = new C2M_GetActivityRankData();
			self.Unpack(UnpackData);
			return self;
		}

		public static C2M_GetActivityRankData Load(string p)
		{
			C2M_GetActivityRankData self = new C2M_GetActivityRankData();
			self.Parse(p);
			return self;
		}

		/// <summary>
		/// A new packer is made on each call, so Data is replaced rather than appended to. When
		/// packID is true, the 32-bit ID comes first, and the reader must unpack with unpackID true
		/// as well or it will read those bytes as member data.
		/// </summary>
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
		}

		/// <summary>
		/// Must be called with the same ID flag that was used when packing, because the ID, if
		/// present, sits before all members.
		/// </summary>
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
			if (unpackID)
			{
				// The ID read from the bytes overwrites the one the constructor set.
				ID = (ProtocolID)Unpacker.GetU32();
			}
			UnpackMembers(ref Unpacker);
			// Stores the unpacker's position after the last member, which marks how many bytes of
			// UnpackData this message used.
			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
		}

		/// <summary>
		/// With no base text the result is an empty string. With base text "b" it is "{b},".
		/// </summary>
		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			return p;
		}

		/// <summary>
		/// Empty input counts as success and reads nothing. On a leading '{', the text after the
		/// brace goes to the base parser, and only if that succeeds is p moved past the first "},"
		/// still left. For example, "{x},rest" becomes "rest" once the base parser accepts "x".
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					// The search runs on p2 after the base parser has advanced it, so the first
					// "}," remaining there is taken as the end of the base block.
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// Has no fields of its own to parse, so it reports success whether or not a base block
			// was found.
			return true;
		}
	}
	/// <summary>
	/// Carries VestigesID and ItemID as unsigned 32-bit values after the base members.
	/// </summary>
	public class M2C_GetActivityRankData : ProtocolBase
	{
		public uint VestigesID;

		public uint ItemID;

		public M2C_GetActivityRankData()
		{
			ID = ProtocolID.M2C_GetActivityRankData;
		}

		public static M2C_GetActivityRankData Load(byte[] UnpackData)
		{
			M2C_GetActivityRankData self = new M2C_GetActivityRankData();
			self.Unpack(UnpackData);
			return self;
		}

		public static M2C_GetActivityRankData Load(string p)
		{
			M2C_GetActivityRankData self = new M2C_GetActivityRankData();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// VestigesID is written before ItemID, and UnpackMembers, DefaultToString and
			// DefaultParse all keep this order, so changing one means changing all four.
			packer.Pack_uint32(VestigesID);
			packer.Pack_uint32(ItemID);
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
			// Reads in the same order as PackMembers writes, so the two values cannot be told
			// apart by anything but their position.
			VestigesID = Unpacker.Get_uint32();
			ItemID = Unpacker.Get_uint32();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// With no base text, VestigesID 255 and ItemID 16 give "ff,10,", because "x" formats
			// in lowercase hex with no prefix.
			p += VestigesID.ToString("x");
			p = p + "," + ItemID.ToString("x");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// The fields are parsed in the order they were printed. The first failure returns
			// false at once, leaving VestigesID set if only ItemID failed.
			if (!ProtocolBase.ParseUInt(ref p, ref VestigesID))
			{
				return false;
			}
			if (!ProtocolBase.ParseUInt(ref p, ref ItemID))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Has no fields of its own, so its payload is only the optional ID plus the base members.
	/// </summary>
	public class C2M_GetActivityRankAward : ProtocolBase
	{
		public C2M_GetActivityRankAward()
		{
			ID = ProtocolID.C2M_GetActivityRankAward;
		}

		public static C2M_GetActivityRankAward Load(byte[] UnpackData)
		{
			C2M_GetActivityRankAward self = new C2M_GetActivityRankAward();
			self.Unpack(UnpackData);
			return self;
		}

		public static C2M_GetActivityRankAward Load(string p)
		{
			C2M_GetActivityRankAward self = new C2M_GetActivityRankAward();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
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
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			return p;
		}

		/// <summary>
		/// Same handling as the other field-less messages: empty text succeeds, and a base block is
		/// skipped only when the base parser accepts it.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			return true;
		}
	}
	/// <summary>
	/// Carries LoginID as a signed 64-bit value followed by InviteID as a string.
	/// </summary>
	public class M2A_GetActivityRankAward : ProtocolBase
	{
		public long LoginID;

		/// <summary>
		/// Starts as an empty string rather than null, so a new instance already holds a defined
		/// value to pack or print.
		/// </summary>
		public string InviteID = string.Empty;

		public M2A_GetActivityRankAward()
		{
			ID = ProtocolID.M2A_GetActivityRankAward;
		}

		public static M2A_GetActivityRankAward Load(byte[] UnpackData)
		{
			M2A_GetActivityRankAward self = new M2A_GetActivityRankAward();
			self.Unpack(UnpackData);
			return self;
		}

		public static M2A_GetActivityRankAward Load(string p)
		{
			M2A_GetActivityRankAward self = new M2A_GetActivityRankAward();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The long goes before the string. UnpackMembers reads Get_int64 then Get_string in
			// the same order.
			packer.Pack_int64(LoginID);
			packer.Pack_string(InviteID);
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
			LoginID = Unpacker.Get_int64();
			InviteID = Unpacker.Get_string();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			p += LoginID.ToString("x");
			p += ",";
			// InviteID is appended as-is, with no escaping, then followed by a comma. LoginID 26
			// with InviteID "ab" gives "1a,ab,".
			p = p + InviteID + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// ParseLong reads the hex LoginID, and ParseString then reads InviteID from what
			// remains of p.
			if (!ProtocolBase.ParseLong(ref p, ref LoginID))
			{
				return false;
			}
			if (!ProtocolBase.ParseString(ref p, ref InviteID))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries only LoginID as a signed 64-bit value.
	/// </summary>
	public class A2M_GetActivityRankAward : ProtocolBase
	{
		public long LoginID;

		public A2M_GetActivityRankAward()
		{
			ID = ProtocolID.A2M_GetActivityRankAward;
		}

		public static A2M_GetActivityRankAward Load(byte[] UnpackData)
		{
			A2M_GetActivityRankAward self = new A2M_GetActivityRankAward();
			self.Unpack(UnpackData);
			return self;
		}

		public static A2M_GetActivityRankAward Load(string p)
		{
			A2M_GetActivityRankAward self = new A2M_GetActivityRankAward();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The only member written after the base members, so the payload is the base data
			// followed by eight bytes.
			packer.Pack_int64(LoginID);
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
			LoginID = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// A negative LoginID prints in two's-complement hex, so -1 becomes
			// "ffffffffffffffff,".
			p += LoginID.ToString("x");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// A single ParseLong decides the result once any base block has been skipped.
			if (!ProtocolBase.ParseLong(ref p, ref LoginID))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries five signed 64-bit amounts followed by two arrays of item and hero records.
	/// </summary>
	public class M2C_GetActivityRankAward : ProtocolBase
	{
		public long Reputation;

		public long Money;

		public long FreePoint;

		public long AP;

		public long Exp;

		/// <summary>
		/// Item and Hero start as zero-length arrays rather than null, so a new instance holds no
		/// entries.
		/// </summary>
		public DB_ITEM_DATA[] Item = new DB_ITEM_DATA[0];

		public DB_HERO_DATA[] Hero = new DB_HERO_DATA[0];

		public M2C_GetActivityRankAward()
		{
			ID = ProtocolID.M2C_GetActivityRankAward;
		}

		public static M2C_GetActivityRankAward Load(byte[] UnpackData)
		{
			M2C_GetActivityRankAward self = new M2C_GetActivityRankAward();
			self.Unpack(UnpackData);
			return self;
		}

		public static M2C_GetActivityRankAward Load(string p)
		{
			M2C_GetActivityRankAward self = new M2C_GetActivityRankAward();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(Reputation);
			packer.Pack_int64(Money);
			packer.Pack_int64(FreePoint);
			packer.Pack_int64(AP);
			packer.Pack_int64(Exp);
			// The arrays are written after all five longs, Item before Hero. UnpackMembers reads
			// them back with GetArray_ProtocolBase in the same order.
			packer.PackArray(Item);
			packer.PackArray(Hero);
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
			Reputation = Unpacker.Get_int64();
			Money = Unpacker.Get_int64();
			FreePoint = Unpacker.Get_int64();
			AP = Unpacker.Get_int64();
			Exp = Unpacker.Get_int64();
			// Replaces the initial empty arrays with new ones built by the unpacker for each
			// element type.
			Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
			Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// With no base text, Reputation 10, Money 256 and the other amounts 0 give
			// "a,100,0,0,0," followed by the text of each array and a comma after each.
			p += Reputation.ToString("x");
			p += ",";
			p += Money.ToString("x");
			p += ",";
			p += FreePoint.ToString("x");
			p += ",";
			p += AP.ToString("x");
			p += ",";
			p += Exp.ToString("x");
			p += ",";
			p = p + ProtocolBase.ArrayToString(Item) + ",";
			p = p + ProtocolBase.ArrayToString(Hero) + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// Each amount must parse in turn. The first failure stops parsing and leaves the later
			// fields as they were.
			if (!ProtocolBase.ParseLong(ref p, ref Reputation))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref Money))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref FreePoint))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref AP))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref Exp))
			{
				return false;
			}
			// Because Item is an out argument, ParseArray always assigns it on a normal return,
			// even when it reports failure.
			if (!ProtocolBase.ParseArray(ref p, out Item))
			{
				return false;
			}
			// Hero is parsed last, matching its place at the end of the printed text.
			if (!ProtocolBase.ParseArray(ref p, out Hero))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Has no fields of its own, so the message is defined entirely by its ID and the base members.
	/// </summary>
	public class M2A_ReloadActivityRank : ProtocolBase
	{
		public M2A_ReloadActivityRank()
		{
			ID = ProtocolID.M2A_ReloadActivityRank;
		}

		public static M2A_ReloadActivityRank Load(byte[] UnpackData)
		{
			M2A_ReloadActivityRank self = new M2A_ReloadActivityRank();
			self.Unpack(UnpackData);
			return self;
		}

		public static M2A_ReloadActivityRank Load(string p)
		{
			M2A_ReloadActivityRank self = new M2A_ReloadActivityRank();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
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
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			return p;
		}

		/// <summary>
		/// Same handling as the other field-less messages: empty text succeeds, and a base block is
		/// skipped only when the base parser accepts it.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			return true;
		}
	}
	/// <summary>
	/// Carries one boolean flag, bGuildBoss, after the base members.
	/// </summary>
	public class A2M_ReloadServerValue : ProtocolBase
	{
		public bool bGuildBoss;

		public A2M_ReloadServerValue()
		{
			ID = ProtocolID.A2M_ReloadServerValue;
		}

		public static A2M_ReloadServerValue Load(byte[] UnpackData)
		{
			A2M_ReloadServerValue self = new A2M_ReloadServerValue();
			self.Unpack(UnpackData);
			return self;
		}

		public static A2M_ReloadServerValue Load(string p)
		{
			A2M_ReloadServerValue self = new A2M_ReloadServerValue();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Pack_boolean writes the flag, and Get_boolean in UnpackMembers reads it back at the
			// same position.
			packer.Pack_boolean(bGuildBoss);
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
			bGuildBoss = Unpacker.Get_boolean();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// The flag is printed as "1" or "0", so true gives "1,".
			p += (bGuildBoss ? "1" : "0");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// ParseBool reads the "1"/"0" value written by DefaultToString.
			if (!ProtocolBase.ParseBool(ref p, ref bGuildBoss))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries lGuildID as a signed 64-bit value.
	/// </summary>
	public class C2M_GuildDelete : ProtocolBase
	{
		public long lGuildID;

		public C2M_GuildDelete()
		{
			ID = ProtocolID.C2M_GuildDelete;
		}

		public static C2M_GuildDelete Load(byte[] UnpackData)
		{
			C2M_GuildDelete self = new C2M_GuildDelete();
			self.Unpack(UnpackData);
			return self;
		}

		public static C2M_GuildDelete Load(string p)
		{
			C2M_GuildDelete self = new C2M_GuildDelete();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The only member written after the base members.
			packer.Pack_int64(lGuildID);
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
			lGuildID = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// lGuildID 4096 prints as "1000,", since the value is in hex and not decimal.
			p += lGuildID.ToString("x");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// Reads back the single hex value printed by DefaultToString.
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries login_id and lGuildID as signed 64-bit values, followed by the string pInviteCode.
	/// </summary>
	public class M2A_GuildDelete : ProtocolBase
	{
		public long login_id;

		public long lGuildID;

		/// <summary>
		/// Starts empty rather than null, so a new instance has a defined string to pack.
		/// </summary>
		public string pInviteCode = string.Empty;

		public M2A_GuildDelete()
		{
			ID = ProtocolID.M2A_GuildDelete;
		}

		public static M2A_GuildDelete Load(byte[] UnpackData)
		{
			M2A_GuildDelete self = new M2A_GuildDelete();
			self.Unpack(UnpackData);
			return self;
		}

		public static M2A_GuildDelete Load(string p)
		{
			M2A_GuildDelete self = new M2A_GuildDelete();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Written in the order login_id, lGuildID, pInviteCode. UnpackMembers reads in this
			// exact order, and swapping the two longs on only one side would silently exchange
			// their values.
			packer.Pack_int64(login_id);
			packer.Pack_int64(lGuildID);
			packer.Pack_string(pInviteCode);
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
			login_id = Unpacker.Get_int64();
			lGuildID = Unpacker.Get_int64();
			pInviteCode = Unpacker.Get_string();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// login_id 1, lGuildID 2 and pInviteCode "c" give "1,2,c,".
			p += login_id.ToString("x");
			p += ",";
			p += lGuildID.ToString("x");
			p += ",";
			p = p + pInviteCode + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// Parse order matches print order: two longs, then the string.
			if (!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}
			if (!ProtocolBase.ParseString(ref p, ref pInviteCode))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries a guild id, an agree flag and a string code. The binary and text forms put the
	/// string first, ahead of the declaration order.
	/// </summary>
	public class C2M_GuildApplyCheck : ProtocolBase
	{
		public long lGuildID;

		public bool bIsAgree;

		/// <summary>
		/// Starts empty rather than null, so a new instance has a defined string to pack.
		/// </summary>
		public string pApplyInviteCode = string.Empty;

		public C2M_GuildApplyCheck()
		{
			ID = ProtocolID.C2M_GuildApplyCheck;
		}

		public static C2M_GuildApplyCheck Load(byte[] UnpackData)
		{
			C2M_GuildApplyCheck self = new C2M_GuildApplyCheck();
			self.Unpack(UnpackData);
			return self;
		}

		public static C2M_GuildApplyCheck Load(string p)
		{
			C2M_GuildApplyCheck self = new C2M_GuildApplyCheck();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The order is string, long, bool, not the order the fields are declared in.
			// UnpackMembers, DefaultToString and DefaultParse all follow this order, so a change
			// to one must be made in all four.
			packer.Pack_string(pApplyInviteCode);
			packer.Pack_int64(lGuildID);
			packer.Pack_boolean(bIsAgree);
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
			pApplyInviteCode = Unpacker.Get_string();
			lGuildID = Unpacker.Get_int64();
			bIsAgree = Unpacker.Get_boolean();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// pApplyInviteCode "q", lGuildID 31 and bIsAgree false give "q,1f,0,".
			p = p + pApplyInviteCode + ",";
			p += lGuildID.ToString("x");
			p += ",";
			p += (bIsAgree ? "1" : "0");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// The string is parsed first because it was printed first.
			if (!ProtocolBase.ParseString(ref p, ref pApplyInviteCode))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}
			if (!ProtocolBase.ParseBool(ref p, ref bIsAgree))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries login_id, two invite-code strings, lGuildID and bIsAgree.
	/// </summary>
	public class M2A_GuildApplyCheck : ProtocolBase
	{
		public long login_id;

		public long lGuildID;

		public bool bIsAgree;

		public string pMasterInviteCode = string.Empty;

		public string pApplyInviteCode = string.Empty;

		public M2A_GuildApplyCheck()
		{
			ID = ProtocolID.M2A_GuildApplyCheck;
		}

		public static M2A_GuildApplyCheck Load(byte[] UnpackData)
		{
			M2A_GuildApplyCheck self = new M2A_GuildApplyCheck();
			self.Unpack(UnpackData);
			return self;
		}

		public static M2A_GuildApplyCheck Load(string p)
		{
			M2A_GuildApplyCheck self = new M2A_GuildApplyCheck();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The order is login_id, pMasterInviteCode, pApplyInviteCode, lGuildID, bIsAgree,
			// which differs from the declaration order. The two strings sit next to each other, so
			// swapping them on one side only would exchange their values with no error.
			packer.Pack_int64(login_id);
			packer.Pack_string(pMasterInviteCode);
			packer.Pack_string(pApplyInviteCode);
			packer.Pack_int64(lGuildID);
			packer.Pack_boolean(bIsAgree);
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
			// Reads in the same order as PackMembers writes.
			login_id = Unpacker.Get_int64();
			pMasterInviteCode = Unpacker.Get_string();
			pApplyInviteCode = Unpacker.Get_string();
			lGuildID = Unpacker.Get_int64();
			bIsAgree = Unpacker.Get_boolean();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// login_id 1, codes "m" and "a", lGuildID 16 and bIsAgree true give "1,m,a,10,1,".
			p += login_id.ToString("x");
			p += ",";
			p = p + pMasterInviteCode + ",";
			p = p + pApplyInviteCode + ",";
			p += lGuildID.ToString("x");
			p += ",";
			p += (bIsAgree ? "1" : "0");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// Five values are parsed in print order, and the first failure returns false, leaving
			// the later fields unchanged.
			if (!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}
			if (!ProtocolBase.ParseString(ref p, ref pMasterInviteCode))
			{
				return false;
			}
			if (!ProtocolBase.ParseString(ref p, ref pApplyInviteCode))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}
			if (!ProtocolBase.ParseBool(ref p, ref bIsAgree))
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Carries lGuildID as a signed 64-bit value followed by the flag bGetAll.
	/// </summary>
	public class C2M_GetMember : ProtocolBase
	{
		public long lGuildID;

		public bool bGetAll;

		public C2M_GetMember()
		{
			ID = ProtocolID.C2M_GetMember;
		}

		public static C2M_GetMember Load(byte[] UnpackData)
		{
			C2M_GetMember self = new C2M_GetMember();
			self.Unpack(UnpackData);
			return self;
		}

		public static C2M_GetMember Load(string p)
		{
			C2M_GetMember self = new C2M_GetMember();
			self.Parse(p);
			return self;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			if (packID)
			{
				packer.PackU32((uint)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The long is written before the bool, and UnpackMembers reads them back in the same
			// order.
			packer.Pack_int64(lGuildID);
			packer.Pack_boolean(bGetAll);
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
			lGuildID = Unpacker.Get_int64();
			bGetAll = Unpacker.Get_boolean();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
			{
				p = "{" + p + "},";
			}
			// lGuildID 255 with bGetAll true gives "ff,1,".
			p += lGuildID.ToString("x");
			p += ",";
			p += (bGetAll ? "1" : "0");
			p += ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string p2 = p.Substring(1);
				if (base.DefaultParse(ref p2))
				{
					int num = p2.IndexOf("},");
					if (num >= 0)
					{
						p = p2.Substring(num + 2);
					}
				}
			}
			// Parses the hex guild id and then the "1"/"0" flag, returning false at the first one
			// that fails.
			if (!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}
			if (!ProtocolBase.ParseBool(ref p, ref bGetAll))
			{
				return false;
			}
			return true;
		}
	}
}
