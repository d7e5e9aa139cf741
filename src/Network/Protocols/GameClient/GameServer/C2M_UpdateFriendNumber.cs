/*
 * Message carrying a single 64-bit friend number. Binary packing writes an optional 32-bit ID and
 * then lFriendNumber as an int64; unpacking mirrors that and stores the number of bytes consumed
 * in UnpackedIndex. The text form is the braced base text, if any, followed by the number in
 * lowercase hex and a comma.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class C2M_UpdateFriendNumber : ProtocolBase {

		public long lFriendNumber;

		public C2M_UpdateFriendNumber() {
			ID = ProtocolID.C2M_UpdateFriendNumber;
		}
				
		public static C2M_UpdateFriendNumber Load(byte[] UnpackData) {
			C2M_UpdateFriendNumber p = new C2M_UpdateFriendNumber();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_UpdateFriendNumber Load(string p) {
			C2M_UpdateFriendNumber packet = new C2M_UpdateFriendNumber();
			packet.Parse(p);
			return packet;
		}

		public override void DefaultPack(bool packID) {
			BinaryPacker packer = new BinaryPacker();
			if (packID == true) {
				packer.PackU32((UInt32)ID);
			}
			PackMembers(ref packer);
			Data = packer.GetBuffer();
		}

		public override void PackMembers(ref BinaryPacker packer) {
			base.PackMembers(ref packer);
			packer.Pack_int64(lFriendNumber);
		}

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID) {
			BinaryUnpacker packer = new BinaryUnpacker(UnpackData);
			if (unpackID == true) {
				ID = (ProtocolID)packer.GetU32();
			}
			UnpackMembers(ref packer);
			 this.UnpackedIndex = packer.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
			base.UnpackMembers(ref Unpacker);
			lFriendNumber = Unpacker.Get_int64();
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			// Hex without a prefix, so 255 is written as "ff,"; ParseLong in DefaultParse consumes
			// this field at the same position.
			str += lFriendNumber.ToString("x") + ",";
			return str;
		}

		public override bool DefaultParse(ref string p) {
			if (p == string.Empty) {
				return true;
			}

			if (p[0] == '{') {
				string content = p.Substring(1);
				if (base.DefaultParse(ref content)) {
					int index = content.IndexOf("},");
					if (index >= 0) {
						p = content.Substring(index + 2);
					}
				}
			}

			// A failed number parse returns false, and p may already have been advanced past the
			// base text.
			if (ParseLong(ref p, ref lFriendNumber) == false) {
				return false;
			}

			return true;
		}
	}
}
