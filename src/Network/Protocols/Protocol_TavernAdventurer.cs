/*
 * Message classes for a set of request and reply exchanges. Each class holds a fixed list of
 * public fields and moves them between three forms: the object itself, a binary buffer built with
 * BinaryPacker and read back with BinaryUnpacker, and a comma-separated text form. The constructor
 * stamps the message ID. Load(byte[]) and Load(string) build an instance and fill it through the
 * inherited Unpack or Parse. PackMembers and UnpackMembers must list the fields in the same order,
 * and so must DefaultToString and DefaultParse, because neither format stores field names.
 */
using UnityEngine;


namespace TELRELIN.Network.Protocols
{
	namespace GameClient
	{
		namespace GameServer
		{
			/// <summary>
			/// Carries a list of 64-bit values in heros plus a Money amount, in that order in both
			/// formats.
			/// </summary>
			public class M2C_SellHeros : ProtocolBase
			{
				public
				long[] heros = new long[0];
				public
				long Money;

				public M2C_SellHeros()
				{
					// DefaultPack writes this ID when packID is true. DefaultUnpack overwrites it
					// when unpackID is true, so after unpacking the ID reflects the bytes, not the
					// class.
					ID = ProtocolID.M2C_SellHeros;
				}
				
				/// <summary>
				/// Builds a fresh instance, with its ID already set, and hands the bytes to the
				/// inherited Unpack; any exception from there reaches the caller.
				/// </summary>
				public static M2C_SellHeros Load( byte[] UnpackData )
				{
					M2C_SellHeros protocol = new M2C_SellHeros();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				/// <summary>
				/// The outcome of Parse is not checked here, so the caller gets the instance back
				/// whether or not parsing reached every field, unless Parse throws.
				/// </summary>
				public static M2C_SellHeros Load( string p )
				{
					M2C_SellHeros protocol = new M2C_SellHeros();
					protocol.Parse( p );
					return protocol;
				}
				
				/// <summary>
				/// A new packer is made on every call and its buffer replaces Data, so earlier
				/// packed bytes are discarded. The ID, cast to uint, leads only when packID is
				/// true; the reader must use the same flag for unpackID, or it reads the first
				/// field as the ID.
				/// </summary>
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					// PackMembers is virtual, so an override in a further subclass would be the
					// one called here.
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					// Base members are written first, giving the layout "base fields, then this
					// class's fields"; UnpackMembers reads base members first for the same reason.
					base.PackMembers( ref packer );
					// heros then Money must match the read order in UnpackMembers. Swapping either
					// side makes the reader take the money bytes as part of the array, or the
					// reverse.
					packer.PackArray( heros );
					packer.Pack_int64( Money );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					// Stores the unpacker's Index as it stands after the last field, so the caller
					// can see where this message's data ended within UnpackData.
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					// heros is replaced by the returned array rather than filled in place, so any
					// reference held to the old array no longer matches the message.
					heros = Unpacker.GetArray_int64();
					Money = Unpacker.Get_int64();
				}
				
				public override string DefaultToString()
				{
					// Base text is wrapped as "{...}," only when it is non-empty. An empty base
					// adds nothing, and the output starts directly with this class's fields.
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					// Each field ends with a comma, including the last. Numbers use the "x"
					// format: Money = 4096 gives "1000,", and Money = -1 gives "ffffffffffffffff,"
					// because hex formatting of a negative long prints its two's-complement bits.
					p = p + ProtocolBase.ArrayToString( heros ) + ",";
					p = p + Money.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					// An empty string counts as success and leaves every field with the value it
					// already had.
					if( p == string.Empty )
						return true;
					// A leading brace marks base-class text. truth is p without the brace and is
					// passed by ref, so base.DefaultParse may shorten it. The search for "}," then
					// runs on what remains: if truth is "5},ff," at that point, index is 1 and p
					// becomes "ff,". If the base parse fails or no "}," is found, p keeps its
					// leading brace.
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					// Parsers run in the order DefaultToString wrote the fields, and the first
					// failure returns false. Because heros is an out argument, it is always
					// reassigned by a call that returns. Money is passed by ref, so a failed
					// ParseLong can leave the old value in place.
					if( !ParseArray( ref p, out heros ) )	// long[]
						return false;
					if( !ParseLong( ref p, ref Money ) )	// long
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries one unsigned 32-bit hero value and no other fields of its own.
			/// </summary>
			public class C2M_TalkToHero : ProtocolBase
			{
				public
				uint hero;

				public C2M_TalkToHero()
				{
					ID = ProtocolID.C2M_TalkToHero;
				}
				
				public static C2M_TalkToHero Load( byte[] UnpackData )
				{
					C2M_TalkToHero protocol = new C2M_TalkToHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static C2M_TalkToHero Load( string p )
				{
					C2M_TalkToHero protocol = new C2M_TalkToHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					// The only field of this class follows whatever the base class packed.
					packer.Pack_uint32( hero );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					hero = Unpacker.Get_uint32();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					// Written as lowercase hex with a trailing comma; hero = 255 gives "ff,".
					p = p + hero.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					// ParseUInt reads the hex token written above back into hero by ref.
					if( !ParseUInt( ref p, ref hero ) )	// uint32
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries hero, newfeeling and a signed Dialog value; all three are 32-bit.
			/// </summary>
			public class M2C_TalkToHero : ProtocolBase
			{
				public
				uint hero;
				public
				uint newfeeling;
				public
				int Dialog;

				public M2C_TalkToHero()
				{
					ID = ProtocolID.M2C_TalkToHero;
				}
				
				public static M2C_TalkToHero Load( byte[] UnpackData )
				{
					M2C_TalkToHero protocol = new M2C_TalkToHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static M2C_TalkToHero Load( string p )
				{
					M2C_TalkToHero protocol = new M2C_TalkToHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					packer.Pack_uint32( hero );
					packer.Pack_uint32( newfeeling );
					// Dialog is packed as signed, unlike the two unsigned fields before it;
					// UnpackMembers uses Get_int32 to match.
					packer.Pack_int32( Dialog );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					hero = Unpacker.Get_uint32();
					newfeeling = Unpacker.Get_uint32();
					Dialog = Unpacker.Get_int32();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + hero.ToString( "x" ) + ",";
					p = p + newfeeling.ToString( "x" ) + ",";
					// A negative Dialog prints as its two's-complement hex: -2 gives "fffffffe,".
					// ParseInt below reads that token back.
					p = p + Dialog.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseUInt( ref p, ref hero ) )	// uint32
						return false;
					if( !ParseUInt( ref p, ref newfeeling ) )	// uint32
						return false;
					// ParseInt is paired with the signed field; using ParseUInt here would need a
					// uint target and could not fill Dialog.
					if( !ParseInt( ref p, ref Dialog ) )	// int32
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries hero, ItemID and a signed Count, in that order in both formats.
			/// </summary>
			public class C2M_GiftToHero : ProtocolBase
			{
				public
				uint hero;
				public
				uint ItemID;
				public
				int Count;

				public C2M_GiftToHero()
				{
					ID = ProtocolID.C2M_GiftToHero;
				}
				
				public static C2M_GiftToHero Load( byte[] UnpackData )
				{
					C2M_GiftToHero protocol = new C2M_GiftToHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static C2M_GiftToHero Load( string p )
				{
					C2M_GiftToHero protocol = new C2M_GiftToHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					packer.Pack_uint32( hero );
					packer.Pack_uint32( ItemID );
					// Count is written as a signed 32-bit value exactly as set, so zero or
					// negative values pass through this layer unchanged.
					packer.Pack_int32( Count );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					hero = Unpacker.Get_uint32();
					ItemID = Unpacker.Get_uint32();
					Count = Unpacker.Get_int32();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + hero.ToString( "x" ) + ",";
					p = p + ItemID.ToString( "x" ) + ",";
					p = p + Count.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseUInt( ref p, ref hero ) )	// uint32
						return false;
					// ItemID and Count follow hero in the same order as in PackMembers and
					// DefaultToString.
					if( !ParseUInt( ref p, ref ItemID ) )	// uint32
						return false;
					if( !ParseInt( ref p, ref Count ) )	// int32
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries hero, an array of DB_ITEM_DATA objects, and newfeeling. The variable-length
			/// array sits between the two fixed-size fields.
			/// </summary>
			public class M2C_GiftToHero : ProtocolBase
			{
				public
				uint hero;
				public
				DB_ITEM_DATA[] UpdateItems = new DB_ITEM_DATA[0];
				public
				uint newfeeling;

				public M2C_GiftToHero()
				{
					ID = ProtocolID.M2C_GiftToHero;
				}
				
				public static M2C_GiftToHero Load( byte[] UnpackData )
				{
					M2C_GiftToHero protocol = new M2C_GiftToHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static M2C_GiftToHero Load( string p )
				{
					M2C_GiftToHero protocol = new M2C_GiftToHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					packer.Pack_uint32( hero );
					// The cast uses C# array covariance: the same DB_ITEM_DATA[] is viewed as
					// ProtocolBase[] without copying. Its runtime type stays DB_ITEM_DATA[], so
					// storing any other ProtocolBase type through that view throws
					// ArrayTypeMismatchException.
					packer.PackArray( (ProtocolBase[])UpdateItems );
					packer.Pack_uint32( newfeeling );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					hero = Unpacker.Get_uint32();
					// The type argument decides which element type is built for each entry. The
					// reader must consume exactly the array's bytes, or newfeeling on the next
					// line is read from the wrong position.
					UpdateItems = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
					newfeeling = Unpacker.Get_uint32();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + hero.ToString( "x" ) + ",";
					// The same covariant view is used to print the elements through the shared
					// ArrayToString helper.
					p = p + ProtocolBase.ArrayToString( (ProtocolBase[])UpdateItems ) + ",";
					p = p + newfeeling.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseUInt( ref p, ref hero ) )	// uint32
						return false;
					// The explicit type argument makes ParseArray build DB_ITEM_DATA elements,
					// matching the binary read in UnpackMembers.
					if( !ParseArray<DB_ITEM_DATA>( ref p, out UpdateItems ) )	// DB_ITEM_DATA[]
						return false;
					if( !ParseUInt( ref p, ref newfeeling ) )	// uint32
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries an ItemID and a signed Count; the layout matches C2M_GiftToHero without its
			/// leading hero field.
			/// </summary>
			public class C2M_SellItem : ProtocolBase
			{
				public
				uint ItemID;
				public
				int Count;

				public C2M_SellItem()
				{
					ID = ProtocolID.C2M_SellItem;
				}
				
				public static C2M_SellItem Load( byte[] UnpackData )
				{
					C2M_SellItem protocol = new C2M_SellItem();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static C2M_SellItem Load( string p )
				{
					C2M_SellItem protocol = new C2M_SellItem();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					packer.Pack_uint32( ItemID );
					// Count is packed signed after the unsigned ItemID; UnpackMembers reads them
					// back as uint then int.
					packer.Pack_int32( Count );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					ItemID = Unpacker.Get_uint32();
					Count = Unpacker.Get_int32();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + ItemID.ToString( "x" ) + ",";
					p = p + Count.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseUInt( ref p, ref ItemID ) )	// uint32
						return false;
					if( !ParseInt( ref p, ref Count ) )	// int32
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries only an array of DB_ITEM_DATA, so the whole body after any base fields is
			/// that one array.
			/// </summary>
			public class M2C_SellItem : ProtocolBase
			{
				public
				DB_ITEM_DATA[] UpdateItems = new DB_ITEM_DATA[0];

				public M2C_SellItem()
				{
					ID = ProtocolID.M2C_SellItem;
				}
				
				public static M2C_SellItem Load( byte[] UnpackData )
				{
					M2C_SellItem protocol = new M2C_SellItem();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static M2C_SellItem Load( string p )
				{
					M2C_SellItem protocol = new M2C_SellItem();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					// Same covariant array view as in M2C_GiftToHero; nothing follows it, so the
					// array ends this class's data.
					packer.PackArray( (ProtocolBase[])UpdateItems );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					UpdateItems = Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + ProtocolBase.ArrayToString( (ProtocolBase[])UpdateItems ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					// With no other fields of its own, this class's parse succeeds or fails on
					// this one array.
					if( !ParseArray<DB_ITEM_DATA>( ref p, out UpdateItems ) )	// DB_ITEM_DATA[]
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries one 64-bit Eater value followed by a 64-bit Foods list. The scalar comes
			/// first here, the opposite of M2C_SellHeros.
			/// </summary>
			public class C2M_CombineHero : ProtocolBase
			{
				public
				long Eater;
				public
				long[] Foods = new long[0];

				public C2M_CombineHero()
				{
					ID = ProtocolID.C2M_CombineHero;
				}
				
				public static C2M_CombineHero Load( byte[] UnpackData )
				{
					C2M_CombineHero protocol = new C2M_CombineHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static C2M_CombineHero Load( string p )
				{
					C2M_CombineHero protocol = new C2M_CombineHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					// Eater precedes Foods; UnpackMembers and DefaultParse keep the same order.
					packer.Pack_int64( Eater );
					packer.PackArray( Foods );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					Eater = Unpacker.Get_int64();
					Foods = Unpacker.GetArray_int64();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + Eater.ToString( "x" ) + ",";
					p = p + ProtocolBase.ArrayToString( Foods ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseLong( ref p, ref Eater ) )	// long
						return false;
					// Foods is an out argument, so it is reassigned by any call that returns, even
					// when ParseArray reports failure.
					if( !ParseArray( ref p, out Foods ) )	// long[]
						return false;
					return true;
				}
				

			};

			/// <summary>
			/// Carries a full DB_HERO_DATA object as Eater, then a list of 64-bit Foods values and
			/// a Money amount.
			/// </summary>
			public class M2C_CombineHero : ProtocolBase
			{
				/// <summary>
				/// Starts as a new object so that DefaultToString has something to print before any
				/// unpack. UnpackMembers and DefaultParse replace the reference.
				/// </summary>
				public
				DB_HERO_DATA Eater = new DB_HERO_DATA();
				public
				long[] Foods = new long[0];
				public
				long Money;

				public M2C_CombineHero()
				{
					ID = ProtocolID.M2C_CombineHero;
				}
				
				public static M2C_CombineHero Load( byte[] UnpackData )
				{
					M2C_CombineHero protocol = new M2C_CombineHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static M2C_CombineHero Load( string p )
				{
					M2C_CombineHero protocol = new M2C_CombineHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					// The nested object is packed through its ProtocolBase form, so its own member
					// layout is written at this point, between the base fields and Foods.
					packer.PackProtocolBase( (ProtocolBase)Eater );
					packer.PackArray( Foods );
					packer.Pack_int64( Money );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					// The returned object replaces Eater, so a reference held to the old hero
					// object is no longer the message's.
					Eater = Unpacker.GetProtocolBase<DB_HERO_DATA>();
					Foods = Unpacker.GetArray_int64();
					Money = Unpacker.Get_int64();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					// The nested object's text is wrapped as "{...},", the same wrapping used for
					// base text, which lets ParseProtocol find where it ends.
					p = p + "{" + Eater.ToString() + "},";
					p = p + ProtocolBase.ArrayToString( Foods ) + ",";
					p = p + Money.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					// Reads the braced hero text back; Eater is an out argument and is reassigned
					// whenever the call returns.
					if( !ParseProtocol<DB_HERO_DATA>( ref p, out Eater ) )	// DB_HERO_DATA
						return false;
					if( !ParseArray( ref p, out Foods ) )	// long[]
						return false;
					if( !ParseLong( ref p, ref Money ) )	// long
						return false;
					return true;
				}
				
			};
			//培养角色天赋
			public class C2M_PeculiarityChange : ProtocolBase
			{
				/// <summary>
				/// Carries two 64-bit values, lEaterID then lSacrificeID, and no other fields of
				/// its own.
				/// </summary>
				public long lEaterID;
				public long lSacrificeID;

				public C2M_PeculiarityChange()
				{
					ID = ProtocolID.C2M_PeculiarityChange;
				}
				
				public static C2M_PeculiarityChange Load( byte[] UnpackData )
				{
					C2M_PeculiarityChange protocol = new C2M_PeculiarityChange();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static C2M_PeculiarityChange Load( string p )
				{
					C2M_PeculiarityChange protocol = new C2M_PeculiarityChange();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					// The two values are the same type, so swapping them on one side would still
					// read without error but would exchange their meanings.
					packer.Pack_int64( lEaterID );
					packer.Pack_int64( lSacrificeID );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					lEaterID = Unpacker.Get_int64();
					lSacrificeID = Unpacker.Get_int64();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					// Both values print as lowercase hex, each followed by a comma, in the same
					// order they are packed.
					p = p + lEaterID.ToString( "x" ) + ",";
					p = p + lSacrificeID.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseLong( ref p, ref lEaterID ) )	// long
						return false;
					if( !ParseLong( ref p, ref lSacrificeID ) )	// long
						return false;
					return true;
				}
				
			};

			public class M2C_PeculiarityChange : ProtocolBase
			{
				/// <summary>
				/// Carries a nested M2C_DB_ADVENTURER_DATA object, a 64-bit lSacrificeID, a
				/// bSuccess flag and a 64-bit lCrystal, in that order.
				/// </summary>
				public M2C_DB_ADVENTURER_DATA lEaterData = new M2C_DB_ADVENTURER_DATA();
				public long lSacrificeID;
				public bool bSuccess;
				public long lCrystal;

				public M2C_PeculiarityChange()
				{
					ID = ProtocolID.M2C_PeculiarityChange;
				}
				
				public static M2C_PeculiarityChange Load( byte[] UnpackData )
				{
					M2C_PeculiarityChange protocol = new M2C_PeculiarityChange();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static M2C_PeculiarityChange Load( string p )
				{
					M2C_PeculiarityChange protocol = new M2C_PeculiarityChange();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					packer.PackProtocolBase( (ProtocolBase)lEaterData );
					packer.Pack_int64( lSacrificeID );
					// The flag uses the packer's boolean form between the two 64-bit values;
					// Get_boolean reads it back at the same point.
					packer.Pack_boolean( bSuccess );
					packer.Pack_int64( lCrystal );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					lEaterData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>();
					lSacrificeID = Unpacker.Get_int64();
					bSuccess = Unpacker.Get_boolean();
					lCrystal = Unpacker.Get_int64();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + "{" + lEaterData.ToString() + "},";
					p = p + lSacrificeID.ToString( "x" ) + ",";
					// The flag prints as "1," or "0," rather than in hex; ParseBool below reads
					// the same token.
					p += bSuccess ? "1,":"0,";
					p = p + lCrystal.ToString( "x" ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					// The nested object is expected first, braced as DefaultToString wrote it;
					// lEaterData is an out argument and is reassigned whenever the call returns.
					if( !ParseProtocol<M2C_DB_ADVENTURER_DATA>( ref p, out lEaterData ) )	// M2C_DB_ADVENTURER_DATA
						return false;
					if( !ParseLong( ref p, ref lSacrificeID ) )	// long
						return false;
					if( !ParseBool( ref p, ref bSuccess ) )	// bool
						return false;
					if( !ParseLong( ref p, ref lCrystal ) )	// long
						return false;
					return true;
				}
				
			};
			//提升职业
			public class C2M_RankUpHero : ProtocolBase
			{
				/// <summary>
				/// Carries one 64-bit Eater value followed by two 64-bit lists, MaterialItems then
				/// MaterialHeros.
				/// </summary>
				public long Eater;
				/// <summary>
				/// Both lists start empty rather than null; unpacking and parsing replace them with
				/// new arrays.
				/// </summary>
				public long[] MaterialItems = new long[0];
				public long[] MaterialHeros = new long[0];

				public C2M_RankUpHero()
				{
					ID = ProtocolID.C2M_RankUpHero;
				}
				
				public static C2M_RankUpHero Load( byte[] UnpackData )
				{
					C2M_RankUpHero protocol = new C2M_RankUpHero();
					protocol.Unpack( UnpackData );
					return protocol;
				}
				
				public static C2M_RankUpHero Load( string p )
				{
					C2M_RankUpHero protocol = new C2M_RankUpHero();
					protocol.Parse( p );
					return protocol;
				}
				
				public override void DefaultPack( bool packID )
				{
					BinaryPacker packer = new BinaryPacker();
					if( packID )
						packer.PackU32( (uint)ID );
					PackMembers( ref packer );
					Data = packer.GetBuffer();
				}

				public override void PackMembers( ref BinaryPacker packer )
				{
					base.PackMembers( ref packer );
					packer.Pack_int64( Eater );
					// The two arrays have the same type and sit back to back, so writing them in
					// one order and reading in the other would not fail. It would silently
					// exchange items and heros.
					packer.PackArray( MaterialItems );
					packer.PackArray( MaterialHeros );
				}
				
				public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
				{
					BinaryUnpacker unpacker = new BinaryUnpacker( UnpackData );
					if( unpackID )
						ID = (ProtocolID)unpacker.GetU32();
					UnpackMembers( ref unpacker );
					UnpackedIndex = unpacker.Index;
				}
				
				public override void UnpackMembers( ref BinaryUnpacker Unpacker )
				{
					base.UnpackMembers( ref Unpacker );
					Eater = Unpacker.Get_int64();
					// Reads MaterialItems before MaterialHeros, matching the order written in
					// PackMembers.
					MaterialItems = Unpacker.GetArray_int64();
					MaterialHeros = Unpacker.GetArray_int64();
				}
				
				public override string DefaultToString()
				{
					string p = base.DefaultToString();
					if( p != string.Empty )
						p = "{" + p + "},";
					p = p + Eater.ToString( "x" ) + ",";
					// Each array's text from ArrayToString is followed by its own comma, so the
					// two lists appear as consecutive comma-ended segments after Eater.
					p = p + ProtocolBase.ArrayToString( MaterialItems ) + ",";
					p = p + ProtocolBase.ArrayToString( MaterialHeros ) + ",";
					return p;
				}
				
				public override bool DefaultParse( ref string p )
				{
					if( p == string.Empty )
						return true;
					if( p[0] == '{' )
					{
						string truth = p.Substring(1);
						if( base.DefaultParse( ref truth ) )
						{
							int index = truth.IndexOf("},");
							if(index >= 0)
								p = truth.Substring(index+2);
						}
					}
					if( !ParseLong( ref p, ref Eater ) )	// long
						return false;
					// Both arrays are out arguments, so each one is reassigned by any call that
					// returns. If parsing MaterialItems fails, MaterialHeros keeps its previous
					// value.
					if( !ParseArray( ref p, out MaterialItems ) )	// long[]
						return false;
					if( !ParseArray( ref p, out MaterialHeros ) )	// long[]
						return false;
					return true;
				}
				

			}; 
		}
	}
}
