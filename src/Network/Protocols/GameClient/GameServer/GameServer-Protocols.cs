/*
 * Defines one message class per ProtocolID, and each class converts its own fields to and from a
 * binary buffer and a comma-separated text form. For binary, DefaultPack writes an optional 32-bit
 * ID and then calls PackMembers, which writes the base members before the class's own fields.
 * DefaultUnpack reads the same sequence back through UnpackMembers and records where the unpacker
 * stopped. For text, DefaultToString prints the fields in hex with a trailing comma each, and
 * DefaultParse consumes them from the front of the string. The static Load overloads build a fresh
 * instance and fill it from bytes or from text. Within each class the four member methods must
 * agree on field order, because every reader takes fields by position alone.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
    /// ProtocolID: M2C_BattleGetAdventurer
	/// </summary>
	public class M2C_BattleGetAdventurer : ProtocolBase
	{
				/// <summary>
				/// All four arrays start empty rather than null, so a new instance can be packed or
				/// printed before it is filled. Each array goes through its own PackArray call, so
				/// nothing in this class ties the four lengths together.
				/// </summary>
				public long[] lUniqID = new long[0];
		public uint[] uAdventurerID = new uint[0];
		public byte[] cRank = new byte[0];
		public uint[] uPeculiarity = new uint[0];

		/// <summary>
		/// The constructor fixes ID, which DefaultPack writes. DefaultUnpack overwrites it with
		/// whatever value the buffer holds when unpackID is true.
		/// </summary>
		public M2C_BattleGetAdventurer() { ID = ProtocolID.M2C_BattleGetAdventurer; }

		/// <summary>
		/// Builds a fresh instance before handing the bytes to the inherited Unpack, so the result
		/// starts from defaults and never carries over state from another object.
		/// </summary>
		public static M2C_BattleGetAdventurer Load(byte[] UnpackData)
		{
			M2C_BattleGetAdventurer p = new M2C_BattleGetAdventurer();
			p.Unpack(UnpackData);
			return p;
		}

		/// <summary>
		/// Text counterpart of the byte overload. Any result that Parse reports is not examined
		/// here, so the caller always gets an instance back.
		/// </summary>
		public static M2C_BattleGetAdventurer Load(string p)
		{
			M2C_BattleGetAdventurer Ret = new M2C_BattleGetAdventurer();
			Ret.Parse(p);
			return Ret;
		}

		/// <summary>
		/// Rebuilds Data from scratch on every call, with the optional ID first and then the
		/// members. A reader must make the same packID choice to line up with this layout.
		/// </summary>
		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			// When packID is false the buffer starts directly with the first member, so it has to
			// be read with unpackID false as well.
			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			// Data is assigned, not appended to, so after this call it reflects only the current
			// field values.
			Data = Packer.GetBuffer();
		}

		/// <summary>
		/// Base members go first, then the arrays in declaration order. UnpackMembers,
		/// DefaultToString and DefaultParse all follow this same order, so reordering one means
		/// reordering all four.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(lUniqID);
			packer.PackArray(uAdventurerID);
			packer.PackArray(cRank);
			packer.PackArray(uPeculiarity);
		}

		/// <summary>
		/// Mirrors DefaultPack by reading the ID only when asked, then the members through the
		/// shared UnpackMembers.
		/// </summary>
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			// UnpackedIndex keeps the unpacker's position after the last member was read, which
			// marks where any further bytes in the same buffer begin.
			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			// Each getter must match the packed type exactly: int64, uint32, byte, uint32. Reading
			// one of them with a getter of a different width would shift every field after it.
			lUniqID = Unpacker.GetArray_int64();
			uAdventurerID = Unpacker.GetArray_uint32();
			cRank = Unpacker.GetArray_byte();
			uPeculiarity = Unpacker.GetArray_uint32();
		}

		/// <summary>
		/// Every member is followed by a comma, including the last, which is the shape DefaultParse
		/// consumes. Non-empty base text is wrapped as {base}, so the parser can split it off
		/// before reading fields.
		/// </summary>
		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			p += ArrayToString(lUniqID) + ",";
			p += ArrayToString(uAdventurerID) + ",";
			p += ArrayToString(cRank) + ",";
			p += ArrayToString(uPeculiarity) + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			// An empty string counts as success and leaves every array at its current value.
			if (p == string.Empty)
				return true;
			// Only a leading brace signals base text. The base parser works on a copy without the
			// brace, and p moves past the first "}," only if that parse succeeds and the marker
			// exists; otherwise field parsing starts at the original position.
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			// Each ParseArray consumes its part from the front of p. The first failure returns
			// false, with the earlier arrays already replaced and the later ones untouched.
			if (!ParseArray(ref p, out lUniqID))
				return false;
			if (!ParseArray(ref p, out uAdventurerID))
				return false;
			if (!ParseArray(ref p, out cRank))
				return false;
			if (!ParseArray(ref p, out uPeculiarity))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: A2C_NoAccount
	/// </summary>
	public class A2C_NoAccount : ProtocolBase
	{
				/// <summary>
				/// Has no fields of its own. Its packed form is the optional ID plus the
				/// ProtocolBase members, and its text form is either the braced base text or an
				/// empty string.
				/// </summary>
				public A2C_NoAccount() { ID = ProtocolID.A2C_NoAccount; }

		public static A2C_NoAccount Load(byte[] UnpackData)
		{
			A2C_NoAccount p = new A2C_NoAccount();
			p.Unpack(UnpackData);
			return p;
		}

		public static A2C_NoAccount Load(string p)
		{
			A2C_NoAccount Ret = new A2C_NoAccount();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			// Only the base writes anything here, so all buffer content comes from the ID and
			// ProtocolBase.
			base.PackMembers(ref packer);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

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
				p = "{" + p + "},";
			return p;
		}

		/// <summary>
		/// With no fields to read, this returns true on every path, even when the base text fails
		/// to parse. In that case p is simply not advanced.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: C2M_NothingToDo
	/// </summary>
	public class C2M_NothingToDo : ProtocolBase
	{
				/// <summary>
				/// Uses the same empty layout as A2C_NoAccount, so only the ID set here tells the
				/// two apart, and only when the ID is packed.
				/// </summary>
				public C2M_NothingToDo() { ID = ProtocolID.C2M_NothingToDo; }

		public static C2M_NothingToDo Load(byte[] UnpackData)
		{
			C2M_NothingToDo p = new C2M_NothingToDo();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_NothingToDo Load(string p)
		{
			C2M_NothingToDo Ret = new C2M_NothingToDo();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			// No members follow the base, so UnpackedIndex depends solely on the ID read and on
			// what ProtocolBase consumes.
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
				p = "{" + p + "},";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: M2C_NothingToDo
	/// </summary>
	public class M2C_NothingToDo : ProtocolBase
	{
				/// <summary>
				/// Has the same body as C2M_NothingToDo. Code that unpacks with unpackID false
				/// cannot tell which of the two it holds.
				/// </summary>
				public M2C_NothingToDo() { ID = ProtocolID.M2C_NothingToDo; }

		public static M2C_NothingToDo Load(byte[] UnpackData)
		{
			M2C_NothingToDo p = new M2C_NothingToDo();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_NothingToDo Load(string p)
		{
			M2C_NothingToDo Ret = new M2C_NothingToDo();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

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
				p = "{" + p + "},";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: C2M_GetStory
	/// </summary>
	public class C2M_GetStory : ProtocolBase
	{
				/// <summary>
				/// Has no fields, so a buffer or string for it holds at most the ID and the base
				/// members.
				/// </summary>
				public C2M_GetStory() { ID = ProtocolID.C2M_GetStory; }

		public static C2M_GetStory Load(byte[] UnpackData)
		{
			C2M_GetStory p = new C2M_GetStory();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_GetStory Load(string p)
		{
			C2M_GetStory Ret = new C2M_GetStory();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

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
				p = "{" + p + "},";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: M2C_GetStory
	/// </summary>
	public class M2C_GetStory : ProtocolBase
	{
				/// <summary>
				/// Story starts as an empty array, so an unfilled instance packs and prints an
				/// empty list instead of meeting a null.
				/// </summary>
				public uint[] Story = new uint[0];

		public M2C_GetStory() { ID = ProtocolID.M2C_GetStory; }

		public static M2C_GetStory Load(byte[] UnpackData)
		{
			M2C_GetStory p = new M2C_GetStory();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_GetStory Load(string p)
		{
			M2C_GetStory Ret = new M2C_GetStory();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(Story);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			// GetArray_uint32 pairs with the PackArray call on a uint[] in PackMembers. Changing
			// Story's element type means changing both sides together.
			Story = Unpacker.GetArray_uint32();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			p += ArrayToString(Story) + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			// Story is the only field, so once the base text has been handled this call decides
			// the result of the whole parse.
			if (!ParseArray(ref p, out Story))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: C2M_SaveStory
	/// </summary>
	public class C2M_SaveStory : ProtocolBase
	{
				/// <summary>
				/// A single 32-bit value, packed with Pack_uint32 and printed as lowercase hex.
				/// </summary>
				public uint uStoryID;

		public C2M_SaveStory() { ID = ProtocolID.C2M_SaveStory; }

		public static C2M_SaveStory Load(byte[] UnpackData)
		{
			C2M_SaveStory p = new C2M_SaveStory();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_SaveStory Load(string p)
		{
			C2M_SaveStory Ret = new C2M_SaveStory();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_uint32(uStoryID);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			uStoryID = Unpacker.Get_uint32();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			// The "x" format gives hex without a prefix. For example, uStoryID 4660 prints as
			// "1234,", so the text form is hex, not decimal.
			p += uStoryID.ToString("x") + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			// ParseUInt writes into the existing field by ref. A failure makes this method return
			// false at once.
			if (!ParseUInt(ref p, ref uStoryID))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: M2C_SaveStory
	/// </summary>
	public class M2C_SaveStory : ProtocolBase
	{
				/// <summary>
				/// Has the same single-field layout as C2M_SaveStory, so the two bodies are
				/// identical and only a packed ID distinguishes them.
				/// </summary>
				public uint uStoryID;

		public M2C_SaveStory() { ID = ProtocolID.M2C_SaveStory; }

		public static M2C_SaveStory Load(byte[] UnpackData)
		{
			M2C_SaveStory p = new M2C_SaveStory();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_SaveStory Load(string p)
		{
			M2C_SaveStory Ret = new M2C_SaveStory();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Writes uStoryID as the sole member after the base. UnpackMembers must read it with
			// Get_uint32 to stay aligned.
			packer.Pack_uint32(uStoryID);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			uStoryID = Unpacker.Get_uint32();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			p += uStoryID.ToString("x") + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			if (!ParseUInt(ref p, ref uStoryID))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: C2M_GetAward
	/// </summary>
	public class C2M_GetAward : ProtocolBase
	{
				/// <summary>
				/// Has no fields. The packed form carries only the optional ID and the base
				/// members.
				/// </summary>
				public C2M_GetAward() { ID = ProtocolID.C2M_GetAward; }

		public static C2M_GetAward Load(byte[] UnpackData)
		{
			C2M_GetAward p = new C2M_GetAward();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_GetAward Load(string p)
		{
			C2M_GetAward Ret = new C2M_GetAward();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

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
				p = "{" + p + "},";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: M2C_GetAward
	/// </summary>
	public class M2C_GetAward : ProtocolBase
	{
				/// <summary>
				/// Three arrays with one uint between the second and the third. Every writer and
				/// reader below keeps the uint in that position.
				/// </summary>
				public M2C_DB_AWARD_DATA[] Award = new M2C_DB_AWARD_DATA[0];
		public DB_ACTIVITYAWARD_DATA[] ActivityAward = new DB_ACTIVITYAWARD_DATA[0];
		public uint uInviteNumber;
		public DEPOSIT_COMSUME_DATA[] DecPointLog = new DEPOSIT_COMSUME_DATA[0];

		public M2C_GetAward() { ID = ProtocolID.M2C_GetAward; }

		public static M2C_GetAward Load(byte[] UnpackData)
		{
			M2C_GetAward p = new M2C_GetAward();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_GetAward Load(string p)
		{
			M2C_GetAward Ret = new M2C_GetAward();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Because a scalar sits between arrays, uInviteNumber can be located only after Award
			// and ActivityAward have been read in full.
			packer.PackArray(Award);
			packer.PackArray(ActivityAward);
			packer.Pack_uint32(uInviteNumber);
			packer.PackArray(DecPointLog);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			// GetArray_ProtocolBase takes the element type per field. Naming the wrong type would
			// read a different record layout and misalign everything after it.
			Award = Unpacker.GetArray_ProtocolBase<M2C_DB_AWARD_DATA>();
			ActivityAward = Unpacker.GetArray_ProtocolBase<DB_ACTIVITYAWARD_DATA>();
			uInviteNumber = Unpacker.Get_uint32();
			DecPointLog = Unpacker.GetArray_ProtocolBase<DEPOSIT_COMSUME_DATA>();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			p += ArrayToString(Award) + ",";
			p += ArrayToString(ActivityAward) + ",";
			// Example: uInviteNumber 12 prints as "c,". The arrays on either side come from
			// ArrayToString, each followed by its own comma.
			p += uInviteNumber.ToString("x") + ",";
			p += ArrayToString(DecPointLog) + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			// The generic ParseArray builds elements of the named type. The sequence here must
			// match DefaultToString: Award, ActivityAward, uInviteNumber, DecPointLog.
			if (!ParseArray<M2C_DB_AWARD_DATA>(ref p, out Award))
				return false;
			if (!ParseArray<DB_ACTIVITYAWARD_DATA>(ref p, out ActivityAward))
				return false;
			if (!ParseUInt(ref p, ref uInviteNumber))
				return false;
			if (!ParseArray<DEPOSIT_COMSUME_DATA>(ref p, out DecPointLog))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: C2M_SaveAward
	/// </summary>
	public class C2M_SaveAward : ProtocolBase
	{
				/// <summary>
				/// An award ID followed by a one-byte type, written and read in that order.
				/// </summary>
				public uint uAwardID;
		public byte cType;

		public C2M_SaveAward() { ID = ProtocolID.C2M_SaveAward; }

		public static C2M_SaveAward Load(byte[] UnpackData)
		{
			C2M_SaveAward p = new C2M_SaveAward();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_SaveAward Load(string p)
		{
			C2M_SaveAward Ret = new C2M_SaveAward();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_uint32(uAwardID);
			packer.Pack_byte(cType);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			uAwardID = Unpacker.Get_uint32();
			cType = Unpacker.Get_byte();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			p += uAwardID.ToString("x") + ",";
			// Example: cType 10 prints as "a,". It is read back with ParseByte, not ParseUInt,
			// matching its byte width.
			p += cType.ToString("x") + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			if (!ParseUInt(ref p, ref uAwardID))
				return false;
			if (!ParseByte(ref p, ref cType))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: M2C_SaveAward
	/// </summary>
	public class M2C_SaveAward : ProtocolBase
	{
				/// <summary>
				/// Starts with uAwardID and cType in the same order as C2M_SaveAward. These are
				/// followed by five signed 64-bit amounts and then the Item and Hero arrays.
				/// </summary>
				public uint uAwardID;
		public byte cType;
		public long Reputation;
		public long Money;
		public long FreePoint;
		public long AP;
		public long Exp;
		public DB_ITEM_DATA[] Item = new DB_ITEM_DATA[0];
		public DB_HERO_DATA[] Hero = new DB_HERO_DATA[0];

		public M2C_SaveAward() { ID = ProtocolID.M2C_SaveAward; }

		public static M2C_SaveAward Load(byte[] UnpackData)
		{
			M2C_SaveAward p = new M2C_SaveAward();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_SaveAward Load(string p)
		{
			M2C_SaveAward Ret = new M2C_SaveAward();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_uint32(uAwardID);
			packer.Pack_byte(cType);
			// The five int64 values go out as Reputation, Money, FreePoint, AP, Exp. Readers take
			// them purely by position, so swapping two lines here swaps their meanings for the
			// receiver.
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
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			uAwardID = Unpacker.Get_uint32();
			cType = Unpacker.Get_byte();
			Reputation = Unpacker.Get_int64();
			Money = Unpacker.Get_int64();
			FreePoint = Unpacker.Get_int64();
			AP = Unpacker.Get_int64();
			Exp = Unpacker.Get_int64();
			// The two record arrays come last, so a reader reaches Item and Hero only after the
			// seven fixed-size values before them.
			Item = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
			Hero = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			p += uAwardID.ToString("x") + ",";
			p += cType.ToString("x") + ",";
			// The "x" format prints signed values in two's complement hex. For example, Money -1
			// prints as "ffffffffffffffff," and 255 prints as "ff,".
			p += Reputation.ToString("x") + ",";
			p += Money.ToString("x") + ",";
			p += FreePoint.ToString("x") + ",";
			p += AP.ToString("x") + ",";
			p += Exp.ToString("x") + ",";
			p += ArrayToString(Item) + ",";
			p += ArrayToString(Hero) + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			if (!ParseUInt(ref p, ref uAwardID))
				return false;
			if (!ParseByte(ref p, ref cType))
				return false;
			// ParseLong handles all five signed fields. A failure at any of them returns false,
			// leaving the later amounts and both arrays unchanged.
			if (!ParseLong(ref p, ref Reputation))
				return false;
			if (!ParseLong(ref p, ref Money))
				return false;
			if (!ParseLong(ref p, ref FreePoint))
				return false;
			if (!ParseLong(ref p, ref AP))
				return false;
			if (!ParseLong(ref p, ref Exp))
				return false;
			if (!ParseArray<DB_ITEM_DATA>(ref p, out Item))
				return false;
			if (!ParseArray<DB_HERO_DATA>(ref p, out Hero))
				return false;
			
			return true;
		}
	}

	/// <summary>
    /// ProtocolID: M2A_SaveAward
	/// </summary>
	public class M2A_SaveAward : ProtocolBase
	{
				/// <summary>
				/// lLoginID is Int64, the same type as long, and is packed with Pack_int64 ahead of
				/// the 32-bit award ID.
				/// </summary>
				public Int64 lLoginID;
		public uint uAwardID;

		public M2A_SaveAward() { ID = ProtocolID.M2A_SaveAward; }

		public static M2A_SaveAward Load(byte[] UnpackData)
		{
			M2A_SaveAward p = new M2A_SaveAward();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2A_SaveAward Load(string p)
		{
			M2A_SaveAward Ret = new M2A_SaveAward();
			Ret.Parse(p);
			return Ret;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker Packer = new BinaryPacker();

			if (packID)
					Packer.PackU32((UInt32)ID);

			PackMembers(ref Packer);

			Data = Packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int64(lLoginID);
			packer.Pack_uint32(uAwardID);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);

			if (unpackID)
					ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers(ref Unpacker);

			UnpackedIndex = Unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			lLoginID = Unpacker.Get_int64();
			uAwardID = Unpacker.Get_uint32();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if (p != string.Empty)
				p = "{" + p + "},";
			// Example: with no base text, lLoginID 256 and uAwardID 16 give "100,10,".
			p += lLoginID.ToString("x") + ",";
			p += uAwardID.ToString("x") + ",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;
			if (p[0] == '{')
			{
				string temp = p.Substring(1);
				if (base.DefaultParse(ref temp))
				{
					int k = temp.IndexOf("},");
					if (k >= 0)
						p = temp.Substring(k + 2);
				}
			}
			// Reads lLoginID then uAwardID, matching the packing order. An empty string returns
			// true earlier without touching either field.
			if (!ParseLong(ref p, ref lLoginID))
				return false;
			if (!ParseUInt(ref p, ref uAwardID))
				return false;
			
			return true;
		}
	}

} // end of namespace
