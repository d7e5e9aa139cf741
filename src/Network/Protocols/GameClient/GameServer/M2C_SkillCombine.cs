/*
 * Serializes the M2C_SkillCombine message to binary and to comma-separated text and back. It
 * carries a nested M2C_DB_ADVENTURER_DATA record, lSacrificeID, a bSuccess flag, a 64-bit lCrystal
 * value and uSkillID. Both forms put base class members first and then the fields in declaration
 * order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2C_SkillCombine : ProtocolBase
	{
		/// <summary>
		/// Non-null from the start because DefaultToString calls lEaterData.ToString() directly.
		/// </summary>
		public M2C_DB_ADVENTURER_DATA lEaterData = new M2C_DB_ADVENTURER_DATA();
		public long lSacrificeID;
		public bool bSuccess;
		public long lCrystal;
		public UInt32 uSkillID;

		public M2C_SkillCombine()
		{
			ID = ProtocolID.M2C_SkillCombine;
		}
		public static M2C_SkillCombine Load( byte[] UnpackData )
		{
			M2C_SkillCombine result = new M2C_SkillCombine();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_SkillCombine Load( string p )
		{
			M2C_SkillCombine result = new M2C_SkillCombine();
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
			packer.PackProtocolBase( lEaterData, false );
			packer.Pack_int64( lSacrificeID );
			// Written with Pack_boolean and read with Get_boolean. The two must stay paired so
			// that lCrystal is read from the right offset.
			packer.Pack_boolean( bSuccess );
			packer.Pack_int64( lCrystal );
			packer.Pack_uint32( uSkillID );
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
			lEaterData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>( false );
			lSacrificeID = Unpacker.Get_int64();
			bSuccess = Unpacker.Get_boolean();
			lCrystal = Unpacker.Get_int64();
			uSkillID = Unpacker.Get_uint32();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			result = result + "{" + lEaterData.ToString() + "},";
			result = result + lSacrificeID.ToString( "x" ) + ",";
			// The flag is printed as "1," or "0," rather than in hex; ParseBool is its matching
			// reader in DefaultParse.
			result += bSuccess ? "1," : "0,";
			result = result + lCrystal.ToString( "x" ) + ",";
			result = result + uSkillID.ToString( "x" ) + ",";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			if( p == string.Empty )
				return true;
			// A leading brace means base-class text is present. p is moved past the first "},"
			// only if the base parse succeeds and the marker exists.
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

			// lEaterData is passed as out, so it is replaced even when this parse returns false.
			if( !ProtocolBase.ParseProtocol<M2C_DB_ADVENTURER_DATA>( ref p, out lEaterData ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref lSacrificeID ) )
				return false;
			if( !ProtocolBase.ParseBool( ref p, ref bSuccess ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref lCrystal ) )
				return false;
			if( !ProtocolBase.ParseUInt( ref p, ref uSkillID ) )
				return false;
			return true;
		}
	}
}
