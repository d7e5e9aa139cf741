/*
 * Serializes the M2A_AddWorldBossTimes message, whose only field is a nested DB_WORLDBOSS_DATA
 * record, to binary and to text and back. The record is written inline after the base members and
 * read back with the same false flag. In text it sits inside its own braces.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2A_AddWorldBossTimes : ProtocolBase
	{
		/// <summary>
		/// Kept non-null from construction because DefaultToString calls WorldBoss.ToString()
		/// without a check.
		/// </summary>
		public DB_WORLDBOSS_DATA WorldBoss = new DB_WORLDBOSS_DATA();

		public M2A_AddWorldBossTimes()
		{
			ID = ProtocolID.M2A_AddWorldBossTimes;
		}
		public static M2A_AddWorldBossTimes Load( byte[] UnpackData )
		{
			M2A_AddWorldBossTimes result = new M2A_AddWorldBossTimes();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2A_AddWorldBossTimes Load( string p )
		{
			M2A_AddWorldBossTimes result = new M2A_AddWorldBossTimes();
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
			// This false argument is paired with the one passed to GetProtocolBase in
			// UnpackMembers; change both or neither.
			packer.PackProtocolBase( WorldBoss, false );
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
			WorldBoss = Unpacker.GetProtocolBase<DB_WORLDBOSS_DATA>( false );
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			result = result + "{" + WorldBoss.ToString() + "},";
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

			// WorldBoss is an out argument, so it is replaced by the parser's result even when
			// false is returned.
			if( !ProtocolBase.ParseProtocol<DB_WORLDBOSS_DATA>( ref p, out WorldBoss ) )
				return false;
			return true;
		}
	}
}
