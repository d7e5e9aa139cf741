/*
 * Defines guild-related messages, an achievement record and a server switch message, each a
 * ProtocolBase subclass that converts its public fields to and from a binary buffer and a
 * comma-separated hexadecimal text form. The constructor stamps the ProtocolID, and the two static
 * Load overloads build an instance and fill it through the inherited Unpack or Parse. DefaultPack
 * writes an optional ID and then PackMembers, which emits the base members before the class's own
 * fields; DefaultUnpack and UnpackMembers read them back in the same order. DefaultToString and
 * DefaultParse do the same for text, wrapping any base text in braces. Within each class the four
 * member lists must keep one field order, or every later field is misread.
 */
using System;

/// <summary>
/// “rΠ├ Э│Й╛юнз╝Ух
/// </summary>
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	/// <summary>
	/// “rΠ├ Э│Й╛∙╜─‗╖■╗ё
	/// </summary>
	public class M2C_CreateGuild : ProtocolBase
	{
		/// <summary>
		/// Outcome code for the request. It is packed after Guild in binary and printed after Guild
		/// in text, so readers of either form must expect Guild first.
		/// </summary>
		public byte cResult;
		/// <summary>
		/// Starts as an empty instance so DefaultToString can call Guild.ToString() on a freshly
		/// built message. UnpackMembers and DefaultParse assign a new object here rather than
		/// filling this one.
		/// </summary>
		public DB_GUILD_DATA Guild = new DB_GUILD_DATA();

		#region ProtocolBase

		/// <summary>
		/// DefaultPack writes this ID only when packID is true, and DefaultUnpack overwrites it
		/// from the buffer only when unpackID is true.
		/// </summary>
		public M2C_CreateGuild()
		{
			ID = ProtocolID.M2C_CreateGuild;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2C_CreateGuild Load(byte[] UnpackData)
		{
			// The constructor has already set ID before the inherited Unpack reads UnpackData into
			// the new instance.
			M2C_CreateGuild NewInst = new M2C_CreateGuild();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2C_CreateGuild Load(string p)
		{
			// Text counterpart of the byte[] overload. It feeds the same comma-separated form that
			// DefaultToString produces into the inherited Parse.
			M2C_CreateGuild NewInst = new M2C_CreateGuild();
			NewInst.Parse(p);
			return NewInst;
		}

		/// <summary>
		/// The ID prefix is optional, so a buffer packed with packID false must be read with
		/// unpackID false. Otherwise the reader takes the first field bytes as the ID and shifts
		/// every field after it.
		/// </summary>
		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			// Base members go first so every subclass shares one leading layout. Guild is nested
			// with the flag false, which GetProtocolBase in UnpackMembers passes as well; the two
			// must stay equal.
			base.PackMembers( ref packer);
			packer.PackProtocolBase(Guild, false);
			packer.Pack_byte(cResult);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			// Mirrors DefaultPack. The ID is read only when the caller says the buffer carries
			// one, then members follow from the same position.
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			// UnpackedIndex ends up at the position just past the last member read, including the
			// ID when unpackID was true.
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			// Reads in exactly the order PackMembers writes: base members, Guild, then cResult.
			// Reordering either method alone misreads every later field.
			base.UnpackMembers(ref Unpacker);
			Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
			cResult = Unpacker.Get_byte();
		}

		public override string DefaultToString()
		{
			// Base text, when present, becomes "{...}," so DefaultParse can recognise and skip it.
			// An empty base string adds nothing. For example, Guild text g and cResult 10 give
			// "{g},a,".
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  "{"+Guild.ToString()+"},";
			p +=  cResult.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			// Empty input counts as success and leaves every field at its current value.
			if(p == string.Empty)
			{
				return true;
			}
			// A leading brace marks base text. The base parses from just after the brace, then p
			// jumps past the first "}," found. For example, "{x},{g},5," becomes "{g},5," before
			// Guild is read.
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			// Guild is read as a braced block matching the "{...}," that DefaultToString writes. A
			// failure here returns false before cResult is touched.
			if(!ProtocolBase.ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
			{
				return false;
			}


			if(!ProtocolBase.ParseByte(ref p, ref cResult))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

    /// <summary>
	/// “rΠ├ ╨▐И─╞≈╩т║╫═Д╛юнз╝Ух
	/// </summary>
	public class M2C_EditGuild : ProtocolBase
	{
		/// <summary>
		/// This is the only field. The text form is any base block plus cResult in hex, so a result
		/// of 3 prints as "3,".
		/// </summary>
		public byte cResult;

		#region ProtocolBase

		public M2C_EditGuild()
		{
			ID = ProtocolID.M2C_EditGuild;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2C_EditGuild Load(byte[] UnpackData)
		{
			M2C_EditGuild NewInst = new M2C_EditGuild();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2C_EditGuild Load(string p)
		{
			M2C_EditGuild NewInst = new M2C_EditGuild();
			NewInst.Parse(p);
			return NewInst;
		}

		/// <summary>
		/// Same packing scheme as the other messages here: an optional ID, then the base members,
		/// then the single result byte.
		/// </summary>
		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			packer.Pack_byte(cResult);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			// This must stay the only read after the base members to match PackMembers.
			cResult = Unpacker.Get_byte();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  cResult.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				// Base text is parsed out of the copy sub. p is advanced only when the base
				// succeeds and a "}," is found; otherwise the result parse below starts from the
				// unchanged p.
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			if(!ProtocolBase.ParseByte(ref p, ref cResult))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

    /// <summary>
	/// ══╝т╓Ї─‗╖■╗ё╛╔╘▌╨┼╧в
	/// </summary>
	public class M2A_GetApply : ProtocolBase
	{
		/// <summary>
		/// login_id precedes lGuildID in both the binary and the text form.
		/// </summary>
		public long login_id;
		public long lGuildID;

		#region ProtocolBase

		public M2A_GetApply()
		{
			ID = ProtocolID.M2A_GetApply;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2A_GetApply Load(byte[] UnpackData)
		{
			M2A_GetApply NewInst = new M2A_GetApply();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2A_GetApply Load(string p)
		{
			M2A_GetApply NewInst = new M2A_GetApply();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			// Two 64-bit values follow the base members, in the same order that UnpackMembers
			// reads them.
			packer.Pack_int64(login_id);
			packer.Pack_int64(lGuildID);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			lGuildID = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			// Hex has no padding, so login_id 4096 prints as "1000,". A negative long such as -1
			// prints in two's-complement form as sixteen f digits.
			p +=  login_id.ToString("x")+",";
			p +=  lGuildID.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			// login_id is parsed first. If its token fails, false is returned and lGuildID keeps
			// its prior value.
			if(!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}


			if(!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

	/// <summary>
	/// A╗Ё╝Ї─‗╖■╗ё╛╔╘▌А╨Аё╨┼╧в
	/// </summary>
	public class A2M_GetApply : ProtocolBase
	{
		public long login_id;
		/// <summary>
		/// Starts as an empty array, not null, so a new instance has an array to pack and print.
		/// UnpackMembers and DefaultParse assign a fresh array.
		/// </summary>
		public DB_GUILDMEMBER_DATA[] Applys = new DB_GUILDMEMBER_DATA[0];

		#region ProtocolBase

		public A2M_GetApply()
		{
			ID = ProtocolID.A2M_GetApply;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_GetApply Load(byte[] UnpackData)
		{
			A2M_GetApply NewInst = new A2M_GetApply();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_GetApply Load(string p)
		{
			A2M_GetApply NewInst = new A2M_GetApply();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			packer.Pack_int64(login_id);
			// The array of nested records follows login_id. UnpackMembers must name the same
			// element type in GetArray_ProtocolBase to read it back.
			packer.PackArray(Applys);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			Applys = Unpacker.GetArray_ProtocolBase<DB_GUILDMEMBER_DATA>();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  login_id.ToString("x")+",";
			// The whole array's text is followed by one comma and occupies a single slot that
			// ParseArray consumes in DefaultParse.
			p +=  ProtocolBase.ArrayToString(Applys)+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			if(!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}


			// The element type given here must match the one used by ArrayToString's caller, or
			// the array slot will not parse back.
			if(!ProtocolBase.ParseArray<DB_GUILDMEMBER_DATA>(ref p, out Applys))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

    /// <summary>
	/// “rΠ├┤┤Ак╗Ё╝Ї─┌╨┼╧в
	/// </summary>
	public class A2M_CreateGuild : ProtocolBase
	{
		/// <summary>
		/// Result codes for cResult. A new instance has cResult 0, which equals
		/// CREATE_GUILD_SUCCESS until a value is assigned or unpacked.
		/// </summary>
		public const byte CREATE_GUILD_SUCCESS = 0;  // ─тоажЫ╨л╧т╗И╛у╖╫го╝я╛╡╞╨Ж╘╝Ф║е╝Ё║А╕▀Б╝└Б╩╝╘
		public const byte CREATE_GUILD_FAILED_NOT_ENOUGH_MONEY = 1;  // ─т╕яч╔бц╩т╗И╛у╖╫го╝я╛╡╞╨л
		public const byte CREATE_GUILD_FAILED_SAME_GUILD_NAME = 2;  // ─т╡Ф╡И╡■╖╓╕╨═г╡╞╨Ж╘╝

		public byte cResult;
		/// <summary>
		/// This is packed last, after Guild and cResult. That order holds in both binary and text.
		/// </summary>
		public long login_id;		// ╡е╖╓╕╨Ф║е╝Ё║А╕▀Б╝└ID
		public DB_GUILD_DATA Guild = new DB_GUILD_DATA();

		#region ProtocolBase

		public A2M_CreateGuild()
		{
			ID = ProtocolID.A2M_CreateGuild;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_CreateGuild Load(byte[] UnpackData)
		{
			A2M_CreateGuild NewInst = new A2M_CreateGuild();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_CreateGuild Load(string p)
		{
			A2M_CreateGuild NewInst = new A2M_CreateGuild();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			// The wire order Guild, cResult, login_id matches M2C_CreateGuild with login_id
			// appended at the end.
			packer.PackProtocolBase(Guild, false);
			packer.Pack_byte(cResult);
			packer.Pack_int64(login_id);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			Guild = Unpacker.GetProtocolBase<DB_GUILD_DATA>(false);
			cResult = Unpacker.Get_byte();
			login_id = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  "{"+Guild.ToString()+"},";
			p +=  cResult.ToString("x")+",";
			// For example, cResult 2 and login_id 31 end the text with "2,1f,".
			p +=  login_id.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			// The three parse steps follow DefaultToString's order. Any failure returns false and
			// leaves the later fields as they were.
			if(!ProtocolBase.ParseProtocol<DB_GUILD_DATA>(ref p, out Guild))
			{
				return false;
			}


			if(!ProtocolBase.ParseByte(ref p, ref cResult))
			{
				return false;
			}


			if(!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

	/// <summary>
	/// “rΠ├ ╨▐И──┌╨┼╧в
	/// </summary>
	public class A2M_EditGuild : ProtocolBase
	{
		/// <summary>
		/// Result codes 0 through 3 for cResult. The field below is explicitly initialised to the
		/// success code.
		/// </summary>
		public const byte EDITE_GUILD_SUCCESS = 0;  // ╨▐И─│╔╣Ф
		public const byte EDITE_GUILD_FAILED_NAME = 1;  // ╨▐И─╩т░▄м╒║г╞╨
		public const byte EDITE_GUILD_FAILED_NOT_FOUND = 2;  // ╩т╗И╛у╖╫─┘╝Єв╝╝Ё║А╕▀Б╝└Л║м╚▀╩⌠╘
		public const byte EDITE_GUILD_SUCCESS_FAILED = 3;  // ╨▐И─╖тв╝

		public long login_id;
		public byte cResult = EDITE_GUILD_SUCCESS;

		#region ProtocolBase

		public A2M_EditGuild()
		{
			ID = ProtocolID.A2M_EditGuild;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_EditGuild Load(byte[] UnpackData)
		{
			A2M_EditGuild NewInst = new A2M_EditGuild();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_EditGuild Load(string p)
		{
			A2M_EditGuild NewInst = new A2M_EditGuild();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			// Here login_id comes before cResult, in binary and text alike. This is the reverse of
			// the create messages, which put cResult before login_id.
			packer.Pack_int64(login_id);
			packer.Pack_byte(cResult);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			cResult = Unpacker.Get_byte();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  login_id.ToString("x")+",";
			// For example, login_id 26 and cResult 1 give "1a,1,".
			p +=  cResult.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			if(!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}


			// cResult is read second, matching DefaultToString. A failed login_id parse returns
			// before reaching it.
			if(!ProtocolBase.ParseByte(ref p, ref cResult))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

    /// <summary>
	/// ═╛╘╩╨▐╖┐╝┬╝ 《 ┴╝╝ 
    /// <remarks>
    /// ╖■╗ё╘┘╜ Ай╝═╬▌╧ы╗■╟а╩Ч╠ь╚╗╩О╣╩╨▌▌╫╔си╡ы╘╩╩ч╛of╚╔я у╥╗║С╜╞о╝м╜╥ 
    /// </remarks>
	/// </summary>
	public class DB_ACHIEVEMENT_DATA : ProtocolBase
	{
        /// <summary>
        /// Plain uint kind codes numbered 1 through 10 without gaps.
        /// </summary>
        public const uint ACHIEVEMENTTYPE_Login = 1;        // ╖┼┘╒сл╝Є╘невЁ
        public const uint ACHIEVEMENTTYPE_SendAP = 2;		// ╚з┤л╡╟Х╩╨▌╕▀и┐╡╤я╞╕Ф╩╨▌╖╩Ал
        public const uint ACHIEVEMENTTYPE_GiftToHero = 3;	// ╓─╨▌╖╩тКЁ╠ь┴╨▐╝┬Ф║е╝┬к╕╣я╖╬пп╨╕Ф║ё╖╩Ал╡╟╠ь
        public const uint ACHIEVEMENTTYPE_Explore = 4;		// ╠ь┴╨▐╝No╥и╝Ф║г╞╨ёё╘фя╛╔╓╔╘╕
        public const uint ACHIEVEMENTTYPE_Story = 5;		// ╞ьь┌╡└╝═╛тЁ╝╖Т╚Ё█Н
        public const uint ACHIEVEMENTTYPE_Activity = 6;		// ▄╒ттв─╥к╗÷╨▐С╝пу╡И╔се╒╦в╙
        public const uint ACHIEVEMENTTYPE_HeroCombine = 7;	// ╘фузесйЁ╓└С╝ть▄╔lС╝▄к┬╝Ф╡ёて
        public const uint ACHIEVEMENTTYPE_APRecover = 8;	// АЁ╣\╠т╔с╝влсАЁ╓└С╝┬Ф╩╨▌сектп║е╝╡╞└Еы╝ё╘┘Б╪ы║г╞╖┼╒сл╝ё╘┘Б╪
        public const uint ACHIEVEMENTTYPE_ChangeMoney = 9;	// └э╔ссл╕Б╘▌╡то╘▌╡еи╣╡п╩┘═╠ь
        public const uint ACHIEVEMENTTYPE_PointDraw = 10;

        /// <summary>Achievement kinds whose targets are price rows 901 to 909.</summary>
        public enum Types
        {
            /// <summary>
            /// Members take implicit values 0 through 8 in declaration order, so inserting one
            /// shifts the value of every member after it.
            /// </summary>
            NORMAL_MONSTERS,
            NORMAL_MONSTERS_N4,
            POINT_BOX,
            GOLDFINGER,
            ARENA,
            QUEST,
            FRIENDPENALTY,
            TRAVEL,
            BLUE_BOX,
        }	// Еы▐м▌╩┬╝Ф╡ё╘▌╡еи╣╡п╩┘═╠ь

		/// <summary>
		/// Seven fields, serialized in declaration order: lAID, uAchievementID, cStep, nFincnt1 to
		/// nFincnt3, then lUpdateTime.
		/// </summary>
		public long lAID;
		public uint uAchievementID;	// ─┌╨┼╧в
		public byte cStep;	// Б└пАь час
		public int nFincnt1;	// сл╝╔т╪тв╫Аь╨┼╧в
		public int nFincnt2;	// tf╠Ы╚я╨┼╧в
		public int nFincnt3;	// ▄╒┼┼╦в╕╚╦ь╨╕▌╧╚╔сы╫Аь╨┼╧в
		public long lUpdateTime;	// ╝ы▄еи╣╡п╩┘═╟сы╫Аь╨┼╧в

		#region ProtocolBase

		public DB_ACHIEVEMENT_DATA()
		{
			ID = ProtocolID.DB_ACHIEVEMENT_DATA;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static DB_ACHIEVEMENT_DATA Load(byte[] UnpackData)
		{
			DB_ACHIEVEMENT_DATA NewInst = new DB_ACHIEVEMENT_DATA();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static DB_ACHIEVEMENT_DATA Load(string p)
		{
			DB_ACHIEVEMENT_DATA NewInst = new DB_ACHIEVEMENT_DATA();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			// Mixed widths: two 64-bit values bracket a uint, a byte and three ints. Each Pack
			// call here has a matching Get call of the same type in UnpackMembers.
			packer.Pack_int64(lAID);
			packer.Pack_uint32(uAchievementID);
			packer.Pack_byte(cStep);
			packer.Pack_int32(nFincnt1);
			packer.Pack_int32(nFincnt2);
			packer.Pack_int32(nFincnt3);
			packer.Pack_int64(lUpdateTime);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			// The Get calls use the same types and order as PackMembers. Changing one field's type
			// on only one side desynchronises every field after it.
			lAID = Unpacker.Get_int64();
			uAchievementID = Unpacker.Get_uint32();
			cStep = Unpacker.Get_byte();
			nFincnt1 = Unpacker.Get_int32();
			nFincnt2 = Unpacker.Get_int32();
			nFincnt3 = Unpacker.Get_int32();
			lUpdateTime = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  lAID.ToString("x")+",";
			p +=  uAchievementID.ToString("x")+",";
			p +=  cStep.ToString("x")+",";
			// An int prints in hex as well, so nFincnt1 of -1 becomes "ffffffff," (eight digits),
			// not "-1,".
			p +=  nFincnt1.ToString("x")+",";
			p +=  nFincnt2.ToString("x")+",";
			p +=  nFincnt3.ToString("x")+",";
			p +=  lUpdateTime.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			// Each step consumes one token from p. The first failure returns false and leaves
			// every later field unchanged.
			if(!ProtocolBase.ParseLong(ref p, ref lAID))
			{
				return false;
			}


			if(!ProtocolBase.ParseUInt(ref p, ref uAchievementID))
			{
				return false;
			}


			if(!ProtocolBase.ParseByte(ref p, ref cStep))
			{
				return false;
			}


			if(!ProtocolBase.ParseInt(ref p, ref nFincnt1))
			{
				return false;
			}


			if(!ProtocolBase.ParseInt(ref p, ref nFincnt2))
			{
				return false;
			}


			if(!ProtocolBase.ParseInt(ref p, ref nFincnt3))
			{
				return false;
			}


			if(!ProtocolBase.ParseLong(ref p, ref lUpdateTime))
			{
				return false;
			}

			return true;
		}

		#endregion
	}


    /// <summary>
    /// Client┤Ё╔╫Server ┤▀╗Ф╡е╖╓╕╨Ф║е╝Ё║А╕▀Б╝└Ф║м╚▀╛╔╘▌╨┼╧в
    /// </summary>
    public class C2M_RejectGuildApply : ProtocolBase
    {
        /// <summary>
        /// This is the single field. Its text form is one hex token, so 300 prints as "12c,".
        /// </summary>
        public long lMemberID;  // ══╝в╘╒╧т╓Ї─┌╨┼╧в

        #region ProtocolBase

        public C2M_RejectGuildApply()
        {
            ID = ProtocolID.C2M_RejectGuildApply;
        }

        /// <summary>
        /// ╝Є╓┌╨▌╝╘
        /// </summary>
        public static C2M_RejectGuildApply Load(byte[] UnpackData)
        {
            C2M_RejectGuildApply NewInst = new C2M_RejectGuildApply();
            NewInst.Unpack(UnpackData);
            return NewInst;
        }

        /// <summary>
        /// ╝Є╓┌╨▌╝╘
        /// </summary>
        public static C2M_RejectGuildApply Load(string p)
        {
            C2M_RejectGuildApply NewInst = new C2M_RejectGuildApply();
            NewInst.Parse(p);
            return NewInst;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker bp = new BinaryPacker();
            if (packID)
            {
                bp.PackU32((uint)ID);
            }
            PackMembers(ref bp);
            Data = bp.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // Only one 64-bit value follows the base members.
            packer.Pack_int64(lMemberID);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            UnpackMembers(ref unpacker);
            UnpackedIndex = unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            lMemberID = Unpacker.Get_int64();
        }

        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty)
            {
                p = "{" + p + "},";
            }
            // Any base block comes first, then the member ID. For example, base text b and
            // lMemberID 300 give "{b},12c,".
            p += lMemberID.ToString("x") + ",";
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

                string sub = p.Substring(1);
                if (base.DefaultParse(ref sub))
                {
                    int i = sub.IndexOf("},");
                    if (i >= 0)
                    {
                        p = sub.Substring(i + 2);
                    }
                }
            }

            // Parsing stops at the first failure. With only one field, false here means lMemberID
            // kept its earlier value.
            if (!ProtocolBase.ParseLong(ref p, ref lMemberID))
            {
                return false;
            }

            return true;
        }

        #endregion
    }

	/// <summary>
	/// Client┤Ё╔╫Server ┤▀╗Ф╡е╖╓╕╨Ф║е╝Ё║А╕▀Б╝└╜╔╘▌╨┼╧в
	/// </summary>
	public class M2A_GuildApply : ProtocolBase
	{
		public long lGuildID;	// ╓╨╚ы╘┼─сee╼Г╛─ uint╝Ё║А╕▀Б╝└
		/// <summary>
		/// Packed after lGuildID in both forms. UnpackMembers and DefaultParse read the two longs
		/// in that same order.
		/// </summary>
		public long lUniqueID;	// UniqueID

		#region ProtocolBase

		public M2A_GuildApply()
		{
			ID = ProtocolID.M2A_GuildApply;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2A_GuildApply Load(byte[] UnpackData)
		{
			M2A_GuildApply NewInst = new M2A_GuildApply();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2A_GuildApply Load(string p)
		{
			M2A_GuildApply NewInst = new M2A_GuildApply();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			packer.Pack_int64(lGuildID);
			packer.Pack_int64(lUniqueID);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			lGuildID = Unpacker.Get_int64();
			lUniqueID = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			// For example, lGuildID 16 and lUniqueID 255 give "10,ff,".
			p +=  lGuildID.ToString("x")+",";
			p +=  lUniqueID.ToString("x")+",";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			// lGuildID must be parsed before lUniqueID, matching DefaultToString.
			if(!ProtocolBase.ParseLong(ref p, ref lGuildID))
			{
				return false;
			}


			if(!ProtocolBase.ParseLong(ref p, ref lUniqueID))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

	/// <summary>
	/// “rΠ├ Ф║м╚▀╬Ёце─т╕я╕я╨┼╧в
	/// </summary>
	public class A2M_GuildApply : ProtocolBase
	{
		/// <summary>
		/// Result codes 0 through 4 for cResult. A new instance holds 0, which equals
		/// APPLYMEMBER_SUCCESS.
		/// </summary>
		public const byte APPLYMEMBER_SUCCESS = 0;
		public const byte APPLYMEMBER_FAILED = 1;
		public const byte APPLYMEMBER_FAILED_GUILDNOTEXIST = 2;
		public const byte APPLYMEMBER_FAILED_MEMBERMAX = 3;
		public const byte APPLYMEMBER_FAILED_EXISTMEMBER = 4;

		public long login_id;	// ╡е╖╓╕╨Ф║е╝Ё║А╕▀Б╝└ID
		public byte cResult;	// ╫ги╚
		/// <summary>
		/// Starts as an empty record so DefaultToString can call member.ToString() before anything
		/// is unpacked. Unpacking assigns a new object.
		/// </summary>
		public DB_GUILDMEMBER_DATA member = new DB_GUILDMEMBER_DATA();	// ╤ья╛╚╦┐Ё╨┼╧в

		#region ProtocolBase

		public A2M_GuildApply()
		{
			ID = ProtocolID.A2M_GuildApply;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_GuildApply Load(byte[] UnpackData)
		{
			A2M_GuildApply NewInst = new A2M_GuildApply();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_GuildApply Load(string p)
		{
			A2M_GuildApply NewInst = new A2M_GuildApply();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_byte(cResult);
			// The nested member record goes last, after login_id and cResult, and uses the same
			// false flag as GetProtocolBase in UnpackMembers.
			packer.PackProtocolBase(member, false);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			login_id = Unpacker.Get_int64();
			cResult = Unpacker.Get_byte();
			member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  login_id.ToString("x")+",";
			p +=  cResult.ToString("x")+",";
			// The nested record is wrapped in braces so ParseProtocol can find its extent within
			// the line.
			p +=  "{"+member.ToString()+"},";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			if(!ProtocolBase.ParseLong(ref p, ref login_id))
			{
				return false;
			}


			if(!ProtocolBase.ParseByte(ref p, ref cResult))
			{
				return false;
			}


			// The member record is parsed last. A failure here still leaves login_id and cResult
			// already set from earlier tokens.
			if(!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out member))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

	/// <summary>
	/// “rΠ├ Ф║м╚▀╬Ёце─т╕я╕я╨┼╧в
	/// </summary>
	public class M2C_GuildApply : ProtocolBase
	{
		/// <summary>
		/// The layout is cResult then member, with no login_id, in both binary and text.
		/// </summary>
		public byte cResult;	// ╫ги╚
		public DB_GUILDMEMBER_DATA member = new DB_GUILDMEMBER_DATA();	// ╤ья╛╚╦┐Ё╨┼╧в

		#region ProtocolBase

		public M2C_GuildApply()
		{
			ID = ProtocolID.M2C_GuildApply;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2C_GuildApply Load(byte[] UnpackData)
		{
			M2C_GuildApply NewInst = new M2C_GuildApply();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static M2C_GuildApply Load(string p)
		{
			M2C_GuildApply NewInst = new M2C_GuildApply();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			packer.Pack_byte(cResult);
			// The nested record uses the same false flag that UnpackMembers passes to
			// GetProtocolBase.
			packer.PackProtocolBase(member, false);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			cResult = Unpacker.Get_byte();
			member = Unpacker.GetProtocolBase<DB_GUILDMEMBER_DATA>(false);
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			p +=  cResult.ToString("x")+",";
			// For example, cResult 4 and member text m give "4,{m},".
			p +=  "{"+member.ToString()+"},";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}

			if(!ProtocolBase.ParseByte(ref p, ref cResult))
			{
				return false;
			}


			// Reads the braced member block that follows cResult. The braces come from
			// DefaultToString.
			if(!ProtocolBase.ParseProtocol<DB_GUILDMEMBER_DATA>(ref p, out member))
			{
				return false;
			}

			return true;
		}

		#endregion
	}

	/// <summary>
	/// ╖■╗ё╤в╝ё─┘╝Єв╝╨╨▐╫Ц┐ф╗Ё╣В╙▌┬ё
	/// </summary>
	public class A2M_ServerSwitchChange : ProtocolBase
	{
		/// <summary>
		/// Defaults to true, so an instance parsed from empty text reports open, and so does one
		/// never unpacked.
		/// </summary>
		public bool IsOpen = true;

		#region ProtocolBase

		public A2M_ServerSwitchChange()
		{
			ID = ProtocolID.A2M_ServerSwitchChange;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_ServerSwitchChange Load(byte[] UnpackData)
		{
			A2M_ServerSwitchChange NewInst = new A2M_ServerSwitchChange();
			NewInst.Unpack(UnpackData);
			return NewInst;
		}

		/// <summary>
		/// ╝Є╓┌╨▌╝╘
		/// </summary>
		public static A2M_ServerSwitchChange Load(string p)
		{
			A2M_ServerSwitchChange NewInst = new A2M_ServerSwitchChange();
			NewInst.Parse(p);
			return NewInst;
		}

		public override void DefaultPack(bool packID)
		{
			BinaryPacker bp = new BinaryPacker();
			if(packID)
			{
				bp.PackU32((uint)ID);
			}
			PackMembers(ref bp);
			Data = bp.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers( ref packer);
			// A single boolean follows the base members. Get_boolean in UnpackMembers must stay
			// its only counterpart.
			packer.Pack_boolean(IsOpen);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			if(unpackID)
			{
				ID = (ProtocolID)unpacker.GetU32();
			}
			UnpackMembers(ref unpacker);
			UnpackedIndex = unpacker.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			IsOpen = Unpacker.Get_boolean();
		}

		public override string DefaultToString()
		{
			string p = base.DefaultToString();
			if(p != string.Empty)
			{
				p = "{"+p+"},";
			}
			// Booleans are written as the tokens "1," or "0," rather than as hex digits.
			p +=  IsOpen?"1,":"0,";
			return p;
		}

		public override bool DefaultParse(ref string p)
		{
			if(p == string.Empty)
			{
				return true;
			}
			if(p[0] == '{')
			{
				
				string sub = p.Substring(1);
				if(base.DefaultParse(ref sub))
				{
					int i = sub.IndexOf("},");
					if(i >= 0)
					{
						p = sub.Substring(i+2);
					}
				}
			}


			// Reads the same boolean token that DefaultToString writes. On failure IsOpen keeps
			// its current value and false is returned.
			if(!ProtocolBase.ParseBool(ref p, ref IsOpen))
			{
				return false;
			}

			return true;
		}

		#endregion
	}


}
