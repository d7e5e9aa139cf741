/*
 * Stored PVP profile for one player: identity strings, level, current and previous score and rank,
 * attack and defence team IDs and hero data, rival lists, awards and timestamps. It also has
 * AddScore, which applies one match result to Score. PackMembers, UnpackMembers, DefaultToString
 * and DefaultParse each handle the same eighteen fields in one fixed order, so a field that is
 * added or moved must change in all four together. Three other messages in this set embed this
 * record as a nested object.
 */
namespace TELRELIN.Network.Protocols.GameClient.GameServer {
	using System;

	public class DB_PVP_DATA : ProtocolBase {

		public string InviteID = string.Empty;
		public string Name = string.Empty;
		public byte Level = 0;
		public UInt32 Score = 0;
		public UInt32 Rank = 0;
		public UInt32 LastScore = 0;
		public UInt32 LastRank = 0;
		/// <summary>
		/// Both arrays start with four zero IDs, but unpacking or parsing replaces each array with
		/// whatever length the data holds.
		/// </summary>
		public long[] AtkTeamIDs = new long[4];
		public long[] DefTeamIDs = new long[4];
		public DB_HERO_DATA[] AtkTeams = new DB_HERO_DATA[0];
		public DB_HERO_DATA[] DefTeams = new DB_HERO_DATA[0];
		public UInt32 Times = 0;
		public long UpdateTime = 0;
		public string[] Rivals = new string[0];
		public string[] BattleRivals = new string[0];
		public long RefreshTime = 0;
		public UInt32[] Awards = new UInt32[0];
		public UInt32 flag = 0;

		public DB_PVP_DATA() {
			ID = ProtocolID.DB_PVP_DATA;
		}
				
		public static DB_PVP_DATA Load(byte[] UnpackData) {
			DB_PVP_DATA p = new DB_PVP_DATA();
			p.Unpack(UnpackData);
			return p;
		}

		public static DB_PVP_DATA Load(string p) {
			DB_PVP_DATA packet = new DB_PVP_DATA();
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
			packer.Pack_string(InviteID);
			packer.Pack_string(Name);
			packer.Pack_byte(Level);
			packer.Pack_uint32(Score);
			packer.Pack_uint32(Rank);
			packer.Pack_uint32(LastScore);
			packer.Pack_uint32(LastRank);
			packer.PackArray(AtkTeamIDs);
			packer.PackArray(DefTeamIDs);
			packer.PackArray(AtkTeams);
			packer.PackArray(DefTeams);
			packer.Pack_uint32(Times);
			packer.Pack_int64(UpdateTime);
			packer.PackArray(Rivals);
			packer.PackArray(BattleRivals);
			packer.Pack_int64(RefreshTime);
			packer.PackArray(Awards);
			packer.Pack_uint32(flag);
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
			InviteID = Unpacker.Get_string();
			Name = Unpacker.Get_string();
			Level = Unpacker.Get_byte();
			Score = Unpacker.Get_uint32();
			Rank = Unpacker.Get_uint32();
			LastScore = Unpacker.Get_uint32();
			LastRank = Unpacker.Get_uint32();
			AtkTeamIDs = Unpacker.GetArray_int64();
			DefTeamIDs = Unpacker.GetArray_int64();
			AtkTeams = (DB_HERO_DATA[])Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
			DefTeams = (DB_HERO_DATA[])Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
			Times = Unpacker.Get_uint32();
			UpdateTime = Unpacker.Get_int64();
			Rivals = Unpacker.GetArray_string();
			BattleRivals = Unpacker.GetArray_string();
			RefreshTime = Unpacker.Get_int64();
			Awards = Unpacker.GetArray_uint32();
			flag = Unpacker.Get_uint32();
		}
		
		public override string DefaultToString() {
			string str = base.DefaultToString();
			if (str != string.Empty) {
				str = "{" + str + "},";
			}

			// Strings are appended as they are, with no quoting or escaping, and numbers in
			// lowercase hex; DefaultParse reads the fields back in this same order.
			str += InviteID + ",";
			str += Name + ",";
			str += Level.ToString("x") + ",";
			str += Score.ToString("x") + ",";
			str += Rank.ToString("x") + ",";
			str += LastScore.ToString("x") + ",";
			str += LastRank.ToString("x") + ",";
			str += ArrayToString(AtkTeamIDs) + ",";
			str += ArrayToString(DefTeamIDs) + ",";
			str += ArrayToString(AtkTeams) + ",";
			str += ArrayToString(DefTeams) + ",";
			str += Times.ToString("x") + ",";
			str += UpdateTime.ToString("x") + ",";
			str += ArrayToString(Rivals) + ",";
			str += ArrayToString(BattleRivals) + ",";
			str += RefreshTime.ToString("x") + ",";
			str += ArrayToString(Awards) + ",";
			str += flag.ToString("x") + ",";
			return str;
		}

		/// <summary>
		/// Each field is parsed in turn and parsing stops at the first failure. Fields before the
		/// failing one keep their new values, and fields after it keep their old ones.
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

			if (ParseString(ref p, ref InviteID) == false) {
				return false;
			}
			if (ParseString(ref p, ref Name) == false) {
				return false;
			}
			if (ParseByte(ref p, ref Level) == false) {
				return false;
			}
			if (ParseUInt(ref p, ref Score) == false) {
				return false;
			}
			if (ParseUInt(ref p, ref Rank) == false) {
				return false;
			}
			if (ParseUInt(ref p, ref LastScore) == false) {
				return false;
			}
			if (ParseUInt(ref p, ref LastRank) == false) {
				return false;
			}
			if (ParseArray(ref p, out AtkTeamIDs) == false) {
				return false;
			}
			if (ParseArray(ref p, out DefTeamIDs) == false) {
				return false;
			}
			if (ParseArray<DB_HERO_DATA>(ref p, out AtkTeams) == false) {
				return false;
			}
			if (ParseArray<DB_HERO_DATA>(ref p, out DefTeams) == false) {
				return false;
			}
			if (ParseUInt(ref p, ref Times) == false) {
				return false;
			}
			if (ParseLong(ref p, ref UpdateTime) == false) {
				return false;
			}
			if (ParseArray(ref p, out Rivals) == false) {
				return false;
			}
			if (ParseArray(ref p, out BattleRivals) == false) {
				return false;
			}
			if (ParseLong(ref p, ref RefreshTime) == false) {
				return false;
			}
			if (ParseArray(ref p, out Awards) == false) {
				return false;
			}
			if (ParseUInt(ref p, ref flag) == false) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Applies one match result to Score and returns the signed change. A revenge match moves 3
		/// points, except that a revenge loss costs nothing when Score is below 3. Otherwise two
		/// parts are scored, one from the rival's level lead and one from the rival's percentage
		/// score lead: a loss takes the larger part, and a win adds both. Example: Level 30 against
		/// rival level 45 gives levelScore 2. Score 100 against RivalScore 130 is a 30% lead, so a
		/// win adds 2+3=5 and returns 5, and a loss subtracts max(1,2)=2 and returns -2.
		/// </summary>
		public int AddScore(bool IsLose, bool IsRevenge, uint RivalScore, byte RivalLevel) {
			uint scoreChanged = 0;
			if(IsRevenge) {
				if(IsLose) {
					scoreChanged = (Score >= 3) ? 3U : 0U;
				} else {
					scoreChanged = 3;
				}
			} else {
				uint levelScore = 0;
				uint rivalScore = 0;

				// The bytes widen to int, so a lower-level rival gives a negative offset and falls
				// in the first band, just like a rival up to 10 levels higher.
				int levelOffset = RivalLevel - Level;
				if(levelOffset <= 10) {
					levelScore = IsLose ? 3U : 1U;
				} else if(levelOffset <= 20) {
					levelScore = 2;
				} else {
					levelScore = IsLose ? 1U : 3U;
				}

				// A zero Score would divide by zero below, so it is given a fixed rival part of 3
				// instead.
				if(Score == 0) {
					rivalScore = 3;
				} else {
					// Percentage lead of the rival, truncated toward zero: Score 3 and RivalScore
					// 4 give 33. When RivalScore is lower, the unsigned difference wraps and,
					// under unchecked arithmetic, the int cast turns it back into a negative
					// value; for example, 90 against 100 gives -10.
					int rivalOffset = (int)(RivalScore - Score) * 100 / (int)Score;
					if(rivalOffset <= 10) {
						rivalScore = IsLose ? 3U : 1U;
					} else if(rivalOffset <= 20) {
						rivalScore = 2;
					} else {
						rivalScore = IsLose ? 1U : 3U;
					}
				}
				if(IsLose) {
					scoreChanged = rivalScore > levelScore ? rivalScore : levelScore;
				} else {
					scoreChanged = rivalScore + levelScore;
				}
			}

			// Caps a loss at the current Score so that the unsigned subtraction below cannot wrap;
			// with Score 0, any loss returns 0.
			if(IsLose && scoreChanged > Score) {
				scoreChanged = Score;
			}

			Score = IsLose ? Score - scoreChanged : Score + scoreChanged;
			return IsLose ? -(int)scoreChanged : (int)scoreChanged;
		}
	}
}
