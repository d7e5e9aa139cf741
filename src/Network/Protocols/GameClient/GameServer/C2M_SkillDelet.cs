/*
 * Serializes the C2M_SkillDelet message, a 64-bit lEaterID and a 32-bit uSkillID, to a binary
 * buffer and to comma-separated text and back. Base class members come first in each direction.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class C2M_SkillDelet : ProtocolBase
	{
		public long lEaterID;
		public UInt32 uSkillID;

		public C2M_SkillDelet()
		{
			ID = ProtocolID.C2M_SkillDelet;
		}
		public static C2M_SkillDelet Load( byte[] UnpackData )
		{
			C2M_SkillDelet result = new C2M_SkillDelet();
			result.Unpack( UnpackData );
			return result;
		}
		public static C2M_SkillDelet Load( string p )
		{
			C2M_SkillDelet result = new C2M_SkillDelet();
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
			packer.Pack_int64( lEaterID );
			// A 64-bit value precedes a 32-bit one. UnpackMembers reads them with Get_int64 then
			// Get_uint32, so sizes and order must change together on both sides.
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
			lEaterID = Unpacker.Get_int64();
			uSkillID = Unpacker.Get_uint32();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			// Base text, when present, is wrapped as "{...}," so DefaultParse can recognise it by
			// the leading brace and skip it.
			if( result != string.Empty )
				result = "{" + result + "},";
			result = result + lEaterID.ToString( "x" ) + ",";
			result = result + uSkillID.ToString( "x" ) + ",";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			// Empty text is accepted as success and leaves both fields unchanged.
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

			// Each Parse call consumes its value from the front of p, so the calls must follow
			// DefaultToString's order.
			if( !ProtocolBase.ParseLong( ref p, ref lEaterID ) )
				return false;
			if( !ProtocolBase.ParseUInt( ref p, ref uSkillID ) )
				return false;
			return true;
		}
	}
}
