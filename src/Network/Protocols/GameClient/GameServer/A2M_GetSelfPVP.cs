/*
 * Message carrying a login ID together with a full PVP record, in binary or text form. Packing
 * writes an optional 32-bit ID, then LoginID, then the nested DB_PVP_DATA. Unpacking reads the
 * same fields in the same order and records how far it read in UnpackedIndex. The text form lists
 * LoginID in lowercase hex, then the nested record wrapped in braces, and parsing consumes them in
 * that order.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class A2M_GetSelfPVP : ProtocolBase {

		public long LoginID;
		public DB_PVP_DATA PVPData = new DB_PVP_DATA();

		public A2M_GetSelfPVP() {
			ID = ProtocolID.A2M_GetSelfPVP;
		}
				
		public static A2M_GetSelfPVP Load(byte[] UnpackData) {
			A2M_GetSelfPVP p = new A2M_GetSelfPVP();
			p.Unpack(UnpackData);
			return p;
		}

		public static A2M_GetSelfPVP Load(string p) {
			A2M_GetSelfPVP packet = new A2M_GetSelfPVP();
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
			// The same false flag is passed to GetProtocolBase in UnpackMembers; the two calls
			// must agree, or the nested record is read from the wrong offset.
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
			LoginID = Unpacker.Get_int64();
			PVPData = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			str += LoginID.ToString("x") + ",";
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

			// A failure here or below returns false, but p may already have been advanced past any
			// braced base text.
			if (ParseLong(ref p, ref LoginID) == false) {
				return false;
			}
			if (ParseProtocol<DB_PVP_DATA>(ref p, out PVPData) == false) {
				return false;
			}

			return true;
		}
	}
}
