/*
 * Defines the mail, player-auth and disconnect messages passed between the client, the game server
 * and the A server, each as a ProtocolBase subclass with a binary form and a text form. For
 * binary, DefaultPack optionally writes the ProtocolID as a uint, then PackMembers writes the
 * inherited members followed by the class's own fields, and the buffer is stored in Data.
 * DefaultUnpack reverses this with a BinaryUnpacker and stores the reader's end position in
 * UnpackedIndex. For text, DefaultToString writes comma-terminated fields, and DefaultParse
 * consumes them from the front of a ref string. In every class the field order in PackMembers must
 * equal that in UnpackMembers, and the order in DefaultToString must equal that in DefaultParse,
 * or values land in the wrong fields.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    /// <summary>
    /// A服务发送到客户端游戏服的验证由户端是否可以连接的消息
    /// </summary>
    public class A2M_PlayerAuth : ProtocolBase
    {
        /// <summary>
        /// Written and read as the first own field, right after the inherited members; in text it
        /// appears as "1" or "0".
        /// </summary>
        public bool is_succeeded = false; // 验证是否成功
        /// <summary>
        /// Packed as a signed 64-bit value; its text form is lowercase hex, so 26 becomes "1a".
        /// </summary>
        public long login_id = 0;
        /// <summary>
        /// Unsigned 64-bit value, also shown as lowercase hex in text, so 255 becomes "ff".
        /// </summary>
        public ulong EndPointID =0;   // 游戏客户端连接的终端ID
        /// <summary>
        /// Starts as a real instance, so a freshly built message has nested data to pack.
        /// UnpackMembers and DefaultParse replace the reference with whatever the unpacker or
        /// parser returns, rather than filling this object.
        /// </summary>
        public PlayerDBData playerDBData = new PlayerDBData(); // 玩家DB信息
    
        /// <summary>
        /// Setting ID here means instances made by Load carry the right ProtocolID even when the
        /// unpack or parse step does not read an ID.
        /// </summary>
        public A2M_PlayerAuth()
        {
            ID = ProtocolID.A2M_PlayerAuth;
        }
    
        /// <summary>
        /// Builds a fresh instance and hands the whole buffer to the inherited Unpack; the instance
        /// is returned without any success check here.
        /// </summary>
        public static A2M_PlayerAuth Load(byte[] UnpackData)
        {
            A2M_PlayerAuth ret = new A2M_PlayerAuth();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        /// <summary>
        /// Text counterpart of the byte loader: the string goes to the inherited Parse on a new
        /// instance, and that instance is returned as it stands.
        /// </summary>
        public static A2M_PlayerAuth Load(string p)
        {
            A2M_PlayerAuth ret = new A2M_PlayerAuth();
            ret.Parse(p);
            return ret;
        }

        /// <summary>
        /// A new BinaryPacker is used on each call, so Data holds only this pack and nothing from
        /// earlier calls. When packID is true, the ProtocolID is written first as a uint.
        /// DefaultUnpack must then be called with unpackID true; otherwise the ID would be taken
        /// for the first field, or the first field for the ID.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        /// <summary>
        /// Wire order is base members, is_succeeded, login_id, EndPointID, and then the nested
        /// PlayerDBData packed without its own ID (false). UnpackMembers reads in exactly this
        /// order, so a new field must go in at the same position in both methods.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_boolean(is_succeeded);
            packer.Pack_int64(login_id);
            packer.Pack_uint64(EndPointID);
            packer.PackProtocolBase(playerDBData, false);
        }
    
        /// <summary>
        /// Reads the optional ID and then all members. It then stores the unpacker's index in
        /// UnpackedIndex, which tells how far into UnpackData this message reached.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData); 
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
                   
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        /// <summary>
        /// Mirrors PackMembers step for step. The false passed to GetProtocolBase matches the false
        /// used when packing the nested data, so no ID is expected in front of it.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            is_succeeded = Unpacker.Get_boolean();
            login_id = Unpacker.Get_int64();
            EndPointID = Unpacker.Get_uint64();
            playerDBData = Unpacker.GetProtocolBase<PlayerDBData>(false);
        }

		/// <summary>
		/// With empty base text and is_succeeded true, login_id 26 and EndPointID 255, the output
		/// starts "1,1a,ff,{", then has the nested text and ends with "},". Base text, when
		/// present, is placed in front as "{base},". Every field ends with a comma, which
		/// DefaultParse relies on when reading back.
		/// </summary>
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";

            ret += is_succeeded ? "1," : "0,";
            ret += login_id.ToString("x") + ",";
            ret += EndPointID.ToString("x") + ",";
            ret += "{"+playerDBData.ToString() + "},";
        
            return ret;
		}
	
		/// <summary>
		/// Consumes fields from the front of p in the same order DefaultToString writes them. It
		/// returns false at the first field that fails, and fields parsed before that one keep
		/// their new values. An empty string is accepted and leaves every field at its current
		/// value.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            // A leading brace marks base text. The base parses a copy without the brace, and p
            // then jumps past the first "}," found in that copy, so "{B},1,1a,..." becomes
            // "1,1a,...". If the base parse returns false or no "}," is found, p is left
            // unchanged.
            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseBool(ref p, ref is_succeeded))
                return false;
        
            if (!ParseLong(ref p, ref login_id))
                return false;
        
            if (!ParseULong(ref p, ref EndPointID))
                return false;
        
            // ParseProtocol assigns playerDBData through its out parameter, so the field takes
            // whatever it yields, whether the call returns true or false.
            if (!ParseProtocol<PlayerDBData>(ref p, out playerDBData))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 客户端发送邮件的请求
    /// </summary>
    public class C2M_PlayerMail : ProtocolBase
    {
        /// <summary>
        /// Carries no fields of its own, so its body is only the inherited members, plus the ID
        /// when packed with packID true.
        /// </summary>
        public C2M_PlayerMail()
        {
            ID = ProtocolID.C2M_PlayerMail;
        }
    
        public static C2M_PlayerMail Load(byte[] UnpackData)
        {
            C2M_PlayerMail ret = new C2M_PlayerMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static C2M_PlayerMail Load(string p)
        {
            C2M_PlayerMail ret = new C2M_PlayerMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        /// <summary>
        /// Adds nothing after the base members, so the packed request is just the optional ID and
        /// whatever the base writes.
        /// </summary>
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

        /// <summary>
        /// Reads only the base members, which matches PackMembers exactly.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
        }

		/// <summary>
		/// With empty base text the result is an empty string, because no own fields are appended.
		/// </summary>
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            return ret;
		}
	
		/// <summary>
		/// Never returns false. Beyond the empty check, only the optional "{base}," prefix is
		/// consumed, and the rest of p is left for the caller.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 游戏服务器返回邮件请求
    /// </summary>
    public class M2C_PlayerMail : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a new response has zero mail entries.
        /// UnpackMembers and DefaultParse replace the whole array instead of adding to it.
        /// </summary>
        public M2C_DB_MAIL_DATA[] playerMailDBData = new M2C_DB_MAIL_DATA[0];
        public M2C_PlayerMail()
        {
            ID = ProtocolID.M2C_PlayerMail;
        }
    
        public static M2C_PlayerMail Load(byte[] UnpackData)
        {
            M2C_PlayerMail ret = new M2C_PlayerMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static M2C_PlayerMail Load(string p)
        {
            M2C_PlayerMail ret = new M2C_PlayerMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // The array is packed as one unit after the base members, with PackArray handling the
            // layout of the entries.
            packer.PackArray(playerMailDBData);
        }
    
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            // UnpackedIndex is set only after the array has been read, so its value takes in every
            // entry.
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData); 
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
                   
            UnpackMembers(ref Unpacker);
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            // The element type must stay M2C_DB_MAIL_DATA on both sides, because this reader
            // builds entries of that type from the bytes PackArray wrote.
            playerMailDBData = Unpacker.GetArray_ProtocolBase<M2C_DB_MAIL_DATA>();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            // An empty base text adds no prefix at all, and the output then begins directly with
            // the array text.
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // ArrayToString produces the whole array text, and a single trailing comma closes it,
            // the same as every other field in these messages.
            ret += ArrayToString(playerMailDBData) + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            // ParseArray sets playerMailDBData through its out parameter; a false return fails the
            // whole parse.
            if (!ParseArray<M2C_DB_MAIL_DATA>(ref p, out playerMailDBData))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 客户端发送邮件到服务器  
    /// </summary>
    public class C2M_SendMail : ProtocolBase
    {
        /// <summary>
        /// The four strings default to empty rather than null. They are packed in declaration
        /// order: ReceiverID, Receiver, Title, Content.
        /// </summary>
        public string ReceiverID = string.Empty;
        public string Receiver = string.Empty ;
        public string Title = string.Empty ;
        public string Content = string.Empty ;
        public C2M_SendMail()
        {
            ID = ProtocolID.C2M_SendMail;
        }
    
        public static C2M_SendMail Load(byte[] UnpackData)
        {
            C2M_SendMail ret = new C2M_SendMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static C2M_SendMail Load(string p)
        {
            C2M_SendMail ret = new C2M_SendMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // Each string goes through Pack_string in the same order that UnpackMembers reads them
            // with Get_string. Swapping two lines in only one method would silently exchange, for
            // example, Title and Content.
            packer.Pack_string(ReceiverID);
            packer.Pack_string(Receiver);
            packer.Pack_string(Title);
            packer.Pack_string(Content);
        }
    
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData); 
            if (unpackID)
                ID = (ProtocolID)Unpacker.GetU32();
                   
            UnpackMembers(ref Unpacker);
            // The index is taken after Content, the last string, so it marks the end of this
            // message's bytes.
            UnpackedIndex = Unpacker.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        
            ReceiverID = Unpacker.Get_string();
            Receiver = Unpacker.Get_string();
            Title = Unpacker.Get_string();
            Content = Unpacker.Get_string();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // Strings are appended as they are, each followed by a comma, with no quoting.
            // ReceiverID "7", Receiver "a", Title "t" and Content "c" give "7,a,t,c,".
            ret += ReceiverID + ",";
            ret += Receiver + ",";
            ret += Title + ",";
            ret += Content + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            // Order must match DefaultToString: ReceiverID, Receiver, Title, Content; Content is
            // consumed last.
            if (!ParseString(ref p, ref ReceiverID))
                return false;
        
            if (!ParseString(ref p, ref Receiver))
                return false;
        
            if (!ParseString(ref p, ref Title))
                return false;
        
            if (!ParseString(ref p, ref Content))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 游戏服务器转发邮件给A服务器  
    /// </summary>
    public class M2A_SendMail : ProtocolBase
    {
        /// <summary>
        /// Signed 64-bit id packed before the mail. In text it is lowercase hex, so 10 becomes "a".
        /// </summary>
        public long login_id = 0;
        /// <summary>
        /// Nested mail record, created up front so a new message always has one to pack; it is
        /// packed without its own ID.
        /// </summary>
        public M2C_DB_MAIL_DATA Mail = new M2C_DB_MAIL_DATA();
        public M2A_SendMail()
        {
            ID = ProtocolID.M2A_SendMail;
        }
    
        public static M2A_SendMail Load(byte[] UnpackData)
        {
            M2A_SendMail ret = new M2A_SendMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static M2A_SendMail Load(string p)
        {
            M2A_SendMail ret = new M2A_SendMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // login_id comes first and the mail second. UnpackMembers reads them in the same order
            // and passes the same false ID flag for the nested record.
            packer.Pack_int64(login_id);
            packer.PackProtocolBase(Mail, false);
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
        
            login_id = Unpacker.Get_int64();
            // Assigns the reference returned by the unpacker, replacing the instance created at
            // construction.
            Mail = Unpacker.GetProtocolBase<M2C_DB_MAIL_DATA>(false);
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            ret += login_id.ToString("x") + ",";
            // The mail text is put inside braces so that its own commas stay grouped. For login_id
            // 10 the output begins "a,{".
            ret += "{"+Mail.ToString() + "},";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseLong(ref p, ref login_id))
                return false;
        
            // The mail is the last field; a false result here fails the parse even though login_id
            // has already been set.
            if (!ParseProtocol<M2C_DB_MAIL_DATA>(ref p, out Mail))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// A服务器转发邮件给游戏服务器  
    /// </summary>
    public class A2M_SendMail : ProtocolBase
    {
        /// <summary>
        /// The order the fields are declared in differs from the wire order, which is login_id,
        /// IsSuccess, Msg and then mail.
        /// </summary>
        public long login_id = 0;
        public bool IsSuccess = false ;
        public M2C_DB_MAIL_DATA mail = new M2C_DB_MAIL_DATA();
        public string Msg = string.Empty ;
        public A2M_SendMail()
        {
            ID = ProtocolID.A2M_SendMail;
        }
    
        public static A2M_SendMail Load(byte[] UnpackData)
        {
            A2M_SendMail ret = new A2M_SendMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static A2M_SendMail Load(string p)
        {
            A2M_SendMail ret = new A2M_SendMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        /// <summary>
        /// Msg is written before the nested mail even though mail is declared first. UnpackMembers,
        /// DefaultToString and DefaultParse all follow this order, so any change has to be made in
        /// all four.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_int64(login_id);
            packer.Pack_boolean(IsSuccess);
            packer.Pack_string(Msg);
            packer.PackProtocolBase(mail, false);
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
        
            // Reading login_id first matters: the packer wrote it first, and each Get_ call
            // advances the same unpacker.
            login_id = Unpacker.Get_int64();
            IsSuccess = Unpacker.Get_boolean();
            Msg = Unpacker.Get_string();
            mail = Unpacker.GetProtocolBase<M2C_DB_MAIL_DATA>(false);
        }

		/// <summary>
		/// For login_id 10, IsSuccess false and Msg "ok" with empty base text, the result starts
		/// "a,0,ok,{" and ends with the mail text and "},".
		/// </summary>
		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            ret += login_id.ToString("x") + ",";
            ret += IsSuccess ? "1," : "0,";
            ret += Msg + ",";
            ret += "{"+mail.ToString() + "},";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            // Same order as PackMembers and DefaultToString, with the mail last.
            if (!ParseLong(ref p, ref login_id))
                return false;
        
            if (!ParseBool(ref p, ref IsSuccess))
                return false;
        
            if (!ParseString(ref p, ref Msg))
                return false;
        
            if (!ParseProtocol<M2C_DB_MAIL_DATA>(ref p, out mail))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 游戏服务器返转发邮件结果  
    /// </summary>
    public class M2C_SendMail : ProtocolBase
    {
        /// <summary>
        /// IsSuccess and Msg are the only own fields, packed in that order after the base members.
        /// </summary>
        public bool IsSuccess = false ;
        public string Msg = string.Empty ;
        public M2C_SendMail()
        {
            ID = ProtocolID.M2C_SendMail;
        }
    
        public static M2C_SendMail Load(byte[] UnpackData)
        {
            M2C_SendMail ret = new M2C_SendMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static M2C_SendMail Load(string p)
        {
            M2C_SendMail ret = new M2C_SendMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_boolean(IsSuccess);
            packer.Pack_string(Msg);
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
        
            // Both values come from one unpacker whose position advances with each read, so the
            // order here must equal the pack order.
            IsSuccess = Unpacker.Get_boolean();
            Msg = Unpacker.Get_string();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // A true IsSuccess with Msg "done" gives "1,done,".
            ret += IsSuccess ? "1," : "0,";
            ret += Msg + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            // The bool is consumed before the message text, in the order DefaultToString wrote
            // them.
            if (!ParseBool(ref p, ref IsSuccess))
                return false;
        
            if (!ParseString(ref p, ref Msg))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 客户端石否已读邮件
    /// </summary>
    public class C2M_ReadMail : ProtocolBase
    {
        /// <summary>
        /// Signed 64-bit id of the mail, packed as int64 and shown in text as lowercase hex, so
        /// 4096 becomes "1000".
        /// </summary>
        public long UniqID = 0;
        public C2M_ReadMail()
        {
            ID = ProtocolID.C2M_ReadMail;
        }
    
        public static C2M_ReadMail Load(byte[] UnpackData)
        {
            C2M_ReadMail ret = new C2M_ReadMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static C2M_ReadMail Load(string p)
        {
            C2M_ReadMail ret = new C2M_ReadMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // The id is the only own value written after the base members.
            packer.Pack_int64(UniqID);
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
        
            UniqID = Unpacker.Get_int64();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // Negative ids print as the two's-complement hex of the long, so -1 becomes
            // "ffffffffffffffff".
            ret += UniqID.ToString("x") + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseLong(ref p, ref UniqID))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 游戏服务器返回邮件已读的结果
    /// </summary>
    public class M2C_ReadMail : ProtocolBase
    {
        /// <summary>
        /// Same single-int64 layout as C2M_ReadMail. In binary the two messages differ only by
        /// their ProtocolID, and not at all when packed without the ID.
        /// </summary>
        public long UniqID = 0;
        public M2C_ReadMail()
        {
            ID = ProtocolID.M2C_ReadMail;
        }
    
        public static M2C_ReadMail Load(byte[] UnpackData)
        {
            M2C_ReadMail ret = new M2C_ReadMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static M2C_ReadMail Load(string p)
        {
            M2C_ReadMail ret = new M2C_ReadMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_int64(UniqID);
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
        
            UniqID = Unpacker.Get_int64();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            ret += UniqID.ToString("x") + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseLong(ref p, ref UniqID))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 客户端锁定邮件的请求
    /// </summary>
    public class C2M_LockMail : ProtocolBase
    {
        /// <summary>
        /// The mail id comes first in both binary and text, and IsLock follows it.
        /// </summary>
        public long UniqID = 0;
        /// <summary>
        /// In text form it is written as "1" or "0" after the id.
        /// </summary>
        public bool IsLock = false ;
        public C2M_LockMail()
        {
            ID = ProtocolID.C2M_LockMail;
        }
    
        public static C2M_LockMail Load(byte[] UnpackData)
        {
            C2M_LockMail ret = new C2M_LockMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static C2M_LockMail Load(string p)
        {
            C2M_LockMail ret = new C2M_LockMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            // UniqID is written before IsLock. Reversing these two lines without doing the same in
            // UnpackMembers would make each value be read from the other's position.
            packer.Pack_int64(UniqID);
            packer.Pack_boolean(IsLock);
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
        
            // The bool is read right after the id from the same unpacker.
            UniqID = Unpacker.Get_int64();
            IsLock = Unpacker.Get_boolean();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // UniqID 4096 with IsLock false gives "1000,0,".
            ret += UniqID.ToString("x") + ",";
            ret += IsLock ? "1," : "0,";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseLong(ref p, ref UniqID))
                return false;
        
            // IsLock is parsed only after UniqID succeeds; a failure leaves the id already
            // updated.
            if (!ParseBool(ref p, ref IsLock))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 游戏服务器返回锁定邮件的结果
    /// </summary>
    public class M2C_LockMail : ProtocolBase
    {
        /// <summary>
        /// Layout matches C2M_LockMail field for field, so in packed form only the ProtocolID tells
        /// the two apart.
        /// </summary>
        public long UniqID = 0;
        public bool IsLock = false ;
        public M2C_LockMail()
        {
            ID = ProtocolID.M2C_LockMail;
        }
    
        public static M2C_LockMail Load(byte[] UnpackData)
        {
            M2C_LockMail ret = new M2C_LockMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static M2C_LockMail Load(string p)
        {
            M2C_LockMail ret = new M2C_LockMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_int64(UniqID);
            packer.Pack_boolean(IsLock);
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
        
            UniqID = Unpacker.Get_int64();
            IsLock = Unpacker.Get_boolean();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // Output has the same shape as the client request's text, for example "1000,1," for id
            // 4096 and IsLock true.
            ret += UniqID.ToString("x") + ",";
            ret += IsLock ? "1," : "0,";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseLong(ref p, ref UniqID))
                return false;
        
            if (!ParseBool(ref p, ref IsLock))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 玩家删除邮件的消息
    /// </summary>
    public class C2M_DelMail : ProtocolBase
    {
        /// <summary>
        /// The only own field is the int64 mail id. The binary and text layouts are the same as
        /// those of C2M_ReadMail.
        /// </summary>
        public long UniqID = 0;
        public C2M_DelMail()
        {
            ID = ProtocolID.C2M_DelMail;
        }
    
        public static C2M_DelMail Load(byte[] UnpackData)
        {
            C2M_DelMail ret = new C2M_DelMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static C2M_DelMail Load(string p)
        {
            C2M_DelMail ret = new C2M_DelMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_int64(UniqID);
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
        
            UniqID = Unpacker.Get_int64();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            // The id is written in lowercase hex, so 255 gives "ff,".
            ret += UniqID.ToString("x") + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            if (!ParseLong(ref p, ref UniqID))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 游戏服务器删除邮件请求
    /// </summary>
    public class M2C_DelMail : ProtocolBase
    {
        /// <summary>
        /// Carries a single int64 id in the same layout as C2M_DelMail and is told apart from it
        /// only by its ProtocolID.
        /// </summary>
        public long UniqID = 0;
        public M2C_DelMail()
        {
            ID = ProtocolID.M2C_DelMail;
        }
    
        public static M2C_DelMail Load(byte[] UnpackData)
        {
            M2C_DelMail ret = new M2C_DelMail();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static M2C_DelMail Load(string p)
        {
            M2C_DelMail ret = new M2C_DelMail();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        
            packer.Pack_int64(UniqID);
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
        
            UniqID = Unpacker.Get_int64();
        }

		public override string DefaultToString()
		{
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            ret += UniqID.ToString("x") + ",";
        
            return ret;
		}
	
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
            // A false result here is the only way this parse can fail once the string is
            // non-empty.
            if (!ParseLong(ref p, ref UniqID))
                return false;
                    
			return true;
		}
	}   
   
    /// <summary>
    /// 通知客户端断开连接
    /// </summary>
    public class CMD_Disconnect : ProtocolBase
    {
        /// <summary>
        /// Has no fields of its own, so its packed and text forms hold only the ID (when requested)
        /// and the base members.
        /// </summary>
        public CMD_Disconnect()
        {
            ID = ProtocolID.CMD_Disconnect;
        }
    
        public static CMD_Disconnect Load(byte[] UnpackData)
        {
            CMD_Disconnect ret = new CMD_Disconnect();
            ret.Unpack(UnpackData);
            return ret;
        }
    
        public static CMD_Disconnect Load(string p)
        {
            CMD_Disconnect ret = new CMD_Disconnect();
            ret.Parse(p);
            return ret;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker Packer = new BinaryPacker();
            if (packID)
                Packer.PackU32((uint)ID);
        
            PackMembers(ref Packer);

            Data = Packer.GetBuffer();
        }
    
        /// <summary>
        /// Nothing is added after the base members.
        /// </summary>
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
			string ret = base.DefaultToString();
            if (ret != string.Empty)
                ret = "{" + ret + "},";
        
            return ret;
		}
	
		/// <summary>
		/// Never returns false. Apart from the optional "{base}," prefix there is nothing to parse,
		/// and the remainder of p is left in place.
		/// </summary>
		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty)
				return true;

            if (p[0] == '{')
			{
				string SubString = p.Substring(1);
				if (base.DefaultParse(ref SubString))
				{
					int EndIndex = SubString.IndexOf("},");
					if (EndIndex >= 0)
					{
						p = SubString.Substring(EndIndex + 2);
					}
				}

            }

        
                    
			return true;
		}
	}   
}   
