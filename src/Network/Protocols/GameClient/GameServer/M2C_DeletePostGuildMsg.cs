/*
 * Carries an array of message records and a result byte, packed after the base class members with
 * the array first and the byte second. Unpacking, printing and parsing keep the same
 * array-then-byte order. The two constants give the result values 0 and 1.
 */
using System;

/// <summary>
/// M2C_DeletePostGuildMsg
/// 
/// 删除公会贴图答复
/// 
/// </summary>
/// 

// 协议说明：删除公会贴图答复

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class M2C_DeletePostGuildMsg : ProtocolBase
    {
        /// <summary>
        /// These are the values for cResult; this class does not reject other byte values.
        /// </summary>
        public const byte DELETE_GUILDPOSTMESSAGE_SUCCESS = 0;
        public const byte DELETE_GUILDPOSTMESSAGE_FAILED = 1;
				
		/// <summary>
		/// Starts as an empty array, not null.
		/// </summary>
		public M2C_DB_GUILDMSG_DATA[] GuildMsgAll = new M2C_DB_GUILDMSG_DATA[0];// 公会贴图列表
		/// <summary>
		/// Has no initializer, so it is 0, the value of DELETE_GUILDPOSTMESSAGE_SUCCESS, until it
		/// is set or unpacked.
		/// </summary>
		public byte cResult;// 删除结果

        public M2C_DeletePostGuildMsg()
        {
            ID = ProtocolID.M2C_DeletePostGuildMsg;
        }

        public static M2C_DeletePostGuildMsg Load(byte[] UnpackData)
        {
            M2C_DeletePostGuildMsg data = new M2C_DeletePostGuildMsg();
            data.Unpack(UnpackData);
            return data;
        }

        public static M2C_DeletePostGuildMsg Load(string p)
        {
            M2C_DeletePostGuildMsg data = new M2C_DeletePostGuildMsg();
            data.Parse(p);
            return data;
        }

        public override void DefaultPack(bool packID)
        {
            BinaryPacker p = new BinaryPacker();
            if (packID)
            {
                p.PackU32((UInt32)ID);
            }

            PackMembers(ref p);


            Data = p.GetBuffer();
        }
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);

            // The array comes before cResult in the packed data, and UnpackMembers reads them in
            // this order.
            packer.PackArray(GuildMsgAll);
			packer.Pack_byte(cResult);
        }
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker p = new BinaryUnpacker(UnpackData);
            if (unpackID)
            {
                ID = (TELRELIN.Network.ProtocolID)p.GetU32();
            }

            UnpackMembers(ref p);


            UnpackedIndex = p.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);

            GuildMsgAll = Unpacker.GetArray_ProtocolBase<M2C_DB_GUILDMSG_DATA>();
			cResult = Unpacker.Get_byte();
        }
        public override string DefaultToString()
        {
            string p = base.DefaultToString();
            if (p != string.Empty) p = "{" + p + "},";

            p = p + ProtocolBase.ArrayToString(GuildMsgAll) + ",";
			// The result is printed in hex, so the failure value appears as "1,".
			p = p + cResult.ToString("x") + ",";

            return p;
        }

        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty) return true;

            if (p[0] == '{')
            {
                string bracketString = p.Substring(1);
                if (base.DefaultParse(ref bracketString))
                {
                    int bregend = bracketString.IndexOf("},");
                    if (bregend >= 0)
                    {
                        p = bracketString.Substring(bregend + 2);
                    }
                }
            }

            // The array is parsed first. If it fails, cResult is not read and keeps its current
            // value.
            if (!ParseArray<M2C_DB_GUILDMSG_DATA>(ref p, out GuildMsgAll)) { return false; }
			if (!ParseByte(ref p, ref cResult)) { return false; }

            return true;
        }
    }
}
