/*
 * Holds one player's hero record, which is sent as a protocol message, and also carries the hero
 * rules computed from static game data. Instances come from Load, either from bytes through the
 * inherited Unpack or from text through Parse. PackMembers, UnpackMembers, DefaultToString and
 * DefaultParse all walk the same fields in the same order: base members first, the hero fields
 * next, and the nested explore record last, so a new field must go into all four at the same
 * position. Lazy properties cache game-data entries keyed by heroID, skill and peculiarity, and
 * derive attributes and costs from them. The flag word packs team positions and status bits, and
 * CreateHero uses the static Decide helpers to roll a new hero's type, element, peculiarity and
 * skills.
 */
using System;
using System.Collections.Generic;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class DB_HERO_DATA : ProtocolBase
	{
		public long	uniqID;
		public long	playerID;
		public uint	heroID = 1000;
		public byte	rank;
		public byte	type = 1;
		public byte	element;
		public uint	peculiarity = 127;
		public uint	skill = 351;
		public byte	level;
		public long	exp;
		/// <summary>
		/// Bit layout: teams 0..5 each own three bits starting at bit 3×team, so they use bits
		/// 0..17; bit 31 is lock, bit 30 friend leader, bit 29 tutorial draw and bit 28 PVP.
		/// </summary>
		public uint	flag;
		public uint	puzzle_skill;
		
		/// <summary>
		/// Created with the object so IsExplore and DefaultToString can dereference it, and
		/// replaced by a fresh instance whenever the record is unpacked or parsed.
		/// </summary>
		public DB_EXPLORE_DATA	Explore = new DB_EXPLORE_DATA();
		
		
		/// <summary>
		/// These caches are not serialized; herodata is filled on first use of HeroData, and attr
		/// is filled from it.
		/// </summary>
		GameData._HERODATA_	herodata;
		GameData._ATTRIBDATA_	attr;
		/// <summary>
		/// Keeps the last value computed by Cost, so it stays 0 until HeroData resolves.
		/// </summary>
		uint	cost;
		
		public DB_HERO_DATA()
		{
			ID = ProtocolID.DB_HERO_DATA;
		}
		public static DB_HERO_DATA Load( byte[] UnpackData )
		{
			DB_HERO_DATA Loaded = new DB_HERO_DATA();
			Loaded.Unpack( UnpackData );
			return Loaded;
		}
		
		public static DB_HERO_DATA Load( string p )
		{
			DB_HERO_DATA Loaded = new DB_HERO_DATA();
			Loaded.Parse( p );
			return Loaded;
		}
	
		/// <summary>
		/// With packID the 32-bit protocol ID goes before the members, so the reader must pass the
		/// same choice as unpackID; the finished buffer is stored in Data.
		/// </summary>
		public override void DefaultPack( bool packID )
		{
			BinaryPacker Packer = new BinaryPacker();
			
			if( packID )
			{
				Packer.PackU32( (uint)ID );
			}
			
			PackMembers( ref Packer );
			
			Data = Packer.GetBuffer();
		}
		
		public override void PackMembers( ref BinaryPacker packer )
		{
			base.PackMembers( ref packer );
			
			packer.Pack_int64( uniqID );
			packer.Pack_int64( playerID );
			packer.Pack_uint32( heroID );
			packer.Pack_byte( rank );
			packer.Pack_byte( type );
			packer.Pack_byte( element );
			packer.Pack_uint32( peculiarity );
			packer.Pack_uint32( skill );
			packer.Pack_byte( level );
			packer.Pack_int64( exp );
			packer.Pack_uint32( flag );
			packer.Pack_uint32( puzzle_skill );
			// Explore is nested without its own ID, which matches GetProtocolBase(false) in
			// UnpackMembers.
			packer.PackProtocolBase( Explore, false );
		}
		
		public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker( UnpackData );
			
			if( unpackID )
			{
				this.ID = (ProtocolID)Unpacker.GetU32();
			}
			
			UnpackMembers( ref Unpacker );
			
			// Records how many bytes this record consumed, so a caller can continue reading
			// whatever follows it in the buffer.
			UnpackedIndex = Unpacker.Index;
		}
		
		public override void UnpackMembers( ref BinaryUnpacker Unpacker )
		{
			base.UnpackMembers( ref Unpacker );
			
			uniqID = Unpacker.Get_int64();
			playerID = Unpacker.Get_int64();
			heroID = Unpacker.Get_uint32();
			rank = Unpacker.Get_byte();
			type = Unpacker.Get_byte();
			element = Unpacker.Get_byte();
			peculiarity = Unpacker.Get_uint32();
			skill = Unpacker.Get_uint32();
			level = Unpacker.Get_byte();
			exp = Unpacker.Get_int64();
			flag = Unpacker.Get_uint32();
			puzzle_skill = Unpacker.Get_uint32();
			Explore = Unpacker.GetProtocolBase<DB_EXPLORE_DATA>( false );
		}
		
		/// <summary>
		/// Each value is written in lowercase hex followed by a comma, for example level 10 becomes
		/// "a,"; non-empty base text and the explore record are each wrapped in braces, and
		/// DefaultParse reads the same shape back.
		/// </summary>
		public override string DefaultToString ()
		{
			string str = base.DefaultToString();
			if( str!=string.Empty ) str = "{"+str+"},";
			
			str += uniqID.ToString("x")+",";
			str += playerID.ToString("x")+",";
			str += heroID.ToString("x")+",";
			str += rank.ToString("x")+",";
			str += type.ToString("x")+",";
			str += element.ToString("x")+",";
			str += peculiarity.ToString("x")+",";
			str += skill.ToString("x")+",";
			str += level.ToString("x")+",";
			str += exp.ToString("x")+",";
			str += flag.ToString("x")+",";
			str += puzzle_skill.ToString("x")+",";
			str += "{" + Explore.ToString() + "},";
			
			return str;
		}
		
		public override bool DefaultParse ( ref string p )
		{
			// An empty string counts as success and leaves every field at its current value.
			if( p==string.Empty ) return true;
			
			// 读取父属性
			if( p[0]=='{' )
			{
				// The opening brace is stripped before the base parses; only when the base
				// succeeds does p jump past the first "}," to the hero fields.
				string str = p.Substring(1);
				if( base.DefaultParse( ref str ) )
				{
					int index = str.IndexOf("},");
					if( index >= 0 ) p = str.Substring(index+2);
				}
			}
			
			// The Parse helpers assign through ref, so a failure part-way leaves the earlier
			// fields already overwritten.
			if( !ParseLong( ref p, ref uniqID ) ) return false;
			if( !ParseLong( ref p, ref playerID ) ) return false;
			if( !ParseUInt( ref p, ref heroID ) ) return false;
			if( !ParseByte( ref p, ref rank ) ) return false;
			if( !ParseByte( ref p, ref type ) ) return false;
			if( !ParseByte( ref p, ref element ) ) return false;
			if( !ParseUInt( ref p, ref peculiarity ) ) return false;
			if( !ParseUInt( ref p, ref skill ) ) return false;
			if( !ParseByte( ref p, ref level ) ) return false;
			if( !ParseLong( ref p, ref exp ) ) return false;
			if( !ParseUInt( ref p, ref flag ) ) return false;
			if( !ParseUInt( ref p, ref puzzle_skill ) ) return false;
			if( !ParseProtocol<DB_EXPLORE_DATA>( ref p, out Explore ) ) return false;
			
			return true;
		}
		
		// 篡改属性 HeroData 武将定义
		public GameData._HERODATA_ HeroData
		{
			get
			{
				// The entry is looked up again when nothing is cached, when the lookup returned
				// null, or when the cached entry reports not Valid; changing heroID alone does not
				// refresh a still-valid entry.
				if(  herodata == null || !herodata.Valid )
					herodata = GameData._GAMEDATA_<uint,GameData._HERODATA_>.GetData(heroID);
				
				return herodata;
			}
		}
		
		// 计算此武将当前血量、攻击、回复量
		public GameData._ATTRIBDATA_ Attr
		{
			get
			{
				// The value is recomputed only when it is null or the cached hero data has gone
				// invalid, so changes to level, rank or element show up only after the setter
				// assigns null.
				if( attr == null || ( herodata != null && !herodata.Valid ) ) attr = GetAttr( HeroData, level, rank, element );
				return attr;
			}
			set { attr = value; }
		}
		
		// 计算此武将培养需要消耗的金钱
		public uint Cost
		{
			get
			{
				// The rank-cost table is read only once hero data exists; otherwise the previously
				// stored cost is returned.
				if(  HeroData != null ) cost = (uint)GameData._EXPDATA_.g_RankCost.GetExp( rank );
				return cost;
			}
		}
		
		// 取得武将当前能力所值的游戏点卡（策划）
		public int GetPowerCost()
		{
			int cost = 0;
			
			// （1/10的当前生命值 +1/5的当前攻击力 +1/3的当前回复量）×10，取点数的整数值
			cost = (int)(Attr.nMaxHP/10 + Attr.nATK/5 + Attr.nResume/3) * 10;
			
			return cost;
		}
		
		// 取得武将能力所值的游戏点卡（策划）
		public int GetPowerCost( int nHP, int nATK, int nResume )
		{
			int cost = 0;
			
			// （1/10的当前生命值 +1/5的当前攻击力 +1/3的当前回复量）×10，取点数的整数值
			cost = (nHP/10 + nATK/5 + nResume/3) * 10;
			
			return cost;
		}
		
		// 根据等阶取得培养加成
		static public GameData._ATTRIBDATA_ GetRankCoeff( byte rank, byte rule )
		{
			// Returns percentage multipliers, where 100 means ×1. The first three values grow as
			// base^(rank−1)×100 and are truncated by the cast, in the order named by the rule
			// comments, and the last three stay at 100. Example: rule 1 at rank 3 gives 1.12² =
			// 1.2544 → 125 and 1.06² = 1.1236 → 112. Rank 1 gives 100 everywhere, and an unknown
			// rule falls through to all 100s.
			if( rule == 1 )	// HP
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.12,rank-1)*100 ), (long)(Math.Pow(1.06,rank-1)*100),	(long)(Math.Pow(1.06,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 2 )	// 攻击
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.06,rank-1)*100 ), (long)(Math.Pow(1.12,rank-1)*100), (long)(Math.Pow(1.06,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 3 )	// 回复
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.06,rank-1)*100 ), (long)(Math.Pow(1.06,rank-1)*100), (long)(Math.Pow(1.12,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 4 )	// 通常
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.08,rank-1)*100 ), (long)(Math.Pow(1.08,rank-1)*100),	(long)(Math.Pow(1.08,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 5 )	// hp -> attr -> resume
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.10,rank-1)*100 ), (long)(Math.Pow(1.08,rank-1)*100), (long)(Math.Pow(1.06,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 6 )	// hp -> resume -> attr
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.10,rank-1)*100 ), (long)(Math.Pow(1.06,rank-1)*100), (long)(Math.Pow(1.08,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 7 )	// attr -> hp -> resume
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.08,rank-1)*100 ), (long)(Math.Pow(1.10,rank-1)*100), (long)(Math.Pow(1.06,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 8 )	// attr -> resume -> hp
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.06,rank-1)*100 ), (long)(Math.Pow(1.10,rank-1)*100), (long)(Math.Pow(1.08,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 9 )	// resume -> hp -> attr
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.08,rank-1)*100 ), (long)(Math.Pow(1.06,rank-1)*100), (long)(Math.Pow(1.10,rank-1)*100), 100, 100, 100 );
			}
			else if( rule == 10 )	// resume -> attr -> hp
			{
				return new GameData._ATTRIBDATA_( (long)( Math.Pow(1.06,rank-1)*100 ), (long)(Math.Pow(1.08,rank-1)*100), (long)(Math.Pow(1.10,rank-1)*100), 100, 100, 100 );
			}
			
			return new GameData._ATTRIBDATA_( 100, 100, 100, 100, 100, 100 );
		}
		
		// 根据属性取得培养加成
		static public GameData._ATTRIBDATA_ GetElementCoeff( byte element )
		{
			// Percentage multipliers per element; elements 5 and 6 share the same values, and any
			// other value stays neutral at 100.
			if( element == 1 ) return new GameData._ATTRIBDATA_( 105, 98, 97, 100, 100, 100 );
			else if( element == 2 ) return new GameData._ATTRIBDATA_( 102, 96, 102, 100, 100, 100 );
			else if( element == 3 ) return new GameData._ATTRIBDATA_( 97, 105, 98, 100, 100, 100 );
			else if( element == 4 ) return new GameData._ATTRIBDATA_( 98, 97, 105, 100, 100, 100 );
			else if( element == 5 ) return new GameData._ATTRIBDATA_( 102, 102, 102, 100, 100, 100 );
			else if( element == 6 ) return new GameData._ATTRIBDATA_( 102, 102, 102, 100, 100, 100 );
			return new GameData._ATTRIBDATA_( 100, 100, 100, 100, 100, 100 );
		}
		
		static public GameData._ATTRIBDATA_ GetAttr( GameData._HERODATA_ herodata, int level, byte rank, byte element )
		{
			// Attr is scaled by 100 and Add is not, so the per-level growth is in hundredths. The
			// two percentage tables add 100×100, which is why the total is divided by 10⁶.
			// Example: Attr HP 500, Add 20, level 10 gives 50000 + 200 = 50200; with rank
			// coefficient 100 and element 105 this becomes 50200×100×105/10⁶ ≈ 527.
			return ( herodata.Attr*100 + herodata.Add*level ) * GetRankCoeff(rank,herodata.cRule) * GetElementCoeff(element) / 1000000;
		}
		
		// 取得奥义信息
		GameData._MAGICDATA_	magicdata;
		/// <summary>
		/// Looked up by skill on first use or when the cached entry is invalid; the setter can pin
		/// another entry, which stays until it reports not Valid.
		/// </summary>
		public GameData._MAGICDATA_ MagicData
		{
			get
			{
				if( magicdata == null || !magicdata.Valid )
					magicdata = GameData._GAMEDATA_<uint,GameData._MAGICDATA_>.GetData(skill);
				
				return magicdata;
			}
			
			set { magicdata = value; }
		}
		
		// 取得特性信息
		GameData._PECULIARITYDATA_	peculiaritydata;
		/// <summary>
		/// Looked up by peculiarity under the same rules as MagicData; changing peculiarity does
		/// not refresh a still-valid entry.
		/// </summary>
		public GameData._PECULIARITYDATA_ PeculiarityData
		{
			get
			{
				if( peculiaritydata == null || !peculiaritydata.Valid )
					peculiaritydata = GameData._GAMEDATA_<uint,GameData._PECULIARITYDATA_>.GetData(peculiarity);
				
				return peculiaritydata;
			}
		}
		
		// 取得队伍布阵位置
		public int GetTeamPos( int team )
		{
			// Reads the three bits for this team, so the result is 0..7, and 0 counts as not
			// placed in IsOrganize. Example: flag 0x28 gives team 0 → 0 and team 1 → 5.
			return (int)((flag>>(3*(team)))%8);
		}
		
		// 设置队伍布阵位置
		public void SetTeamPos( int team, int pos )
		{
			// The mask covers the team's three bits so the old position can be cleared before the
			// new one is ORed in. Example: SetTeamPos(1, 5) uses mask 0x38 and then ORs in 5<<3 =
			// 0x28.
			uint mask = (uint)(7<<(3*(team)));
			
			// 去掉原来的位置
			flag &= ~mask;
			
			// 设置上新的位置
			flag |= (uint)( ( pos%8 ) << ( ( 3*(team) )&0x1F ) );
		}
		
		// 是否编组了
		public bool IsOrganize()
		{
			bool bOrganized = false;
			// Only teams 0..5 are checked, which matches the 18 bits reserved below the status
			// bits.
			for( int i = 0; i < 6; i++ )
			{
				if( GetTeamPos(i) != 0 )
				{
					bOrganized = true;
					break;
				}
			}
			return bOrganized;
		}
		
		// 是否锁定了
		public bool IsLock()
		{
			return ( flag&0x80000000 ) != 0;
		}
		
		// 设置锁定与否
		public void SetLock( bool Lock )
		{
			// Clearing keeps every bit except bit 31, so team positions and the other status bits
			// survive.
			if( Lock ) flag |= 0x80000000;
			else flag &= 0x7FFFFFFF;
		}
		
		// 标记为好友武将
		public bool IsFriendLeader()
		{
			return ( flag&0x40000000 ) != 0;
		}
		
		// 设置为好友武将
		public void SetFriendLeader()
		{
			// No method here clears this bit or the tutorial-draw bit.
			flag |= 0x40000000;
		}
		
		// 是否教程宝箱
		public bool IsTutorialDraw()
		{
			return ( flag&0x20000000 ) != 0;
		}
		
		// 设置为教程宝箱
		public void SetTutorialDraw()
		{
			flag |= 0x20000000;
		}
		
		// 设置为PVP武将
		public void SetPVP( bool IsPVP )
		{
			if( IsPVP ) flag |= 0x10000000;
			else flag &= 0xEFFFFFFF;
		}
		
		// 是否PVP武将
		public bool IsPVP()
		{
			return ( flag&0x10000000 ) != 0;
		}
		
		// 计算培养需要消耗的金钱
		public long GetNeedMoney( int FoodNumber )
		{
			// Example: level 10 with 3 food heroes costs 10×100×3 = 3000.
			return level*100*FoodNumber;
		}
		
		// 计算培养将提供的经验
		public long GetCombineExp( byte Element )
		{
			// Counts as same-element when the supplied element equals this hero's element.
			return GetCombineExp( HeroData, rank, level, Element == element );
		}
		
		public static long GetCombineExp( GameData._HERODATA_ herodata, byte rank, byte level, bool same_element )
		{
			// Without hero data the result is just rank×level. Otherwise, for example, rank 2,
			// level 10 and nMerge 100 give 2×10×100×5×15/1000 = 150 for the same element and 100
			// for a different one, a 1.5× bonus.
			if( herodata == null ) return rank * level;
			
			// 普通经验 = 等阶 * 等级 * 成长系数 * 5
			if( same_element ) return rank * level * herodata.nMerge * 5 * 15 / 1000;
			else return rank * level * herodata.nMerge * 5 * 10 / 1000;
		}
		
		// 取得武将等级上限
		public byte GetLevelLimit()
		{
			// The cap depends only on rank, through the hero experience table.
			return GameData._EXPDATA_.g_HeroExp.GetMaxLevelForRank(rank);
		}
		
		// 计算出售金额
		public int GetSellPrice()
		{
			// Example: rank 2, level 10, nPrice 1000 gives 2×50×10×1000/1000 = 1000; without hero
			// data the price is 1.
			if( HeroData != null ) return rank * 50*level * HeroData.nPrice/1000;
			return 1;
		}
		
		// 取得突破素材武将道具类别
		public List<uint> GetRankUpItemMaterial()
		{
			// Three entries from one rank-up table are merged: key 20+type, key 10+element and the
			// heroID itself, so type 2 reads key 22 and element 3 reads key 13. Items are appended
			// in type, element, hero order with duplicates kept, and a rank outside 1..9 returns
			// an empty list.
			List<uint> result = new List<uint>();
			
			// 3种类型的道具 类型、属性、个体
			GameData._RANKUPDATA_ typeData = GameData._GAMEDATA_<uint,GameData._RANKUPDATA_>.GetData(20u+type);
			GameData._RANKUPDATA_ ele  = GameData._GAMEDATA_<uint,GameData._RANKUPDATA_>.GetData(10u+element);
			GameData._RANKUPDATA_ id   = GameData._GAMEDATA_<uint,GameData._RANKUPDATA_>.GetData(heroID);
			switch( rank )
			{
			case 1:
				if( typeData != null ) foreach( uint item in typeData.Rank1Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank1Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank1Items )
						result.Add(item);
				break;
				
			case 2:
				if( typeData != null ) foreach( uint item in typeData.Rank2Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank2Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank2Items )
						result.Add(item);
				break;
				
			case 3:
				if( typeData != null ) foreach( uint item in typeData.Rank3Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank3Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank3Items )
						result.Add(item);
				break;
				
			case 4:
				if( typeData != null ) foreach( uint item in typeData.Rank4Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank4Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank4Items )
						result.Add(item);
				break;
				
			case 5:
				if( typeData != null ) foreach( uint item in typeData.Rank5Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank5Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank5Items )
						result.Add(item);
				break;
				
			case 6:
				if( typeData != null ) foreach( uint item in typeData.Rank6Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank6Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank6Items )
						result.Add(item);
				break;
				
			case 7:
				if( typeData != null ) foreach( uint item in typeData.Rank7Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank7Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank7Items )
						result.Add(item);
				break;
				
			case 8:
				if( typeData != null ) foreach( uint item in typeData.Rank8Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank8Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank8Items )
						result.Add(item);
				break;
				
			case 9:
				if( typeData != null ) foreach( uint item in typeData.Rank9Items )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank9Items )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank9Items )
						result.Add(item);
				break;
			}
			return result;
		}
		
		// 取得突破素材钱数
		public long GetRankUpNeedMoney()
		{
			// Uses the current rank, so rank 3 needs 15000.
			return 5000*rank;
		}
		
		// 取得突破素材武将类别
		public List<uint> GetRankUpHeroMaterial()
		{
			// Uses the same three rank-up keys and order as GetRankUpItemMaterial, but reads the
			// hero lists.
			List<uint> result = new List<uint>();
			// 3种类型的道具 类型、属性、个体
			GameData._RANKUPDATA_ typeData = GameData._GAMEDATA_<uint,GameData._RANKUPDATA_>.GetData(20u+type);
			GameData._RANKUPDATA_ ele  = GameData._GAMEDATA_<uint,GameData._RANKUPDATA_>.GetData(10u+element);
			GameData._RANKUPDATA_ id   = GameData._GAMEDATA_<uint,GameData._RANKUPDATA_>.GetData(heroID);
			switch( rank )
			{
			case 1:
				if( typeData != null ) foreach( uint item in typeData.Rank1Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank1Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank1Heros )
						result.Add(item);
				break;
				
			case 2:
				if( typeData != null ) foreach( uint item in typeData.Rank2Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank2Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank2Heros )
						result.Add(item);
				break;
				
			case 3:
				if( typeData != null ) foreach( uint item in typeData.Rank3Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank3Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank3Heros )
						result.Add(item);
				break;
				
			case 4:
				if( typeData != null ) foreach( uint item in typeData.Rank4Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank4Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank4Heros )
						result.Add(item);
				break;
				
			case 5:
				if( typeData != null ) foreach( uint item in typeData.Rank5Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank5Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank5Heros )
						result.Add(item);
				break;
				
			case 6:
				if( typeData != null ) foreach( uint item in typeData.Rank6Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank6Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank6Heros )
						result.Add(item);
				break;
				
			case 7:
				if( typeData != null ) foreach( uint item in typeData.Rank7Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank7Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank7Heros )
						result.Add(item);
				break;
				
			case 8:
				if( typeData != null ) foreach( uint item in typeData.Rank8Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank8Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank8Heros )
						result.Add(item);
				break;
				
			case 9:
				if( typeData != null ) foreach( uint item in typeData.Rank9Heros )
						result.Add(item);
				if( ele  != null ) foreach( uint item in ele .Rank9Heros )
						result.Add(item);
				if( id   != null ) foreach( uint item in id  .Rank9Heros )
						result.Add(item);
				break;
			}
			return result;
		}

		// 武将是否探索中
		public bool IsExplore()
		{
			// An ExploreID of 0 means the hero is not exploring.
			return Explore.ExploreID != 0;
		}
		
		public bool IsExploreEnd( long SysteTime )
		{
			// A hero that is not exploring counts as finished; otherwise the end time itself
			// already counts as ended.
			if( Explore.ExploreID != 0 ) return SysteTime >= Explore.EndTime;
			return true;
		}
		
		//创建武将
		public static DB_HERO_DATA CreateHero( uint hero, byte rank, long loginID )
		{
			// Returns null when the hero ID has no game data or when no type slot has both
			// peculiarities and skills.
			GameData._HERODATA_ mHeroData = GameData._GAMEDATA_< uint, GameData._HERODATA_ >.GetData( hero );
			if( null == mHeroData )
				return null;

			DB_HERO_DATA mHero = new DB_HERO_DATA();
			mHero.uniqID = Utility.BigTime();
			mHero.playerID = loginID;
			mHero.heroID = hero;
			mHero.rank = rank;
			// Set to 0 first and replaced by DecideSkill below.
			mHero.skill = 0;
			mHero.level = 1;
			mHero.exp = 0;
			mHero.puzzle_skill = 0;

			// Seeds the cache so HeroData does not look the entry up again.
			mHero.herodata = mHeroData;
			
			//决定能力
			uint[] peculiaritySkillArray = new uint[ 3 ];
			// A type slot 1..3 is a candidate only if both its peculiarity and skill lists are
			// non-empty; the random index picks one of the candidates collected so far.
			int peculiaritySkillCount = 0;
			if( 0 < mHeroData.uPeculiaritie1.Length && 0 < mHeroData.uSkill1.Length )
				peculiaritySkillArray[ peculiaritySkillCount++ ] = 1;
			if( 0 < mHeroData.uPeculiaritie2.Length && 0 < mHeroData.uSkill2.Length )
				peculiaritySkillArray[ peculiaritySkillCount++ ] = 2;
			if( 0 < mHeroData.uPeculiaritie3.Length && 0 < mHeroData.uSkill3.Length )
				peculiaritySkillArray[ peculiaritySkillCount++ ] = 3;
			if( 0 >= peculiaritySkillCount )
				return null;
			mHero.type = ( byte )peculiaritySkillArray[ Utility.GetRandomInt( peculiaritySkillCount ) ];
			
			//从武将数据确定属性是否存在
			peculiaritySkillArray = new uint[ mHeroData.uElement.Length ];
			peculiaritySkillCount = 0;
			for( int i = 0; i < mHeroData.uElement.Length; ++i )
			{
				if( 0 == mHeroData.uElement[ i ] )
					continue;
				
				peculiaritySkillArray[ peculiaritySkillCount++ ] = ( byte )(i+1);
			}
			
			if( 0 < peculiaritySkillCount )
			{
				mHero.element = ( byte )peculiaritySkillArray[ Utility.GetRandomInt( peculiaritySkillCount ) ];
			}
			else
			{
				mHero.element = ( byte )Utility.GetRandomInt( 1, 6 );
			}
			
			//决定特性
			mHero.peculiarity = DB_HERO_DATA.DecidePeculiarity( mHero.type, mHero.element, mHeroData );
			
			//决定奥义
			mHero.skill = DB_HERO_DATA.DecideSkill( mHero.type, mHero.element, mHeroData );

			//决定转生奥义 这里不用判断 万一刷新出来的武将转生奥义可以为空呢？
			mHero.puzzle_skill = DB_HERO_DATA.DecidePuzzleSkill( mHero.type, mHero.element, mHeroData );
			
			return mHero;
		}
		
		//取得武将的特性
		public static uint DecidePeculiarity( byte type, byte element, GameData._HERODATA_ herodata )
		{
			// Slots 1..3 select a list, and any other type returns 0. A one-entry list is the ID
			// itself; longer lists are read as (from, to) pairs for RangeData, and an odd trailing
			// entry is skipped. Entries whose cType or cElement is 0 match any value. Example:
			// {100,110,200,205} searches two ranges, then one match is picked at random, or 0 if
			// none matched.
			uint[] uPeculiaritie;
			if( 1 == type )
			{
				uPeculiaritie = herodata.uPeculiaritie1;
			}
			else if( 2 == type )
			{
				uPeculiaritie = herodata.uPeculiaritie2;
			}
			else if( 3 == type )
			{
				uPeculiaritie = herodata.uPeculiaritie3;
			}
			else
			{
				return 0;
			}
			
			if( 0 >= uPeculiaritie.Length )
			{
				return 0;
			}
			
			if( 1 == uPeculiaritie.Length )
			{
				return uPeculiaritie[ 0 ];
			}
			
			List<GameData._PECULIARITYDATA_> PeculiarityList = new List<GameData._PECULIARITYDATA_>();
			for( int i = 0; i + 1 < uPeculiaritie.Length; i += 2 )
			{
				List<GameData._PECULIARITYDATA_> thisPeculiarityList = GameData._GAMEDATA_<uint, GameData._PECULIARITYDATA_>.RangeData( uPeculiaritie[ i ],uPeculiaritie[ i +1 ] );
				foreach( GameData._PECULIARITYDATA_ peculiarityData in thisPeculiarityList )
				{
					//类型或属性不对
					if( 0 != peculiarityData.cType && type != peculiarityData.cType )
						continue;
					
					if( 0 != peculiarityData.cElement && element != peculiarityData.cElement )
						continue;
					
					PeculiarityList.Add( peculiarityData );
				}
			}
			
			return ( 0 >= PeculiarityList.Count ? 0 : PeculiarityList[ Utility.GetRandomInt( PeculiarityList.Count ) ].id );
		}
		
		//取得武将的奥义
		public static uint DecideSkill( byte type, byte element, GameData._HERODATA_ herodata )
		{
			// Works like DecidePeculiarity on the type's skill list, but it filters only on
			// element and keeps only skills whose cLevel is 1.
			uint[] skillArray;
			if( 1 == type )
			{
				skillArray = herodata.uSkill1;
			}
			else if( 2 == type )
			{
				skillArray = herodata.uSkill2;
			}
			else if( 3 == type )
			{
				skillArray = herodata.uSkill3;
			}
			else
			{
				return 0;
			}
			
			if( 0 >= skillArray.Length )
			{
				return 0;
			}
			
			if( 1 == skillArray.Length )
			{
				return skillArray[ 0 ];
			}
			
			List<GameData._MAGICDATA_> skillList = new List<GameData._MAGICDATA_>();
			for( int i = 0; i + 1 < skillArray.Length; i += 2 )
			{
				List<GameData._MAGICDATA_> thisSkillList = GameData._GAMEDATA_<uint, GameData._MAGICDATA_>.RangeData( skillArray[ i ], skillArray[ i + 1 ] );
				foreach( GameData._MAGICDATA_ magicData in thisSkillList )
				{
					//属性不对或不是初始技能
					if( 0 != magicData.cElement && element != magicData.cElement )
						continue;
					
					if( 1 != magicData.cLevel )
						continue;
					
					skillList.Add( magicData );
				}
			}
			
			return ( 0 >= skillList.Count ? 0 : skillList[ Utility.GetRandomInt( skillList.Count ) ].id );
		}
		
		//取得转生奥义
		public static uint DecidePuzzleSkill( byte type, byte element,GameData._HERODATA_ herodata )
		{
			// Works like DecideSkill but reads the puzzle-skill lists, and can return 0, which
			// CreateHero stores as is.
			uint[] skillArray;
			if( 1 == type )
			{
				skillArray = herodata.uPuzzleSkill1;
			}
			else if( 2 == type )
			{
				skillArray = herodata.uPuzzleSkill2;
			}
			else if( 3 == type )
			{
				skillArray = herodata.uPuzzleSkill3;
			}
			else
			{
				return 0;
			}
			
			if( 0 >= skillArray.Length )
			{
				return 0;
			}
			
			if( 1 == skillArray.Length )
			{
				return skillArray[ 0 ];
			}
			
			List<GameData._MAGICDATA_> skillList = new List<GameData._MAGICDATA_>();
			for( int i = 0; i + 1 < skillArray.Length; i += 2 )
			{
				List<GameData._MAGICDATA_> thisSkillList = GameData._GAMEDATA_<uint, GameData._MAGICDATA_>.RangeData( skillArray[ i ], skillArray[ i + 1 ] );
				foreach( GameData._MAGICDATA_ magicData in thisSkillList )
				{
					//属性不对或不是初始技能
					if( 0 != magicData.cElement && element != magicData.cElement )
						continue;
					
					if( 1 != magicData.cLevel )
						continue;
					
					skillList.Add( magicData );
				}
			}
			
			return ( 0 >= skillList.Count ? 0 : skillList[ Utility.GetRandomInt( skillList.Count ) ].id );
		}
	}
}
