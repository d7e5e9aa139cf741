/*
 * Request message with no fields of its own. Its binary form is the optional 32-bit ID plus
 * whatever ProtocolBase writes, and its text form is only the base text in braces. Load builds an
 * instance either from bytes through Unpack or from text through Parse.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class C2M_GetSelfPVP : ProtocolBase {

		public C2M_GetSelfPVP() {
			ID = ProtocolID.C2M_GetSelfPVP;
		}
				
		public static C2M_GetSelfPVP Load(byte[] UnpackData) {
			C2M_GetSelfPVP p = new C2M_GetSelfPVP();
			p.Unpack(UnpackData);
			return p;
		}

		public static C2M_GetSelfPVP Load(string p) {
			C2M_GetSelfPVP packet = new C2M_GetSelfPVP();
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
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}
			return str;
		}

		/// <summary>
		/// An empty string counts as success and leaves the object as constructed. A leading brace
		/// is handed to the base parser, and p is then advanced past the first "}," that follows
		/// what the base parser left. Any other input also returns true without consuming anything.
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

			return true;
		}
	}
}
