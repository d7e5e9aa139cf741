/*
 * Message carrying one player's full PVP record as a nested DB_PVP_DATA. Binary packing writes an
 * optional 32-bit ID and then the record through PackProtocolBase; unpacking reads it back through
 * GetProtocolBase and stores the end position in UnpackedIndex. In text, the record's own ToString
 * output is wrapped in braces, and ParseProtocol reads it back.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class M2C_GetSelfPVP : ProtocolBase {

		public DB_PVP_DATA PVPData = new DB_PVP_DATA();

		public M2C_GetSelfPVP() {
			ID = ProtocolID.M2C_GetSelfPVP;
		}
				
		public static M2C_GetSelfPVP Load(byte[] UnpackData) {
			M2C_GetSelfPVP p = new M2C_GetSelfPVP();
			p.Unpack(UnpackData);
			return p;
		}

		public static M2C_GetSelfPVP Load(string p) {
			M2C_GetSelfPVP packet = new M2C_GetSelfPVP();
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
			// The false flag must match the one UnpackMembers passes, or the nested record is read
			// from the wrong place.
			packer.PackProtocolBase(PVPData, false);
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
			PVPData = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			str += "{" + PVPData.ToString() + "}" + ",";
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

			// Returns false on failure; because PVPData is an out argument, it is replaced by
			// whatever ParseProtocol assigns, even then.
			if (ParseProtocol<DB_PVP_DATA>(ref p, out PVPData) == false) {
				return false;
			}

			return true;
		}
	}
}
