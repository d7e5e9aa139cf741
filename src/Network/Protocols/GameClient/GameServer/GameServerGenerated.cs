/*
 * Defines message classes built on ProtocolBase that convert a fixed set of fields to a binary
 * buffer and to a comma-separated text form, and back again. Each class follows one pattern. The
 * constructor sets its ProtocolID, and the two Load methods build an instance and hand bytes to
 * Unpack or text to Parse. DefaultPack and DefaultUnpack wrap a BinaryPacker or BinaryUnpacker
 * around PackMembers and UnpackMembers, and DefaultToString and DefaultParse do the same job for
 * text. Members go out base-first and then in declaration order, and every reader must consume
 * them in exactly that order and width. Nested messages and record arrays reuse the same machinery
 * through PackProtocolBase, PackArray, ParseProtocol and ParseArray.
 */
using System;
using TELRELIN.Network.Protocols.GameClient;
namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
/// <summary>
/// Has no fields of its own. Its binary form is the optional ID plus whatever the base writes, and
/// its text form stays empty unless the base produces text.
/// </summary>
public class C2M_PointRecord : ProtocolBase {
	public C2M_PointRecord() {
		ID = ProtocolID.C2M_PointRecord;
	}
	/// <summary>
	/// Starts from a fresh instance, so ID already holds this class's value before Unpack runs. If
	/// DefaultUnpack is then reached with unpackID true, the ID read from the data replaces it.
	/// </summary>
	public static new C2M_PointRecord Load(byte[] UnpackData) {
		C2M_PointRecord Instance = new C2M_PointRecord();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new C2M_PointRecord Load(string p) {
		C2M_PointRecord Instance = new C2M_PointRecord();
		Instance.Parse(p);
		return Instance;
	}
	/// <summary>
	/// Writes the ID as a 32-bit unsigned value ahead of the members only when packID is true. The
	/// reader must call DefaultUnpack with the same flag, or every later field is read four bytes
	/// off.
	/// </summary>
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		// Each call builds a new packer, so Data is replaced by this buffer rather than appended
		// to.
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
	}
	/// <summary>
	/// Reads in the same order DefaultPack wrote: the optional ID, then base members, then own
	/// members.
	/// </summary>
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		// UnpackedIndex keeps the unpacker's Index after the last member, so the caller can see
		// how far into UnpackData this message reached.
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
	}
	/// <summary>
	/// Any base text is wrapped as {base}, so that DefaultParse can recognise it by the leading
	/// brace and skip past the first }, that follows it.
	/// </summary>
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		return p;
	}
	/// <summary>
	/// An empty string counts as success and leaves every field at its current value.
	/// </summary>
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		// The base parses a copy with the brace removed. The copy is passed by ref, so the search
		// for }, starts wherever the base left it. For example, if the base reads 'a,' from
		// '{a,},ff,', the copy becomes '},ff,', endIndex is 0 and p resumes at 'ff,'.
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				// If the base returns false or no }, is found, p is not reassigned and keeps its
				// leading brace.
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// With no own fields to read, this returns true whether or not the bracketed base part was
		// consumed.
		return true;
	}
}
/// <summary>
/// Carries a 64-bit value and a list of point records.
/// </summary>
public class M2C_PointRecord : ProtocolBase {
	/// <summary>
	/// Written as a 64-bit integer in binary and as lowercase hex in text, so 255 becomes 'ff,'.
	/// </summary>
	public long now;
	/// <summary>
	/// Starts as a zero-length array rather than null, so a message that never sets it still has a
	/// defined empty list to pack or print.
	/// </summary>
	public DB_POINT_RECORD[] point_records = new DB_POINT_RECORD[0];
	public M2C_PointRecord() {
		ID = ProtocolID.M2C_PointRecord;
	}
	public static new M2C_PointRecord Load(byte[] UnpackData) {
		M2C_PointRecord Instance = new M2C_PointRecord();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new M2C_PointRecord Load(string p) {
		M2C_PointRecord Instance = new M2C_PointRecord();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	/// <summary>
	/// This order is the wire order: now before point_records, matching UnpackMembers line for
	/// line.
	/// </summary>
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		packer.Pack_int64(now);
		packer.PackArray(point_records);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		now = Unpacker.Get_int64();
		// The field takes whatever array GetArray_ProtocolBase returns, so an array assigned
		// before unpacking is dropped.
		point_records = Unpacker.GetArray_ProtocolBase<DB_POINT_RECORD>();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// Negative values print in two's-complement hex, so -1 becomes 'ffffffffffffffff'.
		p = p + now.ToString("x") + ",";
		p = p + ProtocolBase.ArrayToString(point_records) + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// Fields are read in the order DefaultToString wrote them. The first failure returns
		// false; fields already read stay assigned and later ones are not touched.
		if (!ProtocolBase.ParseLong(ref p, ref now)) {
			return false;
		}
		// point_records is an out argument, so on any normal return it has been reassigned, even
		// when ParseArray reports false.
		if (!ProtocolBase.ParseArray<DB_POINT_RECORD>(ref p, out point_records)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Same empty layout as C2M_PointRecord, differing only in the ID the constructor sets.
/// </summary>
public class C2M_AwardRecord : ProtocolBase {
	public C2M_AwardRecord() {
		ID = ProtocolID.C2M_AwardRecord;
	}
	public static new C2M_AwardRecord Load(byte[] UnpackData) {
		C2M_AwardRecord Instance = new C2M_AwardRecord();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new C2M_AwardRecord Load(string p) {
		C2M_AwardRecord Instance = new C2M_AwardRecord();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		return true;
	}
}
/// <summary>
/// Carries one array of award records and nothing else of its own.
/// </summary>
public class M2C_AwardReocrd : ProtocolBase {
	/// <summary>
	/// Initialised to an empty array so a fresh message packs and prints a zero-length list.
	/// </summary>
	public DB_AWARD_RECORD[] AwardRecords = new DB_AWARD_RECORD[0];
	public M2C_AwardReocrd() {
		ID = ProtocolID.M2C_AwardReocrd;
	}
	public static new M2C_AwardReocrd Load(byte[] UnpackData) {
		M2C_AwardReocrd Instance = new M2C_AwardReocrd();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new M2C_AwardReocrd Load(string p) {
		M2C_AwardReocrd Instance = new M2C_AwardReocrd();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The array is the only own member, so it comes straight after the base part in binary.
		packer.PackArray(AwardRecords);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		// Replaced wholesale by the array the unpacker builds from the stream.
		AwardRecords = Unpacker.GetArray_ProtocolBase<DB_AWARD_RECORD>();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// Because a comma is always appended, the text form is never empty, even when the array
		// and the base part contribute nothing.
		p = p + ProtocolBase.ArrayToString(AwardRecords) + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// AwardRecords is an out argument, so it is overwritten on any normal return, failure
		// included.
		if (!ProtocolBase.ParseArray<DB_AWARD_RECORD>(ref p, out AwardRecords)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Carries one text field, written after the base part.
/// </summary>
public class C2M_FinishTutorial : ProtocolBase {
	/// <summary>
	/// Starts as string.Empty so Pack_string and DefaultToString get a non-null value on a fresh
	/// message.
	/// </summary>
	public string pInvite = string.Empty;
	public C2M_FinishTutorial() {
		ID = ProtocolID.C2M_FinishTutorial;
	}
	public static new C2M_FinishTutorial Load(byte[] UnpackData) {
		C2M_FinishTutorial Instance = new C2M_FinishTutorial();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new C2M_FinishTutorial Load(string p) {
		C2M_FinishTutorial Instance = new C2M_FinishTutorial();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The string is the only own member, so its encoding directly follows the base members.
		packer.Pack_string(pInvite);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		// The value read here replaces pInvite entirely.
		pInvite = Unpacker.Get_string();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// pInvite is appended as-is with no escaping, so any comma inside it sits in the text
		// right beside the separator that follows.
		p = p + pInvite + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// Reads the string back from the position left by the base step; a false result ends
		// parsing.
		if (!ProtocolBase.ParseString(ref p, ref pInvite)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Bundles a nested resources message with four arrays: heroes, plain 32-bit map values, hero books
/// and point records.
/// </summary>
public class M2C_FinishTutorial : ProtocolBase {
	/// <summary>
	/// Created up front so DefaultToString can call resources.ToString() on a fresh instance
	/// without a null reference.
	/// </summary>
	public M2C_Resources resources = new M2C_Resources();
	public DB_HERO_DATA[] heros = new DB_HERO_DATA[0];
	/// <summary>
	/// Plain 32-bit values. They are packed through PackArray like the record arrays but read back
	/// with GetArray_uint32 instead of the ProtocolBase array reader.
	/// </summary>
	public uint[] map = new uint[0];
	public DB_HEROBOOK_DATA[] herobooks = new DB_HEROBOOK_DATA[0];
	public DB_POINT_RECORD[] point_record = new DB_POINT_RECORD[0];
	public M2C_FinishTutorial() {
		ID = ProtocolID.M2C_FinishTutorial;
	}
	public static new M2C_FinishTutorial Load(byte[] UnpackData) {
		M2C_FinishTutorial Instance = new M2C_FinishTutorial();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new M2C_FinishTutorial Load(string p) {
		M2C_FinishTutorial Instance = new M2C_FinishTutorial();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	/// <summary>
	/// The five members go out in declaration order. UnpackMembers and DefaultParse walk the same
	/// sequence, so a new field must go in at the same position in all three.
	/// </summary>
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The false argument is mirrored by GetProtocolBase<M2C_Resources>(false) in
		// UnpackMembers. The two must match, or the arrays that follow will not line up.
		packer.PackProtocolBase(resources, false);
		packer.PackArray(heros);
		packer.PackArray(map);
		packer.PackArray(herobooks);
		packer.PackArray(point_record);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		// resources is reassigned to the object GetProtocolBase returns, not filled in place.
		resources = Unpacker.GetProtocolBase<M2C_Resources>(false);
		heros = Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
		// map uses the uint32 reader to match how its elements were written; every other array
		// here holds ProtocolBase records.
		map = Unpacker.GetArray_uint32();
		herobooks = Unpacker.GetArray_ProtocolBase<DB_HEROBOOK_DATA>();
		point_record = Unpacker.GetArray_ProtocolBase<DB_POINT_RECORD>();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// The braces let ParseProtocol find where the nested text ends.
		p = p + "{" + resources.ToString() + "},";
		// Each array is followed by its own comma, in the same order DefaultParse reads them.
		p = p + ProtocolBase.ArrayToString(heros) + ",";
		p = p + ProtocolBase.ArrayToString(map) + ",";
		p = p + ProtocolBase.ArrayToString(herobooks) + ",";
		p = p + ProtocolBase.ArrayToString(point_record) + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// The nested block comes first, then the four arrays. A failure at any step returns false,
		// and the arrays after that step keep their previous contents.
		if (!ProtocolBase.ParseProtocol<M2C_Resources>(ref p, out resources)) {
			return false;
		}
		if (!ProtocolBase.ParseArray<DB_HERO_DATA>(ref p, out heros)) {
			return false;
		}
		// No type argument is given here; map's uint[] type decides which element parser applies.
		if (!ProtocolBase.ParseArray(ref p, out map)) {
			return false;
		}
		if (!ProtocolBase.ParseArray<DB_HEROBOOK_DATA>(ref p, out herobooks)) {
			return false;
		}
		if (!ProtocolBase.ParseArray<DB_POINT_RECORD>(ref p, out point_record)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Same single-string layout as C2M_FinishTutorial; only the ID set by the constructor differs.
/// </summary>
public class C2M_InputInviteCode : ProtocolBase {
	public string pInvite = string.Empty;
	public C2M_InputInviteCode() {
		ID = ProtocolID.C2M_InputInviteCode;
	}
	public static new C2M_InputInviteCode Load(byte[] UnpackData) {
		C2M_InputInviteCode Instance = new C2M_InputInviteCode();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new C2M_InputInviteCode Load(string p) {
		C2M_InputInviteCode Instance = new C2M_InputInviteCode();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// Writes the one string after the base members, so the binary form is the optional ID,
		// base part, then pInvite.
		packer.Pack_string(pInvite);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		pInvite = Unpacker.Get_string();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// As in C2M_FinishTutorial, the string goes into the text unescaped, followed by a comma.
		p = p + pInvite + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// Reads the string back; an empty input string has already returned true with pInvite
		// unchanged.
		if (!ProtocolBase.ParseString(ref p, ref pInvite)) {
			return false;
		}
		return true;
	}
}
}


namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
/// <summary>
/// Carries eight numeric fields: two 64-bit integers, one unsigned 32-bit value and five signed
/// 32-bit values.
/// </summary>
public class M2A_DecPointsLog : ProtocolBase {
	public long id;
	public long lLoginID;
	public uint uMallID;
	public int nCostPoint;
	public int nPayPoint;
	public int nPayFreePoint;
	public int nRemainPoint;
	public int nRemainFreePoint;
	public M2A_DecPointsLog() {
		ID = ProtocolID.M2A_DecPointsLog;
	}
	public static new M2A_DecPointsLog Load(byte[] UnpackData) {
		M2A_DecPointsLog Instance = new M2A_DecPointsLog();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new M2A_DecPointsLog Load(string p) {
		M2A_DecPointsLog Instance = new M2A_DecPointsLog();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	/// <summary>
	/// Binary order after the base part: id, lLoginID, uMallID, then the five signed points fields.
	/// UnpackMembers reads the same widths in the same order.
	/// </summary>
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		packer.Pack_int64(id);
		packer.Pack_int64(lLoginID);
		packer.Pack_uint32(uMallID);
		packer.Pack_int32(nCostPoint);
		packer.Pack_int32(nPayPoint);
		packer.Pack_int32(nPayFreePoint);
		packer.Pack_int32(nRemainPoint);
		packer.Pack_int32(nRemainFreePoint);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		// Each getter's width must match its packer call, or every field after the mismatch reads
		// shifted bytes.
		id = Unpacker.Get_int64();
		lLoginID = Unpacker.Get_int64();
		uMallID = Unpacker.Get_uint32();
		nCostPoint = Unpacker.Get_int32();
		nPayPoint = Unpacker.Get_int32();
		nPayFreePoint = Unpacker.Get_int32();
		nRemainPoint = Unpacker.Get_int32();
		nRemainFreePoint = Unpacker.Get_int32();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// Each value prints as unpadded lowercase hex followed by a comma. For example, uMallID
		// 4096 gives '1000,' and nCostPoint -2 gives 'fffffffe,'.
		p = p + id.ToString("x") + ",";
		p = p + lLoginID.ToString("x") + ",";
		p = p + uMallID.ToString("x") + ",";
		p = p + nCostPoint.ToString("x") + ",";
		p = p + nPayPoint.ToString("x") + ",";
		p = p + nPayFreePoint.ToString("x") + ",";
		p = p + nRemainPoint.ToString("x") + ",";
		p = p + nRemainFreePoint.ToString("x") + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// Each parser matches its field's type and its place in DefaultToString. The first one
		// that fails returns false and leaves the remaining fields as they were.
		if (!ProtocolBase.ParseLong(ref p, ref id)) {
			return false;
		}
		if (!ProtocolBase.ParseLong(ref p, ref lLoginID)) {
			return false;
		}
		if (!ProtocolBase.ParseUInt(ref p, ref uMallID)) {
			return false;
		}
		if (!ProtocolBase.ParseInt(ref p, ref nCostPoint)) {
			return false;
		}
		if (!ProtocolBase.ParseInt(ref p, ref nPayPoint)) {
			return false;
		}
		if (!ProtocolBase.ParseInt(ref p, ref nPayFreePoint)) {
			return false;
		}
		if (!ProtocolBase.ParseInt(ref p, ref nRemainPoint)) {
			return false;
		}
		if (!ProtocolBase.ParseInt(ref p, ref nRemainFreePoint)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Carries two single-byte values and a 32-bit count.
/// </summary>
public class M2A_OnlineCount : ProtocolBase {
	public byte cSetID;
	public byte csubSetID;
	public int nCount;
	public M2A_OnlineCount() {
		ID = ProtocolID.M2A_OnlineCount;
	}
	public static new M2A_OnlineCount Load(byte[] UnpackData) {
		M2A_OnlineCount Instance = new M2A_OnlineCount();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new M2A_OnlineCount Load(string p) {
		M2A_OnlineCount Instance = new M2A_OnlineCount();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The two bytes come before the count, so the count starts two bytes after the base part.
		packer.Pack_byte(cSetID);
		packer.Pack_byte(csubSetID);
		packer.Pack_int32(nCount);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		cSetID = Unpacker.Get_byte();
		csubSetID = Unpacker.Get_byte();
		nCount = Unpacker.Get_int32();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// Byte values print without padding, so 10 becomes 'a' and 255 becomes 'ff'.
		p = p + cSetID.ToString("x") + ",";
		p = p + csubSetID.ToString("x") + ",";
		p = p + nCount.ToString("x") + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// Parsed with ParseByte to match the byte fields; order follows DefaultToString.
		if (!ProtocolBase.ParseByte(ref p, ref cSetID)) {
			return false;
		}
		if (!ProtocolBase.ParseByte(ref p, ref csubSetID)) {
			return false;
		}
		if (!ProtocolBase.ParseInt(ref p, ref nCount)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Has no fields of its own, like C2M_PointRecord; only the ID set by the constructor tells its
/// messages apart.
/// </summary>
public class A2M_UpdataActivity : ProtocolBase {
	public A2M_UpdataActivity() {
		ID = ProtocolID.A2M_UpdataActivity;
	}
	public static new A2M_UpdataActivity Load(byte[] UnpackData) {
		A2M_UpdataActivity Instance = new A2M_UpdataActivity();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new A2M_UpdataActivity Load(string p) {
		A2M_UpdataActivity Instance = new A2M_UpdataActivity();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		return true;
	}
}
/// <summary>
/// Carries a one-byte value followed by a 64-bit value.
/// </summary>
public class A2M_BackendDeleteData : ProtocolBase {
	public byte cType;
	public long lParam;
	public A2M_BackendDeleteData() {
		ID = ProtocolID.A2M_BackendDeleteData;
	}
	public static new A2M_BackendDeleteData Load(byte[] UnpackData) {
		A2M_BackendDeleteData Instance = new A2M_BackendDeleteData();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new A2M_BackendDeleteData Load(string p) {
		A2M_BackendDeleteData Instance = new A2M_BackendDeleteData();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The byte is written before the 64-bit value, and UnpackMembers reads them in that order.
		packer.Pack_byte(cType);
		packer.Pack_int64(lParam);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		cType = Unpacker.Get_byte();
		lParam = Unpacker.Get_int64();
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// With cType 3 and lParam 4096, the own part of the text is '3,1000,'.
		p = p + cType.ToString("x") + ",";
		p = p + lParam.ToString("x") + ",";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// cType is read first; if it fails, lParam keeps its previous value.
		if (!ProtocolBase.ParseByte(ref p, ref cType)) {
			return false;
		}
		if (!ProtocolBase.ParseLong(ref p, ref lParam)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Wraps one nested activity-award record.
/// </summary>
public class A2M_UpdataActivityAward : ProtocolBase {
	/// <summary>
	/// Created up front so ToString on a fresh message has an object to print.
	/// </summary>
	public DB_ACTIVITYAWARD_DATA activityAwardData = new DB_ACTIVITYAWARD_DATA();
	public A2M_UpdataActivityAward() {
		ID = ProtocolID.A2M_UpdataActivityAward;
	}
	public static new A2M_UpdataActivityAward Load(byte[] UnpackData) {
		A2M_UpdataActivityAward Instance = new A2M_UpdataActivityAward();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new A2M_UpdataActivityAward Load(string p) {
		A2M_UpdataActivityAward Instance = new A2M_UpdataActivityAward();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The false flag is mirrored by GetProtocolBase<DB_ACTIVITYAWARD_DATA>(false) in
		// UnpackMembers, and the two must stay equal.
		packer.PackProtocolBase(activityAwardData, false);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		activityAwardData = Unpacker.GetProtocolBase<DB_ACTIVITYAWARD_DATA>(false);
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// Wrapped in braces the same way as resources in M2C_FinishTutorial, and read back by
		// ParseProtocol in DefaultParse.
		p = p + "{" + activityAwardData.ToString() + "},";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// activityAwardData is an out argument, so it is replaced on any normal return, even when
		// parsing fails.
		if (!ProtocolBase.ParseProtocol<DB_ACTIVITYAWARD_DATA>(ref p, out activityAwardData)) {
			return false;
		}
		return true;
	}
}
/// <summary>
/// Wraps one nested adventurer record, using the same layout as A2M_UpdataActivityAward.
/// </summary>
public class A2M_UpdataAdventurer : ProtocolBase {
	public M2C_DB_ADVENTURER_DATA adventurerData = new M2C_DB_ADVENTURER_DATA();
	public A2M_UpdataAdventurer() {
		ID = ProtocolID.A2M_UpdataAdventurer;
	}
	public static new A2M_UpdataAdventurer Load(byte[] UnpackData) {
		A2M_UpdataAdventurer Instance = new A2M_UpdataAdventurer();
		Instance.Unpack(UnpackData);
		return Instance;
	}
	public static new A2M_UpdataAdventurer Load(string p) {
		A2M_UpdataAdventurer Instance = new A2M_UpdataAdventurer();
		Instance.Parse(p);
		return Instance;
	}
	public override void DefaultPack(bool packID) {
		BinaryPacker Packer = new BinaryPacker();
		if(packID) {
			Packer.PackU32((uint)ID);
		}
		PackMembers(ref Packer);
		Data = Packer.GetBuffer();
	}
	public override void PackMembers(ref BinaryPacker packer) {
		base.PackMembers(ref packer);
		// The false flag is mirrored by GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false) in
		// UnpackMembers.
		packer.PackProtocolBase(adventurerData, false);
	}
	public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
		BinaryUnpacker Unpacker = new BinaryUnpacker(UnpackData);
		if(unpackID) {
			ID = (ProtocolID)Unpacker.GetU32();
		}
		UnpackMembers(ref Unpacker);
		UnpackedIndex = Unpacker.Index;
	}
	public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
		base.UnpackMembers(ref Unpacker);
		adventurerData = Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false);
	}
	public override string DefaultToString() {
		string p = base.DefaultToString();
		if(p != string.Empty) {
			p = "{" + p + "},";
		}
		// The nested text is braced so ParseProtocol can find where it ends.
		p = p + "{" + adventurerData.ToString() + "},";
		return p;
	}
	public override bool DefaultParse(ref string p) {
		const string closeBrackets = "},";
		if (p == string.Empty) {
			return true;
		}
		if(p[0] == '{') {
			string originP = p.Substring(1);
			if (base.DefaultParse(ref originP)) {
				int endIndex = originP.IndexOf(closeBrackets);
				if (endIndex >= 0) {
					p = originP.Substring(endIndex + 2);
				}
			}
		}
		// adventurerData is overwritten through the out argument on any normal return; a false
		// result ends parsing.
		if (!ProtocolBase.ParseProtocol<M2C_DB_ADVENTURER_DATA>(ref p, out adventurerData)) {
			return false;
		}
		return true;
	}
}
}
