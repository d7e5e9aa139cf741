/*
 * Message naming a login ID, a user ID and a friend ID. It is also the base class of
 * A2M_DelFriend, which reuses these fields under its own ID. The binary form is an optional 32-bit
 * ID, then login_id as an int64 and the two IDs as strings; unpacking reads them back in that
 * order and stores the end position in UnpackedIndex. The text form is login_id in hex and then
 * the two strings, each followed by a comma.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class M2A_DelFriend : ProtocolBase {

		public long login_id;
		public string pUserID = string.Empty;
		public string pFriendID = string.Empty;

		public M2A_DelFriend() {
			ID = ProtocolID.M2A_DelFriend;
		}
				
		public static M2A_DelFriend Load(byte[] UnpackData) {
			M2A_DelFriend p = new M2A_DelFriend();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2A_DelFriend Load(string p) {
			M2A_DelFriend packet = new M2A_DelFriend();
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

		/// <summary>
		/// A2M_DelFriend calls this through base.PackMembers, so changing the field order here
		/// changes the wire format of both messages.
		/// </summary>
		public override void PackMembers(ref BinaryPacker packer) {
			base.PackMembers(ref packer);
			packer.Pack_int64(login_id);
			packer.Pack_string(pUserID);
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
			login_id = Unpacker.Get_int64();
			pUserID = Unpacker.Get_string();
			pFriendID = Unpacker.Get_string();
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			str += login_id.ToString("x") + ",";
			str += pUserID + ",";
			str += pFriendID + ",";
			return str;
		}

		/// <summary>
		/// Empty input counts as success and leaves all three fields unchanged. Otherwise each
		/// field is parsed in turn, and the first failure returns false.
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

			if (ParseLong(ref p, ref login_id) == false) {
				return false;
			}
			if (ParseString(ref p, ref pUserID) == false) {
				return false;
			}
			if (ParseString(ref p, ref pFriendID) == false) {
				return false;
			}

			return true;
		}
	}
}
