/*
 * Serializes the M2C_RankUpHero message to binary and to comma-separated text and back. It carries
 * a DB_HERO_DATA record named Eater, an item array, an array of 64-bit MaterialHeros values and a
 * 64-bit Money amount. Each of the four paths handles base class members first, then these fields
 * in declaration order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2C_RankUpHero : ProtocolBase
	{
		/// <summary>
		/// Created up front because DefaultToString calls Eater.ToString() directly and would throw
		/// on null.
		/// </summary>
		public DB_HERO_DATA Eater = new DB_HERO_DATA();
		public DB_ITEM_DATA[] MaterialItems = new DB_ITEM_DATA[0];
		public long[] MaterialHeros = new long[0];
		public long Money;

		public M2C_RankUpHero()
		{
			ID = ProtocolID.M2C_RankUpHero;
		}
		public static M2C_RankUpHero Load( byte[] UnpackData )
		{
			M2C_RankUpHero result = new M2C_RankUpHero();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_RankUpHero Load( string p )
		{
			M2C_RankUpHero result = new M2C_RankUpHero();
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
			// Eater is written inline with the same false flag that GetProtocolBase receives in
			// UnpackMembers.
			packer.PackProtocolBase( Eater, false );
			packer.PackArray( MaterialItems );
			packer.PackArray( MaterialHeros );
			packer.Pack_int64( Money );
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
			Eater = Unpacker.GetProtocolBase<DB_HERO_DATA>( false );
			MaterialItems = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
			MaterialHeros = Unpacker.GetArray_int64();
			Money = Unpacker.Get_int64();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			// The nested record is wrapped as "{...},", while the two arrays use ArrayToString.
			// For example, Money 1000 ends the text as "3e8,".
			result = result + "{" + Eater.ToString() + "},";
			result = result + ProtocolBase.ArrayToString( MaterialItems ) + ",";
			result = result + ProtocolBase.ArrayToString( MaterialHeros ) + ",";
			result = result + Money.ToString( "x" ) + ",";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			if( p == string.Empty )
				return true;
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

			// Eater and both arrays are out arguments, so each is reassigned by its parser call
			// even when that call returns false.
			if( !ProtocolBase.ParseProtocol<DB_HERO_DATA>( ref p, out Eater ) )
				return false;
			if( !ProtocolBase.ParseArray<DB_ITEM_DATA>( ref p, out MaterialItems ) )
				return false;
			if( !ProtocolBase.ParseArray( ref p, out MaterialHeros ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref Money ) )
				return false;
			return true;
		}
	}
}
