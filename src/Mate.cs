// Protocol definition for GameServer
// G > C		0x02010101 - 0x0201FFFF
// G > DB		0x02020101 - 0x0202FFFF
// C > G		0x02030101 - 0x0203FFFF
// M > C		0x02040101 - 0x0204FFFF
// M > DB		0x02050101 - 0x0205FFFF
// C > M		0x02060101 - 0x0206FFFF
// M > A        0x02070101 - 0x0207FFFF
// A > M        0x02080101 - 0x0208FFFF
// AG > A       0x02090101 - 0x0209FFFF
// A > AG       0x020A0101 - 0x020AFFFF

using System;

namespace TELRELIN
{
	namespace Network
	{
		namespace Protocols
		{
			namespace GameClient
			{
				namespace GameServer
				{

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'TheTeams'
					public class M2C_Teams: ProtocolBase
					{
						/// <summary>
						/// Starts as an empty array rather than null, so a newly built message can
						/// be packed, printed and parsed at once. UnpackMembers and DefaultParse
						/// replace the whole array instead of filling it in place.
						/// </summary>
						public long[] team = new long[0];
						
						public M2C_Teams ()
						{
							// This ID is the value DefaultPack writes as the leading 32-bit number
							// when it is asked to include the ID.
							ID = ProtocolID.M2C_Teams;
						}
						
						/// <summary>
						/// Builds a fresh instance and fills it from the buffer through the
						/// inherited Unpack. The bytes must follow the layout that PackMembers
						/// writes for this type.
						/// </summary>
						public static M2C_Teams Load( byte[] UnpackData )
						{
							M2C_Teams ret = new M2C_Teams ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Counterpart for the comma-separated text that DefaultToString produces.
						/// Parse receives the whole string and works on the new instance.
						/// </summary>
						public static M2C_Teams Load(string p)
						{
							M2C_Teams ret = new M2C_Teams ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Writes the optional ID and then the members into one new packer, and
						/// stores the resulting bytes in Data. With packID false, Data holds only
						/// the member bytes, so a reader must then unpack with unpackID false.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								// The enum is cast to uint so the ID always takes a fixed 32-bit
								// slot ahead of the members.
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// Base members go first and team follows. UnpackMembers reads them in the
						/// same order, so any field that is added or moved must change in both
						/// methods.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.PackArray (team);
						}
						
						/// <summary>
						/// unpackID must match the packID used when packing. If the buffer starts
						/// with the four ID bytes and unpackID is false, those bytes are read as
						/// the start of team and every later value shifts.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							// Keeps the reader position reached after the last member on the
							// object, because the unpacker itself is discarded when the method
							// returns.
							UnpackedIndex = Unpacker.Index;
						}
						
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							team = Unpacker.GetArray_int64 ();
						}
						
						/// <summary>
						/// Non-empty base text is wrapped as "{...}," so that DefaultParse can spot
						/// it by the leading brace. Every field after it ends with a comma.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += ArrayToString (team) + ",";
							return ret;
						}
						
						/// <summary>
						/// Empty input counts as success and leaves all fields as they were. A
						/// leading brace means base text comes first: it is parsed from a copy
						/// without the brace, and p then skips past the first "}," left in that
						/// copy. If base parsing fails or no "}," is found, p keeps its brace.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							// A failure here stops parsing and returns false. When ParseArray
							// succeeds, team has been reassigned through the out parameter.
							if (!ProtocolBase.ParseArray(ref p, out team))
								return false;
							
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'M2A_TheTeams'
					public class M2A_Team: ProtocolBase
					{
						/// <summary>
						/// Empty rather than null, so packing and ArrayToString have an array to
						/// work on before any data arrives.
						/// </summary>
						public string[] MyFriends = new string[0];
						/// <summary>
						/// Created up front so that DefaultToString can call Self.ToString and
						/// PackMembers can pack Self on a new instance.
						/// </summary>
						public M2C_DB_FRIEND_DATA Self = new M2C_DB_FRIEND_DATA ();
						
						public M2A_Team ()
						{
							// Sets the ID that DefaultPack writes first when packID is true.
							ID = ProtocolID.M2A_Team;
						}
						
						/// <summary>
						/// Fills a new instance from binary data through the inherited Unpack. The
						/// layout is the base members, then MyFriends, then Self without an ID.
						/// </summary>
						public static M2A_Team Load( byte[] UnpackData )
						{
							M2A_Team ret = new M2A_Team ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Text counterpart of the binary Load. It expects the order written by
						/// DefaultToString.
						/// </summary>
						public static M2A_Team Load(string p)
						{
							M2A_Team ret = new M2A_Team ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Same framing as the other messages here: an optional 32-bit ID followed
						/// by PackMembers. The result replaces Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// Self is packed with false, so no ID precedes its fields. UnpackMembers
						/// reads it with GetProtocolBase false, and the two flags must stay in step
						/// or Self's fields shift by four bytes.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.PackArray (MyFriends);
							packer.PackProtocolBase (Self, false);
						}
						
						/// <summary>
						/// The unpackID flag has to match the packID used on the sending side.
						/// UnpackedIndex then records where the last member ended.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						/// <summary>
						/// Reads in exactly the order PackMembers writes: base, MyFriends, Self.
						/// Self is replaced with the unpacked object rather than merged into the
						/// existing one.
						/// </summary>
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							MyFriends = Unpacker.GetArray_string ();
							Self = Unpacker.GetProtocolBase<M2C_DB_FRIEND_DATA>(false);
						}
						
						/// <summary>
						/// Self is always put inside braces. If its own text is empty, the output
						/// still holds "{}," in its slot, which keeps the field count steady for
						/// DefaultParse.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += ArrayToString (MyFriends) + ",";
							ret += "{"+Self.ToString ()+"},";
							return ret;
						}
						
						/// <summary>
						/// Follows the same brace-skipping rule for base text as the other
						/// messages. It then parses MyFriends and Self in their written order and
						/// stops at the first failure.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseArray(ref p, out MyFriends))
								return false;
							// Self is assigned through the out parameter, so a successful parse
							// replaces the object that was created at construction.
							if (!ProtocolBase.ParseProtocol(ref p, out Self))
								return false;
							
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'ATheTeams'
					public class A2M_Team: ProtocolBase
					{
						/// <summary>
						/// MyFriends and Self have the same types and the same order as in
						/// M2A_Team. Only the message ID differs between the two classes.
						/// </summary>
						public string[] MyFriends = new string[0];
						/// <summary>
						/// Built eagerly for the same reason as in M2A_Team: DefaultToString
						/// dereferences Self without a null check.
						/// </summary>
						public M2C_DB_FRIEND_DATA Self = new M2C_DB_FRIEND_DATA ();
						
						public A2M_Team ()
						{
							// This ID is what separates this message from M2A_Team, whose body
							// layout is identical.
							ID = ProtocolID.A2M_Team;
						}
						
						/// <summary>
						/// Unpacks through the inherited Unpack into a new instance. The layout is
						/// base, MyFriends, Self.
						/// </summary>
						public static A2M_Team Load( byte[] UnpackData )
						{
							A2M_Team ret = new A2M_Team ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Builds a new instance from the text form written by DefaultToString.
						/// </summary>
						public static A2M_Team Load(string p)
						{
							A2M_Team ret = new A2M_Team ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Packs an optional ID and then the members. Data ends up holding exactly
						/// these bytes.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// Self is packed without its ID, which matches GetProtocolBase(false) in
						/// UnpackMembers. Changing either flag alone breaks the pairing.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.PackArray (MyFriends);
							packer.PackProtocolBase (Self, false);
						}
						
						/// <summary>
						/// If unpackID is false while the buffer carries an ID, the four ID bytes
						/// are read as the start of MyFriends.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						/// <summary>
						/// Member order mirrors PackMembers: the base part first, then MyFriends,
						/// then Self.
						/// </summary>
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							MyFriends = Unpacker.GetArray_string ();
							Self = Unpacker.GetProtocolBase<M2C_DB_FRIEND_DATA>(false);
						}
						
						/// <summary>
						/// Prints the base part in braces when it is present, then MyFriends, then
						/// Self in braces. Each part ends with a comma.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += ArrayToString (MyFriends) + ",";
							ret += "{"+Self.ToString ()+"},";
							return ret;
						}
						
						/// <summary>
						/// Parses the text back in the order DefaultToString writes it. It returns
						/// false at the first field that does not parse.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseArray(ref p, out MyFriends))
								return false;
							if (!ProtocolBase.ParseProtocol(ref p, out Self))
								return false;
							
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'TheClearTeam'
					public class C2M_ClearTeam: ProtocolBase
					{
						/// <summary>
						/// A single byte, so values run from 0 to 255 on the wire and in the text
						/// form.
						/// </summary>
						public byte team;
						
						public C2M_ClearTeam ()
						{
							// Fixes the ID for this message type. DefaultPack writes it only when
							// packID is true.
							ID = ProtocolID.C2M_ClearTeam;
						}
						
						/// <summary>
						/// Fills a new instance from bytes laid out as the base members followed by
						/// one byte.
						/// </summary>
						public static C2M_ClearTeam Load( byte[] UnpackData )
						{
							C2M_ClearTeam ret = new C2M_ClearTeam ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Text counterpart of the binary Load; it expects the hex form written by
						/// DefaultToString.
						/// </summary>
						public static C2M_ClearTeam Load(string p)
						{
							C2M_ClearTeam ret = new C2M_ClearTeam ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Writes the optional 32-bit ID, then the members, and stores the bytes in
						/// Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// The byte follows the base members. Get_byte in UnpackMembers reads it
						/// back at the same position.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.Pack_byte (team);
						}
						
						/// <summary>
						/// unpackID must mirror the packID used when the buffer was built, or team
						/// is read from the wrong offset.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							team = Unpacker.Get_byte ();
						}
						
						/// <summary>
						/// team is printed in lowercase hex without a prefix: 10 becomes "a," and
						/// 255 becomes "ff,".
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += team.ToString ("x") + ",";
							return ret;
						}
						
						/// <summary>
						/// Skips any braced base text first, then reads the single team value.
						/// Empty input returns true and leaves team unchanged.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							// team is passed by ref, so it keeps its earlier value if ParseByte
							// does not assign it.
							if (!ProtocolBase.ParseByte(ref p, ref team))
								return false;
							
							return true;
						}
						
					}
					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'TheRequestMate'
					public class C2M_RequestMate: ProtocolBase
					{
						/// <summary>
						/// Packed with Pack_boolean and read back with Get_boolean. In the text
						/// form it appears as "1" or "0".
						/// </summary>
						public bool bGuild;

						public C2M_RequestMate ()
						{
							// Gives the message its ID, which DefaultPack writes first when packID
							// is true.
							ID = ProtocolID.C2M_RequestMate;
						}
						
						/// <summary>
						/// Fills a new instance from the base members followed by the boolean.
						/// </summary>
						public static C2M_RequestMate Load( byte[] UnpackData )
						{
							C2M_RequestMate ret = new C2M_RequestMate ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Builds the instance from the text form, where bGuild is written as "1"
						/// or "0".
						/// </summary>
						public static C2M_RequestMate Load(string p)
						{
							C2M_RequestMate ret = new C2M_RequestMate ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Same framing as the other messages: an optional ID, then PackMembers,
						/// with the result stored in Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// The boolean is the only field after the base members. Its position must
						/// match Get_boolean in UnpackMembers.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.Pack_boolean(bGuild);
						}
						
						/// <summary>
						/// Reads the ID only when unpackID is true. UnpackedIndex keeps the
						/// position reached after bGuild.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							bGuild = Unpacker.Get_boolean();
						}
						
						/// <summary>
						/// true is written as "1," and false as "0,", which is the form ParseBool
						/// is handed back.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += bGuild ? "1," : "0,";
							return ret;
						}
						
						/// <summary>
						/// Skips braced base text, then reads bGuild. Empty input returns true and
						/// leaves the flag untouched.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseBool(ref p, ref bGuild))
								return false;
							
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'DB_MATE_DATA'
					public class DB_MATE_DATA: ProtocolBase
					{
						/// <summary>
						/// Text fields start as empty strings rather than null, so packing and
						/// printing a fresh record does not meet a null.
						/// </summary>
						public string InviteID = string.Empty;
						public string Name = string.Empty;
						/// <summary>
						/// Level and Type both start at 1, so a new record prints "1," for each of
						/// them.
						/// </summary>
						public byte Level = 1;
						public byte Type = 1;
						/// <summary>
						/// Printed in lowercase hex in the text form, so 255 appears as "ff".
						/// </summary>
						public long LoginTime;
						/// <summary>
						/// Has no initializer and so starts null. PackMembers and DefaultToString
						/// both allow for that.
						/// </summary>
						public DB_HERO_DATA Leader;

						public DB_MATE_DATA ()
						{
							// Sets the ID. The field-setting constructor chains here, so its
							// records carry the same ID.
							ID = ProtocolID.DB_MATE_DATA;
						}

						/// <summary>
						/// Runs the parameterless constructor first through this() so that ID is
						/// set, then overwrites every field with the given arguments.
						/// </summary>
						public DB_MATE_DATA( string inviteid, string name, byte level, byte type, long logintime, DB_HERO_DATA leader) : this ()
						{
							InviteID = inviteid;
							Name = name;
							Level = level;
							Type = type;
							LoginTime = logintime;
							Leader = leader;
						}
						
						/// <summary>
						/// Fills a new record from bytes laid out as the base members, then
						/// InviteID, Name, Level, Type, LoginTime and Leader.
						/// </summary>
						public static DB_MATE_DATA Load( byte[] UnpackData )
						{
							DB_MATE_DATA ret = new DB_MATE_DATA ();
							ret.Unpack (UnpackData);
							return ret;
						}

						/// <summary>
						/// Builds a record from the comma-separated text that DefaultToString
						/// writes.
						/// </summary>
						public static DB_MATE_DATA Load(string p)
						{
							DB_MATE_DATA ret = new DB_MATE_DATA ();
							ret.Parse (p);
							return ret;
						}

						/// <summary>
						/// Writes an optional 32-bit ID, then the members, and stores the bytes in
						/// Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// The field order here fixes the binary layout. UnpackMembers must read
						/// the same sequence, with two strings, two bytes, one 64-bit value and the
						/// nested Leader.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.Pack_string (InviteID);
							packer.Pack_string (Name);
							packer.Pack_byte (Level);
							packer.Pack_byte (Type);
							packer.Pack_int64(LoginTime);
							// Leader is nested without its own ID and must be the last field,
							// matching UnpackMembers; a null Leader packs as an empty one, as
							// ToString writes "{}".
							packer.PackProtocolBase (Leader ?? new DB_HERO_DATA (), false);
						}

						/// <summary>
						/// unpackID must match the packID used to build the buffer, or every field
						/// is read four bytes off.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}

						/// <summary>
						/// Reads the fields in the order PackMembers writes them. Leader is read
						/// without an ID because it was packed with false.
						/// </summary>
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							InviteID = Unpacker.Get_string ();
							Name = Unpacker.Get_string ();
							Level = Unpacker.Get_byte ();
							Type = Unpacker.Get_byte ();
							LoginTime = Unpacker.Get_int64();
							Leader = Unpacker.GetProtocolBase<DB_HERO_DATA>(false);
						}

						/// <summary>
						/// Level, Type and LoginTime are printed in lowercase hex. A record with
						/// Level 16, Type 1 and LoginTime 4096 prints "10,1,1000," for those three
						/// fields.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += InviteID + ",";
							ret += Name + ",";
							ret += Level.ToString ("x") + ",";
							ret += Type.ToString ("x") + ",";
							ret += LoginTime.ToString ("x") + ",";
							ret += "{"+(Leader != null ? Leader.ToString () : string.Empty)+"},";
							return ret;
						}

						/// <summary>
						/// Parses the fields in the same order DefaultToString writes them and
						/// returns false at the first one that fails. Empty input returns true and
						/// changes nothing.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseString(ref p, ref InviteID))
								return false;
							if (!ProtocolBase.ParseString(ref p, ref Name))
								return false;
							if (!ProtocolBase.ParseByte(ref p, ref Level))
								return false;
							if (!ProtocolBase.ParseByte(ref p, ref Type))
								return false;
							if (!ProtocolBase.ParseLong( ref p, ref LoginTime))
								return false;
							// Leader comes back through an out parameter, so a successful parse
							// replaces whatever Leader held before.
							if (!ProtocolBase.ParseProtocol(ref p, out Leader))
								return false;

							return true;
						}
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'TheRequestMate'
	                public class M2C_RequestMate: ProtocolBase
	                {
	                    /// <summary>
	                    /// All three arrays start empty, so a new message packs with no entries
	                    /// instead of meeting null.
	                    /// </summary>
	                    public DB_MATE_DATA[] Mates = new DB_MATE_DATA[0];
	                    public M2C_DB_FRIEND_DATA[] Friends = new M2C_DB_FRIEND_DATA[0];
	                    /// <summary>
	                    /// A plain string array, packed and printed the same way as the other
	                    /// string lists in this file.
	                    /// </summary>
	                    public string[] DelFriends = new string[0];

	                    public M2C_RequestMate ()
	                    {
	                        // Sets the ID that DefaultPack writes when packID is true.
	                        ID = ProtocolID.M2C_RequestMate;
	                    }
	                    
	                    /// <summary>
	                    /// Fills a new instance from the base members followed by the Mates,
	                    /// Friends and DelFriends arrays, in that order.
	                    /// </summary>
	                    public static M2C_RequestMate Load( byte[] UnpackData )
	                    {
	                        M2C_RequestMate ret = new M2C_RequestMate ();
	                        ret.Unpack (UnpackData);
	                        return ret;
	                    }
	                    
	                    /// <summary>
	                    /// Builds the instance from text in the order DefaultToString writes it.
	                    /// </summary>
	                    public static M2C_RequestMate Load(string p)
	                    {
	                        M2C_RequestMate ret = new M2C_RequestMate ();
	                        ret.Parse (p);
	                        return ret;
	                    }
	                    
	                    /// <summary>
	                    /// Writes an optional ID, then the members, and stores the bytes in Data.
	                    /// </summary>
	                    public override void DefaultPack(bool packID)
	                    {
	                        BinaryPacker Packer = new BinaryPacker ();
	                        if (packID) {
	                            Packer.PackU32 ((uint)ID);
	                        }
	                        PackMembers (ref Packer);
	                        Data = Packer.GetBuffer ();
	                    }

	                    /// <summary>
	                    /// The three arrays are packed in a fixed order. UnpackMembers reads Mates,
	                    /// then Friends, then DelFriends, so the two methods must change together.
	                    /// </summary>
	                    public override void PackMembers(ref BinaryPacker packer)
	                    {
	                        base.PackMembers (ref packer);
	                        packer.PackArray(Mates);
	                        packer.PackArray(Friends);
	                        packer.PackArray(DelFriends);
	                    }
	                    
	                    /// <summary>
	                    /// The ID is read only when unpackID is true. The flag has to match how the
	                    /// buffer was packed.
	                    /// </summary>
	                    public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
	                    {
	                        BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
	                        if (unpackID) {
	                            ID = (ProtocolID)Unpacker.GetU32 ();
	                        }
	                        UnpackMembers (ref Unpacker);
	                        UnpackedIndex = Unpacker.Index;
	                    }
	                    
	                    /// <summary>
	                    /// Mates and Friends are read as arrays of nested records. DelFriends is
	                    /// read as a plain string array.
	                    /// </summary>
	                    public override void UnpackMembers(ref BinaryUnpacker Unpacker)
	                    {
	                        base.UnpackMembers (ref Unpacker);
	                        Mates = Unpacker.GetArray_ProtocolBase<DB_MATE_DATA>();
	                        Friends = Unpacker.GetArray_ProtocolBase<M2C_DB_FRIEND_DATA>();
	                        DelFriends = Unpacker.GetArray_string();
	                    }
	                    
	                    /// <summary>
	                    /// Each array's text is followed by a comma, which gives three comma-ended
	                    /// parts after any braced base text.
	                    /// </summary>
	                    public override string DefaultToString()
	                    {
	                        string ret = base.DefaultToString ();
	                        if (ret != string.Empty) {
	                            ret = "{"+ret+"},";
	                        }
	                        ret += ArrayToString(Mates) + ",";
	                        ret += ArrayToString(Friends) + ",";
	                        ret += ArrayToString(DelFriends) + ",";
	                        return ret;
	                    }
	                    
	                    /// <summary>
	                    /// Skips braced base text, then parses the three arrays in order and
	                    /// returns false at the first failure.
	                    /// </summary>
	                    public override bool DefaultParse(ref string p)
	                    {
	                        if (p == string.Empty) {
	                            return true;
	                        }
	                        if (p[0] == '{') {
	                            string s = p.Substring (1);
	                            if (base.DefaultParse (ref s)) {
	                                int i = s.IndexOf ("},");
	                                if (i >= 0) {
	                                    p = s.Substring (i + 2);
	                                }
	                            }
	                        }
	                        // The element type is named explicitly here. The other two calls infer
	                        // theirs from their out arguments.
	                        if (!ProtocolBase.ParseArray<DB_MATE_DATA>(ref p, out Mates))
	                            return false;
	                        if (!ProtocolBase.ParseArray(ref p, out Friends))
	                            return false;
	                        if (!ProtocolBase.ParseArray(ref p, out DelFriends))
	                            return false;
	                        
	                        return true;
	                    }
	                    
	                }
					

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'TheRequestMember'
					public class C2M_RequestMember: ProtocolBase
					{

						
						/// <summary>
						/// This message adds no fields, so its body holds only the base members.
						/// </summary>
						public C2M_RequestMember ()
						{
							ID = ProtocolID.C2M_RequestMember;
						}
						
						/// <summary>
						/// The buffer holds only what the base reads, plus the ID when Unpack is
						/// told to expect one.
						/// </summary>
						public static C2M_RequestMember Load( byte[] UnpackData )
						{
							C2M_RequestMember ret = new C2M_RequestMember ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// The text form is either empty or the braced base part.
						/// </summary>
						public static C2M_RequestMember Load(string p)
						{
							C2M_RequestMember ret = new C2M_RequestMember ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// With packID true, Data holds the 32-bit ID followed by whatever the base
						/// packs.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// Only the base members are written. There is nothing here for
						/// UnpackMembers to mirror beyond the base call.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
						}
						
						/// <summary>
						/// Reads the optional ID and the base members, then records the end
						/// position in UnpackedIndex.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
						}
						
						/// <summary>
						/// Returns an empty string when the base text is empty. Otherwise it
						/// returns the base text wrapped as "{...},".
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							return ret;
						}
						
						/// <summary>
						/// Returns true for any input. The base text is parsed only when the string
						/// starts with a brace.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'M2A_RequestMember'
					public class M2A_RequestMember: ProtocolBase
					{
						/// <summary>
						/// Packed as a 64-bit value ahead of pInvite, and printed in lowercase hex,
						/// so 4096 appears as "1000".
						/// </summary>
						public long login_id;
						/// <summary>
						/// Starts as an empty string rather than null, so a new message packs and
						/// prints without a null check.
						/// </summary>
						public string pInvite = string.Empty;

						public M2A_RequestMember ()
						{
							// Sets the ID that DefaultPack can write ahead of the members.
							ID = ProtocolID.M2A_RequestMember;
						}
						
						/// <summary>
						/// Fills a new instance from the base members, then login_id, then pInvite.
						/// </summary>
						public static M2A_RequestMember Load( byte[] UnpackData )
						{
							M2A_RequestMember ret = new M2A_RequestMember ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Builds the instance from text in which login_id is written in hex.
						/// </summary>
						public static M2A_RequestMember Load(string p)
						{
							M2A_RequestMember ret = new M2A_RequestMember ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Writes an optional 32-bit ID, then the members, and keeps the bytes in
						/// Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// login_id comes before pInvite. UnpackMembers reads them in that order.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.Pack_int64(login_id);
							packer.Pack_string (pInvite);
						}
						
						/// <summary>
						/// unpackID must agree with the packID used when packing, or login_id is
						/// read from the ID bytes.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							login_id = Unpacker.Get_int64();
							pInvite = Unpacker.Get_string ();
						}
						
						/// <summary>
						/// login_id is printed in hex and pInvite as it stands, each followed by a
						/// comma.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += login_id.ToString ( "x" ) + ",";
							ret += pInvite + ",";
							return ret;
						}
						
						/// <summary>
						/// Skips braced base text, then parses login_id and pInvite in order and
						/// returns false if either fails.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseLong(ref p, ref login_id))
								return false;
							if (!ProtocolBase.ParseString(ref p, ref pInvite))
								return false;
							
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'A2M_RequestMember'
					// A获取需要更新的征友列表
					public class A2M_RequestMember: ProtocolBase
					{
						/// <summary>
						/// Packed as the first member after the base, ahead of the six arrays.
						/// </summary>
						public long login_id;
						/// <summary>
						/// The six arrays are packed, read and printed one after another. Nothing
						/// in this class checks that their lengths match.
						/// </summary>
						public string[] pName = new string[0];
						public string[] pInviteID = new string[0];
						public byte[] cLevel= new byte[0];
						public long[] lLoginTime = new long[0];
						public byte[] cType = new byte[0];
						/// <summary>
						/// An array of nested records, read with GetArray_ProtocolBase, unlike the
						/// primitive arrays before it.
						/// </summary>
						public M2C_DB_ADVENTURER_DATA[] adventurers = new M2C_DB_ADVENTURER_DATA[0];

						public A2M_RequestMember ()
						{
							// Sets the ID that DefaultPack writes first when packID is true.
							ID = ProtocolID.A2M_RequestMember;
						}
						
						/// <summary>
						/// Fills a new instance from bytes laid out as the base members, login_id
						/// and the six arrays.
						/// </summary>
						public static A2M_RequestMember Load( byte[] UnpackData )
						{
							A2M_RequestMember ret = new A2M_RequestMember ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Builds the instance from text in the order DefaultToString writes it.
						/// </summary>
						public static A2M_RequestMember Load(string p)
						{
							A2M_RequestMember ret = new A2M_RequestMember ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Writes an optional ID, then the members, and stores the bytes in Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// The order here (login_id, pName, pInviteID, cLevel, lLoginTime, cType,
						/// adventurers) is the binary layout. UnpackMembers must follow it exactly.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.Pack_int64(login_id);
							packer.PackArray (pName);
							packer.PackArray (pInviteID);
							packer.PackArray (cLevel);
							packer.PackArray (lLoginTime);
							packer.PackArray (cType);
							packer.PackArray (adventurers);
						}
						
						/// <summary>
						/// The ID is read only when unpackID is true. UnpackedIndex records where
						/// the last array ended.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						/// <summary>
						/// Each array reader must match the element type that was packed in that
						/// slot: strings, strings, bytes, 64-bit values, bytes, then nested
						/// records.
						/// </summary>
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							login_id = Unpacker.Get_int64();
							pName = Unpacker.GetArray_string ();
							pInviteID = Unpacker.GetArray_string ();
							cLevel = Unpacker.GetArray_byte ();
							lLoginTime = Unpacker.GetArray_int64 ();
							cType = Unpacker.GetArray_byte ();
							adventurers = Unpacker.GetArray_ProtocolBase<M2C_DB_ADVENTURER_DATA>();
						}
						
						/// <summary>
						/// login_id is printed in hex, and each array is printed through
						/// ArrayToString followed by a comma.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += login_id.ToString ( "x" ) + ",";
							ret += ArrayToString(pName) + ",";
							ret += ArrayToString(pInviteID) + ",";
							ret += ArrayToString(cLevel) + ",";
							ret += ArrayToString(lLoginTime) + ",";
							ret += ArrayToString(cType) + ",";
							ret += ArrayToString(adventurers) + ",";
							return ret;
						}
						
						/// <summary>
						/// Parses login_id and then the six arrays in written order. It returns
						/// false at the first failure and true for empty input.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseLong(ref p, ref login_id))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out pName))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out pInviteID))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out cLevel))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out lLoginTime))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out cType))
								return false;
							if (!ProtocolBase.ParseArray<M2C_DB_ADVENTURER_DATA>(ref p, out adventurers))
								return false;
							return true;
						}
						
					}

					// DO NOT MODIFY, AUTO EXPORTED BY 'DB/common/protocols/GameServer.xls' - 'M2C_RequestMember'
					public class M2C_RequestMember: ProtocolBase
					{
						/// <summary>
						/// The same six arrays, in the same order, as in A2M_RequestMember, but
						/// without a leading login_id.
						/// </summary>
						public string[] pName = new string[0];
						public string[] pInviteID = new string[0];
						public byte[] cLevel= new byte[0];
						public long[] lLoginTime = new long[0];
						public byte[] cType = new byte[0];
						/// <summary>
						/// The only array of nested records. It is packed last and read with
						/// GetArray_ProtocolBase.
						/// </summary>
						public M2C_DB_ADVENTURER_DATA[] adventurers = new M2C_DB_ADVENTURER_DATA[0];

						public M2C_RequestMember ()
						{
							// Sets the ID that DefaultPack writes first when packID is true.
							ID = ProtocolID.M2C_RequestMember;
						}
						
						/// <summary>
						/// Fills a new instance from the base members followed by the six arrays.
						/// </summary>
						public static M2C_RequestMember Load( byte[] UnpackData )
						{
							M2C_RequestMember ret = new M2C_RequestMember ();
							ret.Unpack (UnpackData);
							return ret;
						}
						
						/// <summary>
						/// Builds the instance from the text form written by DefaultToString.
						/// </summary>
						public static M2C_RequestMember Load(string p)
						{
							M2C_RequestMember ret = new M2C_RequestMember ();
							ret.Parse (p);
							return ret;
						}
						
						/// <summary>
						/// Writes an optional ID, then the members, and stores the bytes in Data.
						/// </summary>
						public override void DefaultPack(bool packID)
						{
							BinaryPacker Packer = new BinaryPacker ();
							if (packID) {
								Packer.PackU32 ((uint)ID);
							}
							PackMembers (ref Packer);
							Data = Packer.GetBuffer ();
						}

						/// <summary>
						/// Array order here is the binary layout, and UnpackMembers must read the
						/// same sequence. The layout is that of A2M_RequestMember with login_id
						/// dropped.
						/// </summary>
						public override void PackMembers(ref BinaryPacker packer)
						{
							base.PackMembers (ref packer);
							packer.PackArray (pName);
							packer.PackArray (pInviteID);
							packer.PackArray (cLevel);
							packer.PackArray (lLoginTime);
							packer.PackArray (cType);
							packer.PackArray (adventurers);
						}
						
						/// <summary>
						/// unpackID must match packID. Otherwise the four ID bytes are taken as the
						/// start of pName.
						/// </summary>
						public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
						{
							BinaryUnpacker Unpacker = new BinaryUnpacker (UnpackData);
							if (unpackID) {
								ID = (ProtocolID)Unpacker.GetU32 ();
							}
							UnpackMembers (ref Unpacker);
							UnpackedIndex = Unpacker.Index;
						}
						
						/// <summary>
						/// Reads the six arrays with element types matching the packed slots,
						/// replacing each array as a whole.
						/// </summary>
						public override void UnpackMembers(ref BinaryUnpacker Unpacker)
						{
							base.UnpackMembers (ref Unpacker);
							pName = Unpacker.GetArray_string ();
							pInviteID = Unpacker.GetArray_string ();
							cLevel = Unpacker.GetArray_byte ();
							lLoginTime = Unpacker.GetArray_int64 ();
							cType = Unpacker.GetArray_byte ();
							adventurers = Unpacker.GetArray_ProtocolBase<M2C_DB_ADVENTURER_DATA>();
						}
						
						/// <summary>
						/// Prints any braced base text, then each array followed by a comma, in
						/// packing order.
						/// </summary>
						public override string DefaultToString()
						{
							string ret = base.DefaultToString ();
							if (ret != string.Empty) {
								ret = "{"+ret+"},";
							}
							ret += ArrayToString(pName) + ",";
							ret += ArrayToString(pInviteID) + ",";
							ret += ArrayToString(cLevel) + ",";
							ret += ArrayToString(lLoginTime) + ",";
							ret += ArrayToString(cType) + ",";
							ret += ArrayToString(adventurers) + ",";
							return ret;
						}
						
						/// <summary>
						/// Parses the six arrays in written order. It returns false at the first
						/// failure and true for empty input.
						/// </summary>
						public override bool DefaultParse(ref string p)
						{
							if (p == string.Empty) {
								return true;
							}
							if (p[0] == '{') {
								string s = p.Substring (1);
								if (base.DefaultParse (ref s)) {
									int i = s.IndexOf ("},");
									if (i >= 0) {
										p = s.Substring (i + 2);
									}
								}
							}
							if (!ProtocolBase.ParseArray(ref p, out pName))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out pInviteID))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out cLevel))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out lLoginTime))
								return false;
							if (!ProtocolBase.ParseArray(ref p, out cType))
								return false;
							if (!ProtocolBase.ParseArray<M2C_DB_ADVENTURER_DATA>(ref p, out adventurers))
								return false;
							return true;
						}
						
					}



				}
			}
		}
	}
}
