/*
 * Declares message classes built on ProtocolBase, each tagged in its constructor with its own
 * ProtocolID and able to move in two encodings: a binary buffer written with BinaryPacker and read
 * with BinaryUnpacker, and a comma-separated text line built by DefaultToString and read back by
 * DefaultParse. On the binary side DefaultPack can first write the ID as an unsigned 32-bit value,
 * then PackMembers writes the base members followed by the class fields, and UnpackMembers must
 * read the same types in the same order. The text side keeps that field order, prints integers in
 * lowercase hex, and wraps base text and nested messages in braces. The static Load overloads
 * build an instance and pass the input to the inherited Unpack or Parse.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	
	public class M2C_CrystalChange : ProtocolBase
	{
		/// <summary>
		/// Written as a boolean and printed as 1 or 0 in text, which ParseBool reads back.
		/// </summary>
		public bool bSuccess;
		public int nNewIndex;
		/// <summary>
		/// Both nested messages start as empty instances rather than null, so a freshly built
		/// message can be packed or printed before they are set; UnpackMembers and DefaultParse
		/// replace them with new objects instead of filling these in place.
		/// </summary>
		public M2C_Resources Resources = new M2C_Resources();
		public M2C_UpdatePoint Points = new M2C_UpdatePoint();
		public int nScale;
		/// <summary>
		/// The two long fields travel as 64-bit values, so their hex text can run to sixteen
		/// digits, for example 0x7fffffffffffffff prints as 7fffffffffffffff.
		/// </summary>
		public long lGetMoney;
		public long lUpdateTime;
		public string pMessage = string.Empty;
		
		/// <summary>
		/// The constructor fixes ID before any Load call runs, so a message that is unpacked
		/// without its ID still carries the right type.
		/// </summary>
		public M2C_CrystalChange()
		{
			this.ID = ProtocolID.M2C_CrystalChange;
		}
		
		/// <summary>
		/// The new modifier hides an inherited Load so callers get this type back without a cast;
		/// the result is the fresh instance after Unpack has run on the bytes.
		/// </summary>
		public static new M2C_CrystalChange Load( byte[] UnpackData )
		{
			M2C_CrystalChange Result = new M2C_CrystalChange();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		/// <summary>
		/// Same as the byte overload but fills the instance from text through the inherited Parse;
		/// the outcome of the parse is not returned, only the instance.
		/// </summary>
		public static new M2C_CrystalChange Load( string p )
		{
			M2C_CrystalChange Result = new M2C_CrystalChange();
			Result.Parse(p);
			
			return (Result);
		}
		
		/// <summary>
		/// The ID goes first only when packID is true; a reader must pass the same choice as
		/// unpackID to DefaultUnpack, or every later field is read from the wrong position.
		/// </summary>
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			// Data is set to this call's buffer alone, replacing whatever an earlier pack left
			// there.
			this.Data = packer.GetBuffer();
		}
		
		/// <summary>
		/// Base members go first, then the fields in this fixed order; UnpackMembers mirrors it
		/// type for type, so a new field must be added at the same position here, there, in
		/// DefaultToString and in DefaultParse.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_boolean(this.bSuccess);
			packer.Pack_int32(this.nNewIndex);
			// Nested messages are packed with false, so no ID precedes them; UnpackMembers reads
			// them with GetProtocolBase(false) to match.
			packer.PackProtocolBase(this.Resources, false);
			packer.PackProtocolBase(this.Points, false);
			packer.Pack_int32(this.nScale);
			packer.Pack_int64(this.lGetMoney);
			packer.Pack_int64(this.lUpdateTime);
			packer.Pack_string(this.pMessage);
			
		}
		
		/// <summary>
		/// When unpackID is true the ID read from the buffer overwrites the one the constructor
		/// set.
		/// </summary>
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			// UnpackedIndex keeps the unpacker's position after the last field, so a caller can
			// see how far into UnpackData this message reached.
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.bSuccess = Unpacker.Get_boolean();
			this.nNewIndex = Unpacker.Get_int32();
			this.Resources = Unpacker.GetProtocolBase<M2C_Resources>(false);
			this.Points = Unpacker.GetProtocolBase<M2C_UpdatePoint>(false);
			this.nScale = Unpacker.Get_int32();
			this.lGetMoney = Unpacker.Get_int64();
			this.lUpdateTime = Unpacker.Get_int64();
			this.pMessage = Unpacker.Get_string();
			
		}
		
		/// <summary>
		/// Non-empty base text is wrapped as {base}, and then each field is followed by a comma.
		/// With bSuccess true, nNewIndex 26 and nScale 100 the line starts 1,1a, and the nScale
		/// entry reads 64,.
		/// </summary>
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += this.bSuccess ? "1,":"0,";
			Result += (this.nNewIndex.ToString("x") + ",");
			// Nested messages are put inside braces, using their own ToString, so ParseProtocol
			// can find where each one ends.
			Result += ("{" + this.Resources.ToString() + "},");
			Result += ("{" + this.Points.ToString() + "},");
			Result += (this.nScale.ToString("x") + ",");
			Result += (this.lGetMoney.ToString("x") + ",");
			Result += (this.lUpdateTime.ToString("x") + ",");
			// pMessage is written as it is, with no braces around it.
			Result += (this.pMessage + ",");
			return Result;
		}
		
		/// <summary>
		/// Empty input counts as success and leaves every field at its current value. Otherwise
		/// fields are read in the order DefaultToString wrote them, and the first helper that fails
		/// ends the parse with false, with the earlier fields already assigned.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			// A leading brace marks base-class text. After the base parses what follows the brace,
			// the first }, left in members is found and p becomes the text after it, so for
			// {X},1,1a,... the field helpers start at 1,1a,....
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// Each helper takes p by reference, so the next one starts on whatever text the
			// previous one left.
			if (!ProtocolBase.ParseBool(ref p, ref this.bSuccess))
			{
				return false;
			}
			if (!ProtocolBase.ParseInt(ref p, ref this.nNewIndex))
			{
				return false;
			}
			// ParseProtocol assigns through out, so Resources becomes a new instance built from
			// the text.
			if (!ProtocolBase.ParseProtocol<M2C_Resources>(ref p, out this.Resources))
			{
				return false;
			}
			if (!ProtocolBase.ParseProtocol<M2C_UpdatePoint>(ref p, out this.Points))
			{
				return false;
			}
			if (!ProtocolBase.ParseInt(ref p, ref this.nScale))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref this.lGetMoney))
			{
				return false;
			}
			if (!ProtocolBase.ParseLong(ref p, ref this.lUpdateTime))
			{
				return false;
			}
			// The last field's parse result is the result of the whole method.
			return ProtocolBase.ParseString(ref p, ref this.pMessage);
		}
	}
	
	public class C2M_BattleResult : ProtocolBase
	{
		/// <summary>
		/// Defaults to an empty array rather than null; it is packed with PackArray and read back
		/// as 16-bit values by GetArray_int16, so its element type and those calls must change
		/// together.
		/// </summary>
		public short[] orders = new short[0];

		/// <summary>
		/// Both strings come after orders in every encoding.
		/// </summary>
		public string SerialNum = string.Empty; 
		public string SerialPW = string.Empty;
		
		public C2M_BattleResult()
		{
			this.ID = ProtocolID.C2M_BattleResult;
		}
		
		public static new C2M_BattleResult Load( byte[] UnpackData )
		{
			C2M_BattleResult Result = new C2M_BattleResult();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new C2M_BattleResult Load( string p )
		{
			C2M_BattleResult Result = new C2M_BattleResult();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		/// <summary>
		/// The order here is orders, SerialNum, SerialPW, and UnpackMembers, DefaultToString and
		/// DefaultParse keep that sequence.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(this.orders);
			packer.Pack_string(SerialNum);
			packer.Pack_string(SerialPW);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.orders = Unpacker.GetArray_int16();
			SerialNum = Unpacker.Get_string();
			SerialPW = Unpacker.Get_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			// ArrayToString produces the text of the whole array, and ParseArray is expected to
			// read that same form back.
			Result += ArrayToString(orders) + ",";
			Result += SerialNum + ",";
			Result += SerialPW + ",";
			return Result;
		}
		
		/// <summary>
		/// Returns true only after the array and both strings parse; the first failure returns
		/// false.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// ParseArray assigns through out, so orders is replaced by a new array built from the
			// text.
			if (!ProtocolBase.ParseArray(ref p, out orders))
			{
				return false;
			}
			if (!ProtocolBase.ParseString(ref p, ref SerialNum))
			{
				return false;
			}
			if (!ProtocolBase.ParseString(ref p, ref SerialPW))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// C2M_BattleReborn, 请求复活
	/// </summary>
	public class C2M_BattleReborn : ProtocolBase
	{
		/// <summary>
		/// A single 16-bit count; in text it is hex, so 12 prints as c.
		/// </summary>
		public short order_count;
		public C2M_BattleReborn()
		{
			this.ID = ProtocolID.C2M_BattleReborn;
		}
		
		public static new C2M_BattleReborn Load( byte[] UnpackData )
		{
			C2M_BattleReborn Result = new C2M_BattleReborn();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new C2M_BattleReborn Load( string p )
		{
			C2M_BattleReborn Result = new C2M_BattleReborn();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Packed with Pack_int16 and read with Get_int16; changing the field's type means
			// changing both calls and ParseShort.
			packer.Pack_int16(this.order_count);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.order_count = Unpacker.Get_int16();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += (this.order_count.ToString("x") + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// With only one field, its parse result is the whole result.
			return ProtocolBase.ParseShort(ref p, ref this.order_count);
		}
	}
	
	/// <summary>
	///  M2C_BattleReborn, 回复复活数据
	/// </summary>
	public class M2C_BattleReborn : ProtocolBase
	{
		public short ticket; //! 花掉的复活记忆碎片张数
		/// <summary>
		/// Starts as an empty instance and is packed without its own ID, like the nested messages
		/// above.
		/// </summary>
		public M2C_UpdatePoint points = new M2C_UpdatePoint();

		
		public M2C_BattleReborn()
		{
			this.ID = ProtocolID.M2C_BattleReborn;
		}
		
		public static new M2C_BattleReborn Load( byte[] UnpackData )
		{
			M2C_BattleReborn Result = new M2C_BattleReborn();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new M2C_BattleReborn Load( string p )
		{
			M2C_BattleReborn Result = new M2C_BattleReborn();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int16(this.ticket);
			// ticket goes before points on the wire, in text and in parsing.
			packer.PackProtocolBase(this.points, false);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.ticket = Unpacker.Get_int16();
			this.points = Unpacker.GetProtocolBase<M2C_UpdatePoint>(false);
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += (this.ticket.ToString("x") + ",");
			// points is printed inside braces so ParseProtocol can tell where it ends.
			Result += ("{" + this.points.ToString() + "},");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			
			if (!ProtocolBase.ParseShort(ref p, ref this.ticket))
			{
				return false;
			}
			// ParseProtocol replaces points with the instance it builds from the text.
			return ProtocolBase.ParseProtocol<M2C_UpdatePoint>(ref p, out this.points);
		}
	}
	
	/// <summary>
	///  C2M_ModifyFlag, 修改教学记录   
	/// </summary>
	public class C2M_ModifyFlag : ProtocolBase
	{
		/// <summary>
		/// Each constant is a distinct single bit from 0x1 up to 0x80, so they can be combined with
		/// | into the add and del masks; for example FLAG_TUTORIAL_MAIN | FLAG_TUTORIAL_HERO gives
		/// 0x5.
		/// </summary>
		public const uint FLAG_TUTORIAL_MAIN = 0x00000001; 
		public const uint FLAG_TUTORIAL_VESTIGES = 0x00000002; 
		public const uint FLAG_TUTORIAL_HERO = 0x00000004; 
		public const uint FLAG_TUTORIAL_SHOP = 0x00000008; 
		public const uint FLAG_TUTORIAL_FRIEND = 0x00000010; 
		public const uint FLAG_TUTORIAL_SET = 0x00000020; 
		public const uint FLAG_TUTORIAL_PVP = 0x00000040; 
		public const uint FLAG_TUTORIAL_INVITECODE = 0x00000080;
		/// <summary>
		/// Both masks are packed as unsigned 32-bit values, add first, and printed in hex, so the
		/// 0x5 mask above appears in text as 5,.
		/// </summary>
		public uint add;
		public uint del;
		
		public C2M_ModifyFlag()
		{
			this.ID = ProtocolID.C2M_ModifyFlag;
		}
		
		public static new C2M_ModifyFlag Load( byte[] UnpackData )
		{
			C2M_ModifyFlag Result = new C2M_ModifyFlag();
			// Unpack fills add and del from the bytes; the constants above are not packed.
			Result.Unpack(UnpackData); 
			
			return (Result);
		}
		
		public static new C2M_ModifyFlag Load( string p )
		{
			C2M_ModifyFlag Result = new C2M_ModifyFlag();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_uint32(this.add);
			packer.Pack_uint32(this.del);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.add = Unpacker.Get_uint32();
			this.del = Unpacker.Get_uint32();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			// The masks are printed as plain hex with no 0x prefix, and ParseUInt reads them back
			// in the same order.
			Result += (this.add.ToString("x") + ",");
			Result += (this.del.ToString("x") + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			if (!ProtocolBase.ParseUInt(ref p, ref this.add))
			{
				return false; 
			}
			// The second mask's parse result is returned directly.
			return ProtocolBase.ParseUInt(ref p, ref this.del);
		}
	}
	
	/// <summary>
	///  M2C_ModifyFlag, 回应修改教学记录成功
	/// </summary>
	public class M2C_ModifyFlag : ProtocolBase
	{
		/// <summary>
		/// A single unsigned 32-bit mask; with all eight bits of the request's constants set it
		/// prints as ff.
		/// </summary>
		public uint flag;
		
		public M2C_ModifyFlag()
		{
			this.ID = ProtocolID.M2C_ModifyFlag;
		}
		
		public static new M2C_ModifyFlag Load( byte[] UnpackData )
		{
			M2C_ModifyFlag Result = new M2C_ModifyFlag();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new M2C_ModifyFlag Load( string p )
		{
			M2C_ModifyFlag Result = new M2C_ModifyFlag();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// The only field after the base members, packed with Pack_uint32 and read back with
			// Get_uint32.
			packer.Pack_uint32(this.flag);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.flag = Unpacker.Get_uint32();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += (this.flag.ToString("x") + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			return ProtocolBase.ParseUInt(ref p, ref this.flag);
		}
	}
	
	/// <summary>
	///  M2C_DepositedIAB, 回复内购成功, 提示客户端处理Android的补单
	/// </summary>
	public class M2C_DepositedIAB : ProtocolBase
	{
		/// <summary>
		/// Defaults to an empty string array; it is packed with PackArray and read back with
		/// GetArray_string.
		/// </summary>
		public string[] products = new string[0];
		
		public M2C_DepositedIAB()
		{
			this.ID = ProtocolID.M2C_DepositedIAB;
		}
		
		public static new M2C_DepositedIAB Load( byte[] UnpackData )
		{
			M2C_DepositedIAB Result = new M2C_DepositedIAB();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new M2C_DepositedIAB Load( string p )
		{
			M2C_DepositedIAB Result = new M2C_DepositedIAB();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(this.products);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.products = Unpacker.GetArray_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			// The whole array is turned into one text entry followed by a comma.
			Result += ArrayToString(products) + ",";
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// ParseArray assigns through out, so products is replaced by a new array from the
			// text.
			return ProtocolBase.ParseArray(ref p, out this.products);
		}
	}
	
	/// <summary>
	///  C2M_InAppBilling, 客户端请求兑现应用内交易
	/// </summary>
	public class C2M_InAppBilling : ProtocolBase
	{
		/// <summary>
		/// pJson and pSignature are packed as two separate arrays, pJson first, and each is read
		/// back on its own.
		/// </summary>
		public string[] pJson = new string[0];
		public string[] pSignature = new string[0];
		
		public C2M_InAppBilling()
		{
			this.ID = ProtocolID.C2M_InAppBilling;
		}
		
		public static new C2M_InAppBilling Load( byte[] UnpackData )
		{
			C2M_InAppBilling Result = new C2M_InAppBilling();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new C2M_InAppBilling Load( string p )
		{
			C2M_InAppBilling Result = new C2M_InAppBilling();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(this.pJson);
			// The second array follows the first directly, so UnpackMembers must read pJson before
			// pSignature.
			packer.PackArray(this.pSignature);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.pJson = Unpacker.GetArray_string();
			this.pSignature = Unpacker.GetArray_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += ArrayToString(pJson) + ",";
			Result += ArrayToString(pSignature) + ",";
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// If pJson fails to parse, pSignature is left as it was and false is returned.
			if (!ProtocolBase.ParseArray(ref p, out this.pJson))
			{
				return false;
			}
			return ProtocolBase.ParseArray(ref p, out this.pSignature);
		}
	}
	
	/// <summary>
	///  M2C_InAppBilling, 回复应用内交易兑现，返回当前应用内交易记录
	/// </summary>
	public class M2C_InAppBilling : ProtocolBase
	{
		/// <summary>
		/// Declared first but packed, unpacked, printed and parsed last, after both arrays; the
		/// wire order is set by PackMembers, not by declaration order.
		/// </summary>
		public long lVipTime;
		public string[] pToken = new string[0];
		public string[] pDeposited = new string[0];
		
		public M2C_InAppBilling()
		{
			this.ID = ProtocolID.M2C_InAppBilling;
		}
		
		public static new M2C_InAppBilling Load( byte[] UnpackData )
		{
			M2C_InAppBilling Result = new M2C_InAppBilling();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new M2C_InAppBilling Load( string p )
		{
			M2C_InAppBilling Result = new M2C_InAppBilling();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(this.pToken);
			packer.PackArray(this.pDeposited);
			// Written after both arrays, which is where UnpackMembers reads it.
			packer.Pack_int64(this.lVipTime);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.pToken = Unpacker.GetArray_string();
			this.pDeposited = Unpacker.GetArray_string();
			this.lVipTime = Unpacker.Get_int64();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += ArrayToString(pToken) + ",";
			Result += ArrayToString(pDeposited) + ",";
			// In text lVipTime is the last entry, so DefaultParse reads it after both arrays.
			Result += (this.lVipTime.ToString("x") + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			if (!ProtocolBase.ParseArray(ref p, out this.pToken))
			{
				return false;
			}
			if (!ProtocolBase.ParseArray(ref p, out this.pDeposited))
			{
				return false;
			}
			return ProtocolBase.ParseLong(ref p, ref this.lVipTime);
		}
	}
	
	/// <summary>
	///  C2M_InAppPurchase, 客户端请求兑现应用内交易
	/// </summary>
	public class C2M_InAppPurchase : ProtocolBase
	{
		/// <summary>
		/// The only field, a string array with an empty default, packed and read as in the classes
		/// above.
		/// </summary>
		public string[] pSignature = new string[0];
		
		public C2M_InAppPurchase()
		{
			this.ID = ProtocolID.C2M_InAppPurchase;
		}
		
		public static new C2M_InAppPurchase Load( byte[] UnpackData )
		{
			C2M_InAppPurchase Result = new C2M_InAppPurchase();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new C2M_InAppPurchase Load( string p )
		{
			C2M_InAppPurchase Result = new C2M_InAppPurchase();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.PackArray(this.pSignature);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.pSignature = Unpacker.GetArray_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += ArrayToString(pSignature) + ",";
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// The single array's parse result is the whole result.
			return ProtocolBase.ParseArray(ref p, out this.pSignature);
		}
	}
	
	/// <summary>
	///  C2M_UpdateMessage, 传上来IOS版本更新请求
	/// </summary>
	public class C2M_UpdateMessage : ProtocolBase
	{
		//ios
		public string pMessage = string.Empty;
		
		/// <summary>
		/// The constructor only sets ID; pMessage keeps its empty default until unpacked or parsed.
		/// </summary>
		public C2M_UpdateMessage()
		{
			this.ID = ProtocolID.C2M_UpdateMessage;
		}
		
		public static new C2M_UpdateMessage Load( byte[] UnpackData )
		{
			C2M_UpdateMessage Result = new C2M_UpdateMessage();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new C2M_UpdateMessage Load( string p )
		{
			C2M_UpdateMessage Result = new C2M_UpdateMessage();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// pMessage is the only field after the base members.
			packer.Pack_string(this.pMessage);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.pMessage = Unpacker.Get_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			// The text is written as it is, followed by a comma.
			Result += (this.pMessage + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			return ProtocolBase.ParseString(ref p, ref this.pMessage);
		}
	}
	
	/// <summary>
	///  M2C_UpdateMessage, IOS版本更新内容
	/// </summary>
	public class M2C_UpdateMessage : ProtocolBase
	{
		/// <summary>
		/// Same layout as C2M_UpdateMessage, one string after the base members; the two classes
		/// differ only in the ID set by the constructor.
		/// </summary>
		public string pMessage = string.Empty;
		
		public M2C_UpdateMessage()
		{
			this.ID = ProtocolID.M2C_UpdateMessage;
		}
		
		public static new M2C_UpdateMessage Load( byte[] UnpackData )
		{
			M2C_UpdateMessage Result = new M2C_UpdateMessage();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new M2C_UpdateMessage Load( string p )
		{
			M2C_UpdateMessage Result = new M2C_UpdateMessage();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			// Packed with Pack_string and read back with Get_string.
			packer.Pack_string(this.pMessage);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.pMessage = Unpacker.Get_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += (this.pMessage + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// The string's parse result is the whole result.
			return ProtocolBase.ParseString(ref p, ref this.pMessage);
		}
	}
	
	/// <summary>
	///  C2M_GetEventVItem, 通知服务器激活某任务
	/// </summary>
	public class C2M_GetEventVItem : ProtocolBase
    {
		/// <summary>
		/// nEvendID is packed as a 32-bit value and sCardno as a string after it; in text an
		/// nEvendID of 300 prints as 12c.
		/// </summary>
		public int nEvendID;
		public string sCardno = string.Empty;
		
		public C2M_GetEventVItem()
		{
			this.ID = ProtocolID.C2M_GetEventVItem;
		}
		
		public static new C2M_GetEventVItem Load( byte[] UnpackData )
		{
			C2M_GetEventVItem Result = new C2M_GetEventVItem();
			Result.Unpack(UnpackData);
			
			return (Result);
		}
		
		public static new C2M_GetEventVItem Load( string p )
		{
			C2M_GetEventVItem Result = new C2M_GetEventVItem();
			Result.Parse(p);
			
			return (Result);
		}
		
		public override void DefaultPack(bool packID)
		{
			BinaryPacker packer = new BinaryPacker();
			
			if (packID)
			{
				packer.PackU32((uint)this.ID);
			}
			
			this.PackMembers(ref packer);
			
			this.Data = packer.GetBuffer();
		}
		
		public override void PackMembers(ref BinaryPacker packer)
		{
			base.PackMembers(ref packer);
			packer.Pack_int32(this.nEvendID);
			// sCardno follows nEvendID in every encoding, so both must move together if the order
			// changes.
			packer.Pack_string(sCardno);
		}
		
		public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
		{
			BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
			
			if (unpackID)
			{
				this.ID =(ProtocolID) unpacker.GetU32();
			}
			
			this.UnpackMembers(ref unpacker);
			this.UnpackedIndex = unpacker.Index;
		}
		
		public override void UnpackMembers(ref BinaryUnpacker Unpacker)
		{
			base.UnpackMembers(ref Unpacker);
			this.nEvendID = Unpacker.Get_int32();
			sCardno = Unpacker.Get_string();
		}
		
		public override string DefaultToString()
		{
			string Result = base.DefaultToString();
			if (Result != string.Empty)
			{
				Result = "{" + Result + "},";
			}
			
			Result += (this.nEvendID.ToString("x") + ",");
			// sCardno is written as it is, followed by a comma.
			Result += (sCardno + ",");
			return Result;
		}
		
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
			{
				return true;
			}
			if (p[0] == '{')
			{
				string members = p.Substring(1);
				if (base.DefaultParse(ref members))
				{
					int flag = members.IndexOf("},");
					if (flag >= 0)
					{
						p = members.Substring(flag + 2);
					}
				}
			}
			// If nEvendID fails to parse, sCardno is not touched and false is returned.
			if (!ProtocolBase.ParseInt(ref p, ref this.nEvendID))
			{
				return false;
			}
			return ProtocolBase.ParseString(ref p, ref sCardno);
		}
	}
}
