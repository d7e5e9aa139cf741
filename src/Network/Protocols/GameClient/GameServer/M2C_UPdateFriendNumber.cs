/*
 * Message carrying a single 64-bit friend number, with the same layout as C2M_UpdateFriendNumber
 * but its own protocol ID. The binary form is an optional 32-bit ID followed by lFriendNumber as
 * an int64; unpacking reads it back and records the bytes consumed in UnpackedIndex. The text form
 * is any braced base text, then the number in lowercase hex and a comma.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class M2C_UPdateFriendNumber : ProtocolBase {

		public long lFriendNumber;

		public M2C_UPdateFriendNumber() {
			ID = ProtocolID.M2C_UPdateFriendNumber;
		}
				
		public static M2C_UPdateFriendNumber Load(byte[] UnpackData) {
			M2C_UPdateFriendNumber p = new M2C_UPdateFriendNumber();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_UPdateFriendNumber Load(string p) {
			M2C_UPdateFriendNumber packet = new M2C_UPdateFriendNumber();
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

		/// <summary>
		/// When unpackID is false, no ID is read, so the buffer must start directly at the base
		/// fields; ID then keeps the value set by the constructor.
		/// </summary>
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

			str += lFriendNumber.ToString("x") + ",";
			return str;
		}

		/// <summary>
		/// Empty text succeeds and leaves lFriendNumber unchanged.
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

			if (ParseLong(ref p, ref lFriendNumber) == false) {
				return false;
			}

			return true;
		}
	}
}
