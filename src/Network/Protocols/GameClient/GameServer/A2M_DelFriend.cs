/*
 * Message of type A2M_DelFriend that reuses every field and the encoding of M2A_DelFriend; only
 * the ID set in its constructor differs. None of its overrides adds fields of its own. Binary
 * packing and unpacking delegate straight to the base field list, and the text form wraps the base
 * text in braces.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class A2M_DelFriend : M2A_DelFriend {

		public A2M_DelFriend() {
			ID = ProtocolID.A2M_DelFriend;
		}
				
		/// <summary>
		/// Declared new so that this static factory returns the derived type; the inherited Load
		/// builds an M2A_DelFriend instead.
		/// </summary>
		public static new A2M_DelFriend Load(byte[] UnpackData) {
			A2M_DelFriend p = new A2M_DelFriend();
			p.Unpack(UnpackData);
			return p;
		}

		public static new A2M_DelFriend Load(string p) {
			A2M_DelFriend packet = new A2M_DelFriend();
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
