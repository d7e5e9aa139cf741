/*
 * Defines game network messages as ProtocolBase subclasses, each readable and writable in two
 * forms: a binary form built with BinaryPacker and BinaryUnpacker, and a comma-separated text form
 * produced by DefaultToString and read by DefaultParse. In both forms the base class's members
 * come first, then each class's own fields in one fixed order, and the pack, unpack, print and
 * parse methods of a class must all keep that same order. Static Load overloads create an
 * instance, whose constructor sets ID, and fill it from bytes or text. M2C_BattleResult also
 * resolves its point number against game data tables, and M2C_DB_GOVERNMENT_DATA checks a tick
 * range.
 */
using System;

using TELRELIN.GameData;

namespace TELRELIN.Network.Protocols
{
    namespace GameClient.GameServer
    {
        /// <summary>
		/// M2C_WorldBossResume
		/// </summary>
		public class M2C_WorldBossResume : ProtocolBase
		{
			/// <summary>
			/// Built up front so that a new message can be packed or printed before anything is
			/// assigned; unpacking and parsing replace this instance rather than filling it in.
			/// </summary>
			public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();
			public M2C_UpdatePoint UpdatePoint = new M2C_UpdatePoint();
			/// <summary>
			/// The constructor is where ID is fixed. The text form written by this class adds no ID
			/// of its own, and the binary form holds one only when packID is set.
			/// </summary>
			public M2C_WorldBossResume()
			{
				ID = ProtocolID.M2C_WorldBossResume;
			}
		
			/// <summary>
			/// Builds a fresh message and fills it from the received bytes through the base class's
			/// Unpack.
			/// </summary>
			public static M2C_WorldBossResume Load(byte[] UnpackData)
			{
				M2C_WorldBossResume p = new M2C_WorldBossResume();
				p.Unpack(UnpackData);
				return p;
			}
			/// <summary>
			/// Text counterpart of the byte loader. The result of Parse is not passed on, so the
			/// returned object holds whatever fields were read before any failure.
			/// </summary>
			public static M2C_WorldBossResume Load(string p)
			{
				M2C_WorldBossResume P2S = new M2C_WorldBossResume();
				P2S.Parse(p);
				return P2S;
			}
			/// <summary>
			/// Serialises into Data as an optional 32-bit ID header followed by the members. Pass
			/// packID true only when the receiver will unpack with unpackID true; otherwise every
			/// field after that point is read four bytes off.
			/// </summary>
			public override void DefaultPack(bool packID)
			{
				BinaryPacker packer = new BinaryPacker();
				if (packID)
				{
			        packer.PackU32((uint)ID);
				}
				
				PackMembers(ref packer);
				// Data is replaced by the packer's buffer on each call, so it reflects the fields
				// as they were at the moment of packing.
				Data = packer.GetBuffer();
			}
			/// <summary>
			/// Writes the base class's members, then WorldBoss, then UpdatePoint; UnpackMembers
			/// must read them in exactly this order.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
	            packer.PackProtocolBase(WorldBoss);
	            packer.PackProtocolBase(UpdatePoint);
			}
		
			/// <summary>
			/// Reverse of DefaultPack: reads the optional ID, then the members, starting at the
			/// first byte of UnpackData.
			/// </summary>
			public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
			{
				BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
				if (unpackID)
				{
					// The ID read from the stream overwrites the one set by the constructor, so a
					// buffer from another message type changes ID here instead of being refused.
					ID = (ProtocolID)unpacker.GetU32();
				}
				UnpackMembers(ref unpacker);
				// Records the read position after the last member, letting a caller see how many
				// bytes of UnpackData this message used.
				UnpackedIndex = unpacker.Index;
			}
			public override void UnpackMembers(ref BinaryUnpacker Unpacker)
			{
				base.UnpackMembers(ref Unpacker);
	            // GetProtocolBase<T> returns a ProtocolBase that is cast back to the nested type.
	            // The nested message reads its bytes from the same unpacker, so it must have been
	            // written with PackProtocolBase at this same position.
	            WorldBoss = (DB_WORLDBOSS_DATA)Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>();
	            UpdatePoint = (M2C_UpdatePoint)Unpacker.GetProtocolBase<M2C_UpdatePoint>();
			}
		
		
			/// <summary>
			/// Text form: the base text wrapped as '{...},' when it is non-empty, then each nested
			/// message as '{...},'. With empty base text the result is '{world boss text},{update
			/// point text},'.
			/// </summary>
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    // The '},' closing the base block is what DefaultParse searches for to find where
			    // this class's own members begin.
			    if (p != string.Empty) p = "{" + p + "},";
				p += "{" + WorldBoss.ToString() + "},";
				p += "{" + UpdatePoint.ToString() + "},";
				return p;
			}
			/// <summary>
			/// Reads text in the shape DefaultToString writes and returns false at the first member
			/// that fails; members already read stay assigned.
			/// </summary>
			public override bool DefaultParse(ref string p)
			{
				// An empty string counts as success and leaves every field at its current value.
				if (p == string.Empty) return true;
		
				// Only a leading '{' marks base-class text; without it, parsing starts directly at
				// this class's own members.
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						// Moves p to just past the first '},' in what the base parser left, which
						// closes the base block. If the base parse fails or no '},' is found, p is
						// left as it was and member parsing starts at the '{'.
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				// Each ParseProtocol call receives the remaining text by ref, so the calls must
				// stay in the same order as DefaultToString writes the nested messages.
				if (!ParseProtocol<DB_WORLDBOSS_DATA>(ref p, out WorldBoss)) return false;
				if (!ParseProtocol<M2C_UpdatePoint>(ref p, out UpdatePoint)) return false;
				return true;
			}
		}
		
        /// <summary>
		/// M2C_CreateTutorialBattle
		/// </summary>
		public class M2C_CreateTutorialBattle : M2C_CreateBattle
		{
			/// <summary>
			/// Has no fields of its own and differs from M2C_CreateBattle only in the ID set here;
			/// every pack, unpack and text method defers to M2C_CreateBattle for content.
			/// </summary>
			public M2C_CreateTutorialBattle()
			{
				ID = ProtocolID.M2C_CreateTutorialBattle;
			}
		
			public static M2C_CreateTutorialBattle Load(byte[] UnpackData)
			{
				M2C_CreateTutorialBattle p = new M2C_CreateTutorialBattle();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_CreateTutorialBattle Load(string p)
			{
				M2C_CreateTutorialBattle P2S = new M2C_CreateTutorialBattle();
				P2S.Parse(p);
				return P2S;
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
			/// <summary>
			/// Only the inherited battle members are written.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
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
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				return p;
			}
			/// <summary>
			/// Returns true even when the base text fails to parse, since no fields of its own
			/// remain to be read.
			/// </summary>
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				return true;
			}
		}
        /// <summary>
		/// M2C_CreateTutorialBattle2
		/// </summary>
		public class M2C_CreateTutorialBattle2 : M2C_CreateBattle
		{
			/// <summary>
			/// Same shape as M2C_CreateTutorialBattle: inherited battle data under its own ID.
			/// </summary>
			public M2C_CreateTutorialBattle2()
			{
				ID = ProtocolID.M2C_CreateTutorialBattle2;
			}
		
			public static M2C_CreateTutorialBattle2 Load(byte[] UnpackData)
			{
				M2C_CreateTutorialBattle2 p = new M2C_CreateTutorialBattle2();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_CreateTutorialBattle2 Load(string p)
			{
				M2C_CreateTutorialBattle2 P2S = new M2C_CreateTutorialBattle2();
				P2S.Parse(p);
				return P2S;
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
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				return true;
			}
		}
        /// <summary>
		/// M2C_CreateTutorialBattle3
		/// </summary>
		public class M2C_CreateTutorialBattle3 : M2C_CreateBattle
		{
			/// <summary>
			/// Same shape as the other tutorial battle messages; only the ID set here differs.
			/// </summary>
			public M2C_CreateTutorialBattle3()
			{
				ID = ProtocolID.M2C_CreateTutorialBattle3;
			}
		
			public static M2C_CreateTutorialBattle3 Load(byte[] UnpackData)
			{
				M2C_CreateTutorialBattle3 p = new M2C_CreateTutorialBattle3();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_CreateTutorialBattle3 Load(string p)
			{
				M2C_CreateTutorialBattle3 P2S = new M2C_CreateTutorialBattle3();
				P2S.Parse(p);
				return P2S;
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
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				return true;
			}
		}
	    /// <summary>
		/// M2C_BattleResult
		/// </summary>
		public class M2C_BattleResult : ProtocolBase
		{
			/// <summary>
			/// Key into the point game data table; PointData looks its entry up by this value.
			/// </summary>
			public UInt32		point;
			public Int32		money;
			public Int32		exp;
			public M2C_DB_FRIEND_DATA Friend = new M2C_DB_FRIEND_DATA();
			/// <summary>
			/// Arrays start out empty rather than null, so a freshly built result packs and prints
			/// without null fields.
			/// </summary>
			public long[] drop_heros = new long[0];
			public long[] drop_items = new long[0];
			public UInt32[] uPec = new UInt32[0];
			public M2C_Resources resources = new M2C_Resources();
			public UInt32[] map = new UInt32[0];
			public DB_POINT_RECORD point_record = new DB_POINT_RECORD();
			public String SerialNumber = String.Empty;
			public Int32 PVPAddScore;
			public M2C_BattleResult()
			{
				ID = ProtocolID.M2C_BattleResult;
			}
		
			public static M2C_BattleResult Load(byte[] UnpackData)
			{
				M2C_BattleResult p = new M2C_BattleResult();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_BattleResult Load(string p)
			{
				M2C_BattleResult P2S = new M2C_BattleResult();
				P2S.Parse(p);
				return P2S;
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
			/// <summary>
			/// Wire order: point, money, exp, Friend, drop_heros, drop_items, uPec, resources, map,
			/// point_record, SerialNumber, PVPAddScore. A new field has to go in at the same
			/// position in UnpackMembers, DefaultToString and DefaultParse.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
				packer.Pack_uint32(point);
				packer.Pack_int32(money);
				packer.Pack_int32(exp);
	            packer.PackProtocolBase(Friend);
	            // PackArray receives long[] here and uint[] for uPec and map; the reads use
	            // GetArray_int64 and GetArray_uint32 to match those element types.
	            packer.PackArray(drop_heros);
	            packer.PackArray(drop_items);
	            packer.PackArray(uPec);
	            packer.PackProtocolBase(resources);
	            packer.PackArray(map);
	            packer.PackProtocolBase(point_record);
				packer.Pack_string(SerialNumber);
				packer.Pack_int32(PVPAddScore);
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
				point = Unpacker.Get_uint32();
				money = Unpacker.Get_int32();
				exp = Unpacker.Get_int32();
	            Friend = (M2C_DB_FRIEND_DATA)Unpacker.GetProtocolBase<M2C_DB_FRIEND_DATA>();
	            drop_heros = Unpacker.GetArray_int64();
	            drop_items = Unpacker.GetArray_int64();
	            uPec = Unpacker.GetArray_uint32();
	            resources = (M2C_Resources)Unpacker.GetProtocolBase<M2C_Resources>();
	            map = Unpacker.GetArray_uint32();
	            point_record = (DB_POINT_RECORD)Unpacker.GetProtocolBase<DB_POINT_RECORD>();
				SerialNumber = Unpacker.Get_string();
				PVPAddScore = Unpacker.Get_int32();
			}
		
		
			/// <summary>
			/// Numbers print as lowercase hex with no prefix. For example, money 300 prints as
			/// '12c', and money -1 prints as 'ffffffff', the two's-complement form of an Int32.
			/// </summary>
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				p += point.ToString("x") + ",";
				p += money.ToString("x") + ",";
				p += exp.ToString("x") + ",";
				p += "{" + Friend.ToString() + "},";
				p += ArrayToString(drop_heros) + ",";
				p += ArrayToString(drop_items) + ",";
				p += ArrayToString(uPec) + ",";
				p += "{" + resources.ToString() + "},";
				p += ArrayToString(map) + ",";
				p += "{" + point_record.ToString() + "},";
				// SerialNumber is written as it stands, with only the trailing comma as its
				// delimiter.
				p += SerialNumber + ",";
				p += PVPAddScore.ToString("x") + ",";
				return p;
			}
			/// <summary>
			/// Reads the fields in DefaultToString order. On failure it returns false, with the
			/// earlier fields already replaced and the later ones still holding their old values.
			/// </summary>
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				if (!ParseUInt(ref p, ref point)) return false;
				if (!ParseInt(ref p, ref money)) return false;
				if (!ParseInt(ref p, ref exp)) return false;
				if (!ParseProtocol<M2C_DB_FRIEND_DATA>(ref p, out Friend)) return false;
				if (!ParseArray(ref p, out drop_heros)) return false;
				if (!ParseArray(ref p, out drop_items)) return false;
				if (!ParseArray(ref p, out uPec)) return false;
				if (!ParseProtocol<M2C_Resources>(ref p, out resources)) return false;
				if (!ParseArray(ref p, out map)) return false;
				if (!ParseProtocol<DB_POINT_RECORD>(ref p, out point_record)) return false;
				if (!ParseString(ref p, ref SerialNumber)) return false;
				if (!ParseInt(ref p, ref PVPAddScore)) return false;
				return true;
			}
			
			
			/// <summary>
			/// Cached table entry for point, filled on the first use of PointData.
			/// </summary>
			protected _POINTDATA_ m_pointdata = null;
			public _POINTDATA_ PointData
			{
				get 
				{
					// Looks the entry up again when nothing is cached or the cached entry no
					// longer reports itself Valid. A lookup that returns null is tried again on
					// the next access.
					if (m_pointdata == null || !m_pointdata.Valid)
					{
						m_pointdata = _GAMEDATA_<uint, _POINTDATA_>.GetData(point);
					}
					return m_pointdata;
				}
			}
			
			/// <summary>
			/// Cached entry from the vestiges table, reached through PointData rather than through
			/// a field of this message.
			/// </summary>
			protected _VESTIGESDATA_ m_vestigesdata = null;
			public _VESTIGESDATA_ VestigesData
			{
				get
				{
					// An invalid cached entry is dropped first so that the lookup below can
					// replace it.
					if (m_vestigesdata != null && !m_vestigesdata.Valid)
						m_vestigesdata = null;
					// Keyed by the uGroup of the point entry, not by point itself; with no point
					// entry the result stays null. PointData is read twice here and may do its own
					// lookup on the first read.
					if (m_vestigesdata == null && PointData != null)
						m_vestigesdata = _GAMEDATA_<uint, _VESTIGESDATA_>.GetData(PointData.uGroup);
					return m_vestigesdata;
				}
			}
		}
        /// <summary>
		/// M2C_BattleFinish
		/// </summary>
		public class M2C_BattleFinish : ProtocolBase
		{
			/// <summary>
			/// Has no fields beyond the base class, so the ID alone tells this message apart.
			/// </summary>
			public M2C_BattleFinish()
			{
				ID = ProtocolID.M2C_BattleFinish;
			}
		
			public static M2C_BattleFinish Load(byte[] UnpackData)
			{
				M2C_BattleFinish p = new M2C_BattleFinish();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_BattleFinish Load(string p)
			{
				M2C_BattleFinish P2S = new M2C_BattleFinish();
				P2S.Parse(p);
				return P2S;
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
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				return p;
			}
			/// <summary>
			/// Returns true whatever the base parse reports.
			/// </summary>
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				return true;
			}
		}

        /// <summary>
        /// Record holding an id, a date, title and content text, a picture number, a start and end
        /// tick pair checked by IsActive, and a pUrl string.
        /// </summary>
        public class M2C_DB_GOVERNMENT_DATA : ProtocolBase
		{
            public Int64			id;
            public Int64			date;
            public String			title = String.Empty;
            public String			content = String.Empty;
            public UInt32			uPic;
            public Int64			lStartTime;
            public Int64			lEndTime;
            public String			pUrl = String.Empty;
			public M2C_DB_GOVERNMENT_DATA()
			{
				ID = ProtocolID.M2C_DB_GOVERNMENT_DATA;
			}
		
			public static M2C_DB_GOVERNMENT_DATA Load(byte[] UnpackData)
			{
				M2C_DB_GOVERNMENT_DATA p = new M2C_DB_GOVERNMENT_DATA();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_DB_GOVERNMENT_DATA Load(string p)
			{
				M2C_DB_GOVERNMENT_DATA P2S = new M2C_DB_GOVERNMENT_DATA();
				P2S.Parse(p);
				return P2S;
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
			/// <summary>
			/// The 64-bit fields go out through Pack_int64 and the three strings through
			/// Pack_string, interleaved in declaration order.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
				packer.Pack_int64(id);
				packer.Pack_int64(date);
				packer.Pack_string(title);
				packer.Pack_string(content);
				packer.Pack_uint32(uPic);
				packer.Pack_int64(lStartTime);
				packer.Pack_int64(lEndTime);
				packer.Pack_string(pUrl);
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
				id = Unpacker.Get_int64();
				date = Unpacker.Get_int64();
				title = Unpacker.Get_string();
				content = Unpacker.Get_string();
				uPic = Unpacker.Get_uint32();
				lStartTime = Unpacker.Get_int64();
				lEndTime = Unpacker.Get_int64();
				pUrl = Unpacker.Get_string();
			}
		
		
			/// <summary>
			/// title, content and pUrl are appended raw between commas, while the numbers are
			/// written in hex.
			/// </summary>
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				p += id.ToString("x") + ",";
				p += date.ToString("x") + ",";
				p += title + ",";
				p += content + ",";
				p += uPic.ToString("x") + ",";
				p += lStartTime.ToString("x") + ",";
				p += lEndTime.ToString("x") + ",";
				p += pUrl + ",";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				if (!ParseLong(ref p, ref id)) return false;
				if (!ParseLong(ref p, ref date)) return false;
				if (!ParseString(ref p, ref title)) return false;
				if (!ParseString(ref p, ref content)) return false;
				if (!ParseUInt(ref p, ref uPic)) return false;
				if (!ParseLong(ref p, ref lStartTime)) return false;
				if (!ParseLong(ref p, ref lEndTime)) return false;
				if (!ParseString(ref p, ref pUrl)) return false;
				return true;
			}
			
			/// <summary>
			/// Active means lStartTime &lt;= SystemTime.Ticks &lt; lEndTime, so the start tick
			/// counts and the end tick does not. With start 100 and end 200, ticks 100 and 199 give
			/// true and 200 gives false. If lEndTime is not above lStartTime, no time is active.
			/// </summary>
			public bool IsActive(System.DateTime SystemTime)
			{
				// Compares raw DateTime.Ticks, in 100-nanosecond units, with no time zone
				// conversion, so SystemTime and the stored ticks have to be on the same basis for
				// the result to mean anything.
				if (SystemTime.Ticks < lEndTime && SystemTime.Ticks >= lStartTime)
					return true;
				return false;
			}
		}
        /// <summary>
        /// Single-field message: Password is the only member beyond the base class.
        /// </summary>
        public class C2M_ProduceContinueCode : ProtocolBase
		{
            public string Password = String.Empty;
			public C2M_ProduceContinueCode()
			{
				ID = ProtocolID.C2M_ProduceContinueCode;
			}
		
			public static C2M_ProduceContinueCode Load(byte[] UnpackData)
			{
				C2M_ProduceContinueCode p = new C2M_ProduceContinueCode();
				p.Unpack(UnpackData);
				return p;
			}
			public static C2M_ProduceContinueCode Load(string p)
			{
				C2M_ProduceContinueCode P2S = new C2M_ProduceContinueCode();
				P2S.Parse(p);
				return P2S;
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
			/// <summary>
			/// Password is packed as a plain string after the base members.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
				packer.Pack_string(Password);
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
				Password = Unpacker.Get_string();
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				p += Password + ",";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				if (!ParseString(ref p, ref Password)) return false;
				return true;
			}
		}
        /// <summary>
        /// Holds DeadLine as a 64-bit value; nothing in this class interprets its unit.
        /// </summary>
        public class M2C_ProduceContinueCode : ProtocolBase
		{
            public Int64			DeadLine;
			public M2C_ProduceContinueCode()
			{
				ID = ProtocolID.M2C_ProduceContinueCode;
			}
		
			public static M2C_ProduceContinueCode Load(byte[] UnpackData)
			{
				M2C_ProduceContinueCode p = new M2C_ProduceContinueCode();
				p.Unpack(UnpackData);
				return p;
			}
			public static M2C_ProduceContinueCode Load(string p)
			{
				M2C_ProduceContinueCode P2S = new M2C_ProduceContinueCode();
				P2S.Parse(p);
				return P2S;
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
				packer.Pack_int64(DeadLine);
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
				DeadLine = Unpacker.Get_int64();
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				// With empty base text, DeadLine 255 prints as 'ff,'.
				p += DeadLine.ToString("x") + ",";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				if (!ParseLong(ref p, ref DeadLine)) return false;
				return true;
			}
		}
        /// <summary>
        /// Two strings, ContinueID then Password, kept in that order in every form.
        /// </summary>
        public class C2A_InputContinueCode : ProtocolBase
		{
            public string ContinueID = String.Empty;
            public string Password = String.Empty;
			public C2A_InputContinueCode()
			{
				ID = ProtocolID.C2A_InputContinueCode;
			}
		
			public static C2A_InputContinueCode Load(byte[] UnpackData)
			{
				C2A_InputContinueCode p = new C2A_InputContinueCode();
				p.Unpack(UnpackData);
				return p;
			}
			public static C2A_InputContinueCode Load(string p)
			{
				C2A_InputContinueCode P2S = new C2A_InputContinueCode();
				P2S.Parse(p);
				return P2S;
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
			/// <summary>
			/// Swapping these two lines would exchange the fields on the receiving side without any
			/// error, because both are strings and nothing in the stream labels them.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
				packer.Pack_string(ContinueID);
				packer.Pack_string(Password);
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
				ContinueID = Unpacker.Get_string();
				Password = Unpacker.Get_string();
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				p += ContinueID + ",";
				p += Password + ",";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				// Same order as DefaultToString: ContinueID first, then Password.
				if (!ParseString(ref p, ref ContinueID)) return false;
				if (!ParseString(ref p, ref Password)) return false;
				return true;
			}
		}
        /// <summary>
        /// Carries Account and ContinueID. C2A_CheckContinueCode below has the identical layout, so
        /// only the ID tells the two apart.
        /// </summary>
        public class A2C_InputContinueCode : ProtocolBase
		{
            public string Account = String.Empty;
            public string ContinueID = String.Empty;
			public A2C_InputContinueCode()
			{
				ID = ProtocolID.A2C_InputContinueCode;
			}
		
			public static A2C_InputContinueCode Load(byte[] UnpackData)
			{
				A2C_InputContinueCode p = new A2C_InputContinueCode();
				p.Unpack(UnpackData);
				return p;
			}
			public static A2C_InputContinueCode Load(string p)
			{
				A2C_InputContinueCode P2S = new A2C_InputContinueCode();
				P2S.Parse(p);
				return P2S;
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
			/// <summary>
			/// Account is packed before ContinueID; the unpack and text methods follow the same
			/// order.
			/// </summary>
			public override void PackMembers(ref BinaryPacker packer)
			{
				base.PackMembers(ref packer);
				packer.Pack_string(Account);
				packer.Pack_string(ContinueID);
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
				Account = Unpacker.Get_string();
				ContinueID = Unpacker.Get_string();
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				p += Account + ",";
				p += ContinueID + ",";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				if (!ParseString(ref p, ref Account)) return false;
				if (!ParseString(ref p, ref ContinueID)) return false;
				return true;
			}
		}
        /// <summary>
        /// Same two strings in the same order as A2C_InputContinueCode; only the ID set in the
        /// constructor differs.
        /// </summary>
        public class C2A_CheckContinueCode : ProtocolBase
		{
            public string Account = String.Empty;
            public string ContinueID = String.Empty;
			public C2A_CheckContinueCode()
			{
				ID = ProtocolID.C2A_CheckContinueCode;
			}
		
			public static C2A_CheckContinueCode Load(byte[] UnpackData)
			{
				C2A_CheckContinueCode p = new C2A_CheckContinueCode();
				p.Unpack(UnpackData);
				return p;
			}
			public static C2A_CheckContinueCode Load(string p)
			{
				C2A_CheckContinueCode P2S = new C2A_CheckContinueCode();
				P2S.Parse(p);
				return P2S;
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
				packer.Pack_string(Account);
				packer.Pack_string(ContinueID);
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
				Account = Unpacker.Get_string();
				ContinueID = Unpacker.Get_string();
			}
		
		
			public override string DefaultToString()
			{
				string p = base.DefaultToString();
			    if (p != string.Empty) p = "{" + p + "},";
				p += Account + ",";
				p += ContinueID + ",";
				return p;
			}
			public override bool DefaultParse(ref string p)
			{
				if (p == string.Empty) return true;
		
				if (p[0] == '{')
				{
					string pBase = p.Substring(1);
					if (base.DefaultParse(ref pBase))
					{
						int index = pBase.IndexOf("},");
						if (index >= 0)
						{
							p = pBase.Substring(index + 2);
						}
					}
				}
				// Account is read before ContinueID, mirroring PackMembers and DefaultToString.
				if (!ParseString(ref p, ref Account)) return false;
				if (!ParseString(ref p, ref ContinueID)) return false;
				return true;
			}
		}
    }
}
