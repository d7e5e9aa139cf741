/*
 * Serializes the C2M_CreateBattle message to a binary buffer and to comma-separated text, and
 * rebuilds it from either form. Each path handles the base class members first and then this
 * class's fields in one fixed order. PackMembers must match UnpackMembers, and DefaultToString
 * must match DefaultParse, or every later field is read from the wrong place.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class C2M_CreateBattle : ProtocolBase
	{
		public int nTeam;
		public string pInvite = string.Empty;
		public DB_HERO_DATA[] PVPAtkTeam = new DB_HERO_DATA[0];
		/// <summary>
		/// Must not be null when DefaultToString runs, since Rival.ToString() is called on it
		/// directly.
		/// </summary>
		public DB_PVP_DATA Rival = new DB_PVP_DATA();
		public UInt32 uPoint;
		public UInt32 uActivityID;
		public Byte Revenge;
		public Int64 lGuildBossID;

		public C2M_CreateBattle()
		{
			ID = ProtocolID.C2M_CreateBattle;
		}
		public static C2M_CreateBattle Load( byte[] UnpackData )
		{
			C2M_CreateBattle result = new C2M_CreateBattle();
			result.Unpack( UnpackData );
			return result;
		}
		public static C2M_CreateBattle Load( string p )
		{
			C2M_CreateBattle result = new C2M_CreateBattle();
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
			// Wire order differs from declaration order: uPoint and uActivityID are written before
			// PVPAtkTeam. UnpackMembers reads them in that same order, so reorder both together.
			packer.Pack_int32( nTeam );
			packer.Pack_string( pInvite );
			packer.Pack_uint32( uPoint );
			packer.Pack_uint32( uActivityID );
			packer.PackArray( PVPAtkTeam );
			packer.PackProtocolBase( Rival, false );
			packer.Pack_byte( Revenge );
			packer.Pack_int64( lGuildBossID );
		}
		public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker( UnpackData );

			if( unpackID )
				ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers( ref Unpacker );
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers( ref BinaryUnpacker Unpacker )
		{
			base.UnpackMembers( ref Unpacker );
			nTeam = Unpacker.Get_int32();
			pInvite = Unpacker.Get_string();
			uPoint = Unpacker.Get_uint32();
			uActivityID = Unpacker.Get_uint32();
			PVPAtkTeam = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
			Rival = Unpacker.GetProtocolBase<DB_PVP_DATA>( false );
			Revenge = Unpacker.Get_byte();
			lGuildBossID = Unpacker.Get_int64();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			// Numbers are written in lowercase hex with no prefix, e.g. nTeam 255 gives "ff" and
			// -1 gives "ffffffff".
			result = result + nTeam.ToString( "x" ) + ",";
			result = result + pInvite + ",";
			result = result + uPoint.ToString( "x" ) + ",";
			result = result + uActivityID.ToString( "x" ) + ",";
			result = result + ProtocolBase.ArrayToString( PVPAtkTeam ) + ",";
			result = result + "{" + Rival.ToString() + "},";
			result = result + Revenge.ToString( "x" ) + ",";
			result = result + lGuildBossID.ToString( "x" ) + ",";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			if( p == string.Empty )
				return true;
			// A leading brace marks base-class text. p moves past the first "}," only when the
			// base parse succeeds and that marker is found; otherwise field parsing starts on p as
			// it was.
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

			if( !ProtocolBase.ParseInt( ref p, ref nTeam ) )
				return false;
			if( !ProtocolBase.ParseString( ref p, ref pInvite ) )
				return false;
			if( !ProtocolBase.ParseUInt( ref p, ref uPoint ) )
				return false;
			if( !ProtocolBase.ParseUInt( ref p, ref uActivityID ) )
				return false;
			// PVPAtkTeam and Rival are out arguments, so each is overwritten by whatever its
			// parser assigns, even when that parser returns false.
			if( !ProtocolBase.ParseArray<DB_HERO_DATA>( ref p, out PVPAtkTeam ) )
				return false;
			if( !ProtocolBase.ParseProtocol<DB_PVP_DATA>( ref p, out Rival ) )
				return false;
			if( !ProtocolBase.ParseByte( ref p, ref Revenge ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref lGuildBossID ) )
				return false;
			return true;
		}
	}
}
