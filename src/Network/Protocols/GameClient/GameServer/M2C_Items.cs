/*
 * Serializes the M2C_Items message, a single DB_ITEM_DATA array, to binary and to comma-separated
 * text and back, handling base class members before the array each time.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2C_Items : ProtocolBase
	{
		public DB_ITEM_DATA[] items = new DB_ITEM_DATA[0];

		public M2C_Items()
		{
			ID = ProtocolID.M2C_Items;
		}
		public static M2C_Items Load( byte[] UnpackData )
		{
			M2C_Items result = new M2C_Items();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_Items Load( string p )
		{
			M2C_Items result = new M2C_Items();
			result.Parse( p );
			return result;
		}
		public override void DefaultPack( bool packID )
		{
			BinaryPacker Packer = new BinaryPacker();

			if( packID )
				Packer.PackU32( (UInt32)ID );

			// PackMembers runs the base class's PackMembers first, so the array always follows the
			// base members in Data.
			PackMembers( ref Packer );

			Data = Packer.GetBuffer();
		}
		public override void PackMembers( ref BinaryPacker packer )
		{
			base.PackMembers( ref packer );
			packer.PackArray( items );
		}
		public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
		{
			BinaryUnpacker Unpacker = new BinaryUnpacker( UnpackData );

			if( unpackID )
				ID = (ProtocolID)Unpacker.GetU32();

			UnpackMembers( ref Unpacker );
			// Keeps how far the reader got, which is the point just after the array.
			UnpackedIndex = Unpacker.Index;
		}
		public override void UnpackMembers( ref BinaryUnpacker Unpacker )
		{
			base.UnpackMembers( ref Unpacker );
			items = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			result = result + ProtocolBase.ArrayToString( items ) + ",";
			return result;
		}
		public override bool DefaultParse( ref string p )
		{
			// Empty text counts as success and keeps the current items array.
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

			// Because items is passed as out, a failed ParseArray still replaces the array with
			// what the parser assigned.
			if( !ProtocolBase.ParseArray<DB_ITEM_DATA>( ref p, out items ) )
				return false;
			return true;
		}
	}
}
