/*
 * Defines an activity log entry and the message that carries one for saving. M2C_ACTIVITYLOG_DATA
 * is a flat record of player, activity, type, battle, score and update time, serialized in that
 * fixed order to bytes and to comma-separated hex text. M2A_SaveActivityLog embeds one such
 * record. It packs the record with PackProtocolBase and reads it back with GetProtocolBase,
 * passing false to both, and wraps its text form in braces. Pack and unpack, and print and parse,
 * must keep the same field order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
	public class M2C_ACTIVITYLOG_DATA : ProtocolBase
	{
		/// <summary>
		/// Declaration order matches the wire and text order used by every method below.
		/// </summary>
		public Int64 lPlayerID;
		public Int32 nActivityID;
		public Byte cType;
		public Int32 nBattleID;
		public Byte cScore;
		public Int64 lUpdateTime;

		public M2C_ACTIVITYLOG_DATA() { ID = ProtocolID.M2C_ACTIVITYLOG_DATA; }

		public static M2C_ACTIVITYLOG_DATA Load(byte[] UnpackData)
		{
			M2C_ACTIVITYLOG_DATA protocol = new M2C_ACTIVITYLOG_DATA();
			protocol.Unpack(UnpackData);

			return protocol;
		}

		public static M2C_ACTIVITYLOG_DATA Load(string p)
		{
			M2C_ACTIVITYLOG_DATA protocol = new M2C_ACTIVITYLOG_DATA();
			protocol.Parse(p);

			return protocol;
		}

        public override void DefaultPack(bool packID)
        {
		    BinaryPacker pk = new BinaryPacker();

		    if (packID) 
		    {
			    pk.PackU32((UInt32)ID);
		    }

		    PackMembers(ref pk);

		    Data = pk.GetBuffer();
	    }

        public override void PackMembers(ref BinaryPacker packer) 
	    {
		    base.PackMembers(ref packer);
		    // Six fields follow the base members, and UnpackMembers reads them back in the same
		    // order. Changing one side alone shifts every later value.
		    packer.Pack_int64(lPlayerID);
		    packer.Pack_int32(nActivityID);
		    packer.Pack_byte(cType);
		    packer.Pack_int32(nBattleID);
		    packer.Pack_byte(cScore);
		    packer.Pack_int64(lUpdateTime);
        }

		public override void DefaultUnpack(byte[] UnpackData, bool unpackID) 
		{
			BinaryUnpacker up = new BinaryUnpacker(UnpackData);

			if (unpackID) 
			{
				ID = (ProtocolID)up.GetU32();
			}

			UnpackMembers(ref up);

			// Records how far the unpacker advanced, which is the position just after lUpdateTime.
			UnpackedIndex = up.Index;
		}

		public override void UnpackMembers(ref BinaryUnpacker Unpacker) {
			base.UnpackMembers(ref Unpacker);
			lPlayerID = Unpacker.Get_int64();
			nActivityID = Unpacker.Get_int32();
			cType = Unpacker.Get_byte();
			nBattleID = Unpacker.Get_int32();
			cScore = Unpacker.Get_byte();
			lUpdateTime = Unpacker.Get_int64();
		}

		public override string DefaultToString()
		{
			string s = base.DefaultToString();
			if (s != string.Empty) { s = "{" + s + "},"; }

			// Each value is written in lower-case hex, so an nActivityID of 12 becomes c,.
			s += lPlayerID.ToString("x") + ",";
			s += nActivityID.ToString("x") + ",";
			s += cType.ToString("x") + ",";
			s += nBattleID.ToString("x") + ",";
			s += cScore.ToString("x") + ",";
			s += lUpdateTime.ToString("x") + ",";

			return s;
		}

		public override bool DefaultParse(ref string p)
		{
			if (p == string.Empty) { return true; }

			if (p[0] == '{')
			{
				string s = p.Substring(1);
				if (base.DefaultParse(ref s))
				{
					int pos = s.IndexOf("},");
					if (pos >= 0) { p = s.Substring(pos + 2); }
				}
			}
			// Reads the fields in DefaultToString's order. The first failure returns false, with
			// earlier fields already set.
			if (!ParseLong(ref p, ref lPlayerID)) { return (false); }
			if (!ParseInt(ref p, ref nActivityID)) { return (false); }
			if (!ParseByte(ref p, ref cType)) { return (false); }
			if (!ParseInt(ref p, ref nBattleID)) { return (false); }
			if (!ParseByte(ref p, ref cScore)) { return (false); }
			if (!ParseLong(ref p, ref lUpdateTime)) { return (false); }

			return true;
		}
	}

    public class M2A_SaveActivityLog : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty record rather than null, so a new message has a record to pack or
        /// print.
        /// </summary>
        public M2C_ACTIVITYLOG_DATA actiLogData = new M2C_ACTIVITYLOG_DATA();

        public M2A_SaveActivityLog() { ID = ProtocolID.M2A_SaveActivityLog; }

        public static M2A_SaveActivityLog Load(byte[] UnpackData)
        {
            M2A_SaveActivityLog protocol = new M2A_SaveActivityLog();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2A_SaveActivityLog Load(string p)
        {
            M2A_SaveActivityLog protocol = new M2A_SaveActivityLog();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker pk = new BinaryPacker();

            if (packID)
            {
                pk.PackU32((UInt32)ID);
            }

            PackMembers(ref pk);

            Data = pk.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
            // The nested record is packed with the flag set to false, the same value UnpackMembers
            // passes to GetProtocolBase. Both sides must pass the same value for the bytes to line
            // up.
            packer.PackProtocolBase(actiLogData, false);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker up = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)up.GetU32();
            }

            UnpackMembers(ref up);

            UnpackedIndex = up.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            actiLogData = Unpacker.GetProtocolBase<M2C_ACTIVITYLOG_DATA>(false);
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) { s = "{" + s + "},"; }

            // The nested record's text is wrapped in braces and followed by a comma, so its fields
            // stay grouped as one element of the comma-separated text.
            s += "{" + actiLogData.ToString() + "},";
            return s;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) { return true; }

            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    int pos = s.IndexOf("},");
                    if (pos >= 0) { p = s.Substring(pos + 2); }
                }
            }
            // ParseProtocol sets actiLogData through its out parameter from the text left after
            // any base block.
            if (!ParseProtocol(ref p, out actiLogData)) { return (false); }

            return true;
        }


    }
}
