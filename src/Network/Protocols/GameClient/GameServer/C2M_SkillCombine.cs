/*
 * Serializes the C2M_SkillCombine message, two 64-bit ids, to binary and to comma-separated text
 * and back. The base class members always come before lEaterID and then lSacrificeID.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class C2M_SkillCombine : ProtocolBase
	{
		public long lEaterID;
		public long lSacrificeID;

		public C2M_SkillCombine()
		{
			ID = ProtocolID.C2M_SkillCombine;
		}
		public static C2M_SkillCombine Load( byte[] UnpackData )
		{
			C2M_SkillCombine result = new C2M_SkillCombine();
			result.Unpack( UnpackData );
			return result;
		}
		public static C2M_SkillCombine Load( string p )
		{
			C2M_SkillCombine result = new C2M_SkillCombine();
			result.Parse( p );
			return result;
		}
		public override void DefaultPack( bool packID )
		{
			BinaryPacker Packer = new BinaryPacker();

			// With packID set, the buffer starts with the message ID as an unsigned 32-bit value,
			// and DefaultUnpack must then be called with unpackID set to match.
			if( packID )
				Packer.PackU32( (UInt32)ID );

			PackMembers( ref Packer );

			Data = Packer.GetBuffer();
		}
		public override void PackMembers( ref BinaryPacker packer )
		{
			base.PackMembers( ref packer );
			packer.Pack_int64( lEaterID );
			packer.Pack_int64( lSacrificeID );
		}
		public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker( UnpackData );

			if( unpackID )
				ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers( ref Unpacker );
			// Index is where reading stopped, so the caller can tell how many bytes this message
			// took.
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers( ref BinaryUnpacker Unpacker )
		{
			base.UnpackMembers( ref Unpacker );
			lEaterID = Unpacker.Get_int64();
			lSacrificeID = Unpacker.Get_int64();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			// Example: with empty base text, lEaterID 26 and lSacrificeID 255, the result is
			// "1a,ff,", each value in hex with a trailing comma.
			result = result + lEaterID.ToString( "x" ) + ",";
			result = result + lSacrificeID.ToString( "x" ) + ",";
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

			// A failure here returns false at once, leaving lSacrificeID at its previous value.
			if( !ProtocolBase.ParseLong( ref p, ref lEaterID ) )
				return false;
			if( !ProtocolBase.ParseLong( ref p, ref lSacrificeID ) )
				return false;
			return true;
		}
	}
}
