/*
 * Message carrying a login ID plus the invite ID, name and level that also open DB_PVP_DATA.
 * Binary packing writes an optional 32-bit ID, then LoginID as an int64, the two strings, and
 * Level as one byte. Unpacking reads them in the same order and sets UnpackedIndex to the bytes
 * consumed. Text output lists the same four fields with numbers in lowercase hex, and DefaultParse
 * reads them back in that order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class M2A_GetSelfPVP : ProtocolBase {

		public long LoginID;
		public string InviteID = string.Empty;
		public string Name = string.Empty;
		public byte Level;

		public M2A_GetSelfPVP() {
			ID = ProtocolID.M2A_GetSelfPVP;
		}
				
		public static M2A_GetSelfPVP Load(byte[] UnpackData) {
			M2A_GetSelfPVP p = new M2A_GetSelfPVP();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2A_GetSelfPVP Load(string p) {
			M2A_GetSelfPVP packet = new M2A_GetSelfPVP();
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
			packer.Pack_int64(LoginID);
			packer.Pack_string(InviteID);
			packer.Pack_string(Name);
			// Level is a single byte on the wire, so its range is 0 to 255.
			packer.Pack_byte(Level);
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
			LoginID = Unpacker.Get_int64();
			InviteID = Unpacker.Get_string();
			Name = Unpacker.Get_string();
			Level = Unpacker.Get_byte();
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			str += LoginID.ToString("x") + ",";
			str += InviteID + ",";
			str += Name + ",";
			str += Level.ToString("x") + ",";
			return str;
		}

		/// <summary>
		/// Empty text leaves the object as it is and returns true. Any braced base text is skipped
		/// before the four fields are parsed, and the first failing field returns false.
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

			if (ParseLong(ref p, ref LoginID) == false) {
				return false;
			}
			if (ParseString(ref p, ref InviteID) == false) {
				return false;
			}
			if (ParseString(ref p, ref Name) == false) {
				return false;
			}
			if (ParseByte(ref p, ref Level) == false) {
				return false;
			}

			return true;
		}
	}
}
