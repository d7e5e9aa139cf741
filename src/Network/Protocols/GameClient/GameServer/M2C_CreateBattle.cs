/*
 * Serializes the M2C_CreateBattle message to binary and to comma-separated text and back. It
 * carries point, seed, FriendID text, a hero array, two short arrays, three short rates, a param
 * string, a Revenge byte and three 64-bit boss values. The four paths share one field order, which
 * here matches declaration order, with base class members first, so an added or moved field has to
 * change in all four.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2C_CreateBattle : ProtocolBase
	{
		public uint point;
		public int seed;
		public string FriendID = string.Empty;
		/// <summary>
		/// Array fields start empty rather than null, so a fresh message never holds a null array.
		/// </summary>
		public DB_HERO_DATA[] heros = new DB_HERO_DATA[0];
		public short[] reborn_ticket = new short[0];
		public short rate_exp;
		public short rate_money;
		public short rate_drop;
		public short[] feeling = new short[0];
		public string param = string.Empty;
		public Byte Revenge;
		public Int64 WorldBossHurt;
		public Int64 GuildBossID;
		public Int64 GuildBossHurt;


		public M2C_CreateBattle()
		{
			ID = ProtocolID.M2C_CreateBattle;
		}
		public static M2C_CreateBattle Load( byte[] UnpackData )
		{
			M2C_CreateBattle result = new M2C_CreateBattle();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_CreateBattle Load( string p )
		{
			M2C_CreateBattle result = new M2C_CreateBattle();
			result.Parse( p );
			return result;
		}
		public override void DefaultPack( bool packID )
		{
			BinaryPacker Packer = new BinaryPacker();

			if( packID )
				Packer.PackU32( (UInt32)ID );

			PackMembers( ref Packer );

			Data = Packer.GetBuffer();
		}
		public override void PackMembers( ref BinaryPacker packer )
		{
			base.PackMembers( ref packer );
			packer.Pack_uint32( point );
			packer.Pack_int32( seed );
			packer.Pack_string( FriendID );
			packer.PackArray( heros );
			// reborn_ticket and feeling are 16-bit arrays read back with GetArray_int16, while
			// heros uses the ProtocolBase array reader. Element types must match on both sides.
			packer.PackArray( reborn_ticket );
			packer.Pack_int16( rate_exp );
			packer.Pack_int16( rate_money );
			packer.Pack_int16( rate_drop );
			packer.PackArray( feeling );
			packer.Pack_string( param );
			packer.Pack_byte( Revenge );
			packer.Pack_int64( WorldBossHurt );
			packer.Pack_int64( GuildBossID );
			packer.Pack_int64( GuildBossHurt );
		}
		public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker( UnpackData );

			if( unpackID )
				ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers( ref Unpacker );
			// UnpackedIndex keeps the reader position after GuildBossHurt, the last field.
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers( ref BinaryUnpacker Unpacker )
		{
			base.UnpackMembers( ref Unpacker );
			point = Unpacker.Get_uint32();
			seed = Unpacker.Get_int32();
			FriendID = Unpacker.Get_string();
			heros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
			reborn_ticket = Unpacker.GetArray_int16();
			rate_exp = Unpacker.Get_int16();
			rate_money = Unpacker.Get_int16();
			rate_drop = Unpacker.Get_int16();
			feeling = Unpacker.GetArray_int16();
			param = Unpacker.Get_string();
			Revenge = Unpacker.Get_byte();
			WorldBossHurt = Unpacker.Get_int64();
			GuildBossID = Unpacker.Get_int64();
			GuildBossHurt = Unpacker.Get_int64();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			result = result + point.ToString( "x" ) + ",";
			result = result + seed.ToString( "x" ) + ",";
			// FriendID and param are written as they are, not in hex, and each is followed by a
			// comma like every other field.
			result = result + FriendID + ",";
			result = result + ProtocolBase.ArrayToString( heros ) + ",";
			result = result + ProtocolBase.ArrayToString( reborn_ticket ) + ",";
			// Shorts in hex show their 16-bit pattern, e.g. rate_exp 100 gives "64" and -1 gives
			// "ffff".
			result = result + rate_exp.ToString( "x" ) + ",";
			result = result + rate_money.ToString( "x" ) + ",";
			result = result + rate_drop.ToString( "x" ) + ",";
			result = result + ProtocolBase.ArrayToString( feeling ) + ",";
			result = result + param + ",";
			result = result + Revenge.ToString( "x" ) + ",";
			result = result + WorldBossHurt.ToString( "x" ) + ",";
			result = result + GuildBossID.ToString( "x" ) + ",";
			result = result + GuildBossHurt.ToString( "x" ) + ",";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			if( p == string.Empty )
				return true;
			// Text from DefaultToString begins with '{' only when the base text was non-empty. In
			// that case the base part is parsed from after the brace, and p resumes after the
			// first "},".
			if( p[ 0 ] == '{' )
			{
				string ParentPara = p.Substring( 1 );
				if( base.DefaultParse( ref ParentPara ) )
				{
					int idx = ParentPara.IndexOf( "}," );
					if( idx >= 0 )
					{
						p = ParentPara.Substring( idx + 2 );
					}
				}
			}

			// The first failing parse returns false; fields parsed before it keep their new values
			// and later ones keep their old ones.
			if( !ProtocolBase.ParseUInt( ref p, ref point ) )
				return false;
			if( !ProtocolBase.ParseInt( ref p, ref seed ) )
				return false;
			if( !ProtocolBase.ParseString( ref p, ref FriendID ) )
				return false;
			// heros, reborn_ticket and feeling are out arguments, so a failing ParseArray still
			// replaces the field with what it assigned.
			if( !ProtocolBase.ParseArray<DB_HERO_DATA>( ref p, out heros ) )
				return false;
			if( !ProtocolBase.ParseArray( ref p, out reborn_ticket ) )
				return false;
			if( !ProtocolBase.ParseShort( ref p, ref rate_exp ) )
				return false;
			if( !ProtocolBase.ParseShort( ref p, ref rate_money ) )
				return false;
			if( !ProtocolBase.ParseShort( ref p, ref rate_drop ) )
				return false;
			if( !ProtocolBase.ParseArray( ref p, out feeling ) )
				return false;
			if( !ProtocolBase.ParseString( ref p, ref param ) )
				return false;
			if( !ProtocolBase.ParseByte( ref p, ref Revenge ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref WorldBossHurt ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref GuildBossID ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref GuildBossHurt ) )
				return false;
			return true;
		}
	}
}
