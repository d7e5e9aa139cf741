/*
 * Serializes the M2C_SkillDelet message, a single nested M2C_DB_ADVENTURER_DATA record, to binary
 * and to comma-separated text and back. The record follows the base class members in both forms
 * and is wrapped in its own braces in text.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2C_SkillDelet : ProtocolBase
	{
		/// <summary>
		/// Kept non-null because DefaultToString calls lEaterData.ToString() without a check.
		/// </summary>
		public M2C_DB_ADVENTURER_DATA lEaterData = new M2C_DB_ADVENTURER_DATA();

		public M2C_SkillDelet()
		{
			ID = ProtocolID.M2C_SkillDelet;
		}
		public static M2C_SkillDelet Load( byte[] UnpackData )
		{
			M2C_SkillDelet result = new M2C_SkillDelet();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_SkillDelet Load( string p )
		{
			M2C_SkillDelet result = new M2C_SkillDelet();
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
			// This false flag is matched by the GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false)
			// call in UnpackMembers.
			packer.PackProtocolBase( lEaterData, false );
		}
		public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker( UnpackData );

			if( unpackID )
				ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers( ref Unpacker );
			// UnpackedIndex ends up just past the nested record.
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers( ref BinaryUnpacker Unpacker )
		{
			base.UnpackMembers( ref Unpacker );
			lEaterData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>( false );
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			result = result + "{" + lEaterData.ToString() + "},";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			// Empty text returns true and leaves lEaterData as it was.
			if( p == string.Empty )
				return true;
			// Base-class text is parsed from after the brace, and p resumes after the first "},"
			// only when that parse succeeds.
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

			// lEaterData is an out argument, so a failed parse still replaces it.
			if( !ProtocolBase.ParseProtocol<M2C_DB_ADVENTURER_DATA>( ref p, out lEaterData ) )
				return false;
			return true;
		}
	}
}
