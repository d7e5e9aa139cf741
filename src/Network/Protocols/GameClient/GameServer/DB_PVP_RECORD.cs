/*
 * Record of one PVP battle: when it happened, the attacker and defender IDs, whether the attack
 * failed, and a full DB_PVP_DATA snapshot of the rival. Packing writes an optional 32-bit ID, then
 * these five fields in order, with the rival as a nested object. Unpacking, text output and
 * parsing follow the same order. In text the flag becomes 1 or 0 and the rival is wrapped in
 * braces.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class DB_PVP_RECORD : ProtocolBase {

		public long RecordTime = 0;
		public string AtkerID = string.Empty;
		public string DeferID = string.Empty;
		public bool IsAtkFail = false;
		/// <summary>
		/// Starts as a fresh record so that a new instance can be packed or printed at once;
		/// unpacking and parsing replace it.
		/// </summary>
		public DB_PVP_DATA Rival = new DB_PVP_DATA();

		public DB_PVP_RECORD() {
			ID = ProtocolID.DB_PVP_RECORD;
		}
				
		public static DB_PVP_RECORD Load(byte[] UnpackData) {
			DB_PVP_RECORD p = new DB_PVP_RECORD();
			p.Unpack(UnpackData);
			return p;
		}

		public static DB_PVP_RECORD Load(string p) {
			DB_PVP_RECORD packet = new DB_PVP_RECORD();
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
			packer.Pack_int64(RecordTime);
			packer.Pack_string(AtkerID);
			packer.Pack_string(DeferID);
			packer.Pack_boolean(IsAtkFail);
			// The nested record is packed with the same false flag that UnpackMembers passes when
			// reading it back; the two calls must agree.
			packer.PackProtocolBase(Rival, false);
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
			RecordTime = Unpacker.Get_int64();
			AtkerID = Unpacker.Get_string();
			DeferID = Unpacker.Get_string();
			IsAtkFail = Unpacker.Get_boolean();
			Rival = Unpacker.GetProtocolBase<DB_PVP_DATA>(false);
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			str += RecordTime.ToString("x") + ",";
			str += AtkerID + ",";
			str += DeferID + ",";
			// Written as 1 or 0 and read back by ParseBool in DefaultParse.
			str += IsAtkFail ? "1," : "0,";
			str += "{" + Rival.ToString() + "}" + ",";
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

			if (ParseLong(ref p, ref RecordTime) == false) {
				return false;
			}
			if (ParseString(ref p, ref AtkerID) == false) {
				return false;
			}
			if (ParseString(ref p, ref DeferID) == false) {
				return false;
			}
			if (ParseBool(ref p, ref IsAtkFail) == false) {
				return false;
			}
			if (ParseProtocol<DB_PVP_DATA>(ref p, out Rival) == false) {
				return false;
			}

			return true;
		}
	}
}
