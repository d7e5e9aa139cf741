/*
 * Serializes the M2C_Heros message, a single array of DB_HERO_DATA records, to a binary buffer and
 * to comma-separated text and back. Base class members always come before the array, in both
 * binary and text form.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	using System;

	public class M2C_Heros : ProtocolBase
	{
		/// <summary>
		/// Starts as an empty array so the field is not null before unpacking or parsing.
		/// </summary>
		public DB_HERO_DATA[] heros = new DB_HERO_DATA[0];

		public M2C_Heros()
		{
			ID = ProtocolID.M2C_Heros;
		}
		public static M2C_Heros Load( byte[] UnpackData )
		{
			M2C_Heros result = new M2C_Heros();
			result.Unpack( UnpackData );
			return result;
		}
		public static M2C_Heros Load( string p )
		{
			M2C_Heros result = new M2C_Heros();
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
			// Written with PackArray and read with GetArray_ProtocolBase<DB_HERO_DATA>; the two
			// must stay paired.
			packer.PackArray( heros );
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
			heros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
		}
		public override string DefaultToString()
		{
			string result = base.DefaultToString();
			if( result != string.Empty )
				result = "{" + result + "},";
			// ArrayToString builds the array text, followed by the same trailing comma as other
			// fields.
			result = result + ProtocolBase.ArrayToString( heros ) + ",";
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

			// heros is an out argument, so ParseArray reassigns it even if parsing fails.
			if( !ProtocolBase.ParseArray<DB_HERO_DATA>( ref p, out heros ) )
				return false;
			return true;
		}
	}
}
