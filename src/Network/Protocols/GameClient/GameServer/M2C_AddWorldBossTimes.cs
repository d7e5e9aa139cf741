/*
 * Serializes the M2C_AddWorldBossTimes message, which adds no fields of its own. Every pack,
 * unpack, print and parse step only passes through to the base class members. With packID set, its
 * binary form is the 32-bit message ID followed by whatever the base class writes.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;


	public class M2C_AddWorldBossTimes : ProtocolBase
	{
		public M2C_AddWorldBossTimes()
		{
			ID = ProtocolID.M2C_AddWorldBossTimes;
		}
		public static M2C_AddWorldBossTimes Load( byte[] UnpackData )
		{
			M2C_AddWorldBossTimes result = new M2C_AddWorldBossTimes();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_AddWorldBossTimes Load( string p )
		{
			M2C_AddWorldBossTimes result = new M2C_AddWorldBossTimes();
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
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			// Stays empty when the base text is empty, because no braces or fields are added in
			// that case.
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

			// Every path returns true; nothing after the base text is read, so any trailing text
			// is left in p.
			return true;
		}
	}
}
