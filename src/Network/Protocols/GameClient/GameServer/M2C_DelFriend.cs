/*
 * Message carrying one friend ID string. The binary form is an optional 32-bit ID followed by
 * pFriendID; unpacking reads it back and records the bytes used in UnpackedIndex. The text form is
 * the braced base text, if any, then the ID and a comma.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class M2C_DelFriend : ProtocolBase {

		public string pFriendID = string.Empty;

		public M2C_DelFriend() {
			ID = ProtocolID.M2C_DelFriend;
		}
				
		public static M2C_DelFriend Load(byte[] UnpackData) {
			M2C_DelFriend p = new M2C_DelFriend();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_DelFriend Load(string p) {
			M2C_DelFriend packet = new M2C_DelFriend();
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
			packer.Pack_string(pFriendID);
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
			pFriendID = Unpacker.Get_string();
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			// The ID is appended as it is, with no quoting or escaping.
			str += pFriendID + ",";
			return str;
		}

		/// <summary>
		/// Returns true for empty input without touching pFriendID. Otherwise it skips any braced
		/// base text and returns whatever ParseString reports for the friend ID.
		/// </summary>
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

			if (ParseString(ref p, ref pFriendID) == false) {
				return false;
			}

			return true;
		}
	}
}
