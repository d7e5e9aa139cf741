/*
 * Defines the request and reply pair for fetching activity records. C2M_GetActivity adds nothing
 * beyond what ProtocolBase packs, so its body is the optional ID word plus the base members.
 * M2C_GetActivity adds a timestamp and an array of DB_ACTIVITY_DATA. In both classes, Load builds
 * an instance and hands bytes to the inherited Unpack or text to Parse, and DefaultPack and
 * DefaultUnpack frame the body with an optional 32-bit ID. DefaultToString and DefaultParse write
 * and read a comma-separated form, and each pair must list fields in the same order.
 */
using System;

namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    public class C2M_GetActivity : ProtocolBase
    {
        public C2M_GetActivity() { ID = ProtocolID.C2M_GetActivity; }

        public static C2M_GetActivity Load(byte[] UnpackData)
        {
            C2M_GetActivity protocol = new C2M_GetActivity();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static C2M_GetActivity Load(string p)
        {
            C2M_GetActivity protocol = new C2M_GetActivity();
            protocol.Parse(p);
            return protocol;
        }

        public override void DefaultPack(bool packID)
        {
            // Each call packs into a fresh packer and replaces Data, so nothing is appended to an
            // earlier buffer.
            BinaryPacker pk = new BinaryPacker();

            if (packID)
            {
                // The ID goes first as an unsigned 32-bit value, and DefaultUnpack reads it only
                // when unpackID is set. If the two flags differ, the ID word is read as member
                // data or a member is read as the ID.
                pk.PackU32((UInt32)ID);
            }

            PackMembers(ref pk);

            Data = pk.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
        }

        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker up = new BinaryUnpacker(UnpackData);

            if (unpackID)
            {
                ID = (ProtocolID)up.GetU32();
            }

            UnpackMembers(ref up);

            // UnpackedIndex keeps the reader position after the last member, so a caller can tell
            // how many bytes this message consumed.
            UnpackedIndex = up.Index;
        }

        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            // Any base text is wrapped as {base}, so DefaultParse can find where it ends.
            if (s != string.Empty) { s = "{" + s + "},"; }

            return s;
        }

        public override bool DefaultParse(ref string p)
        {
            // Empty text is accepted and leaves every field as it was.
            if (p == string.Empty) { return true; }

            if (p[0] == '{')
            {
                string s = p.Substring(1);
                if (base.DefaultParse(ref s))
                {
                    // After the base parse, the first "}," in what remains of s ends the base
                    // block, and p resumes two characters past it. If the base parse fails or no
                    // marker is found, p is left untouched.
                    int pos = s.IndexOf("},");
                    if (pos >= 0) { p = s.Substring(pos + 2); }
                }
            }
            return true;
        }
    }
    public class M2C_GetActivity : ProtocolBase
    {
        public Int64 now;
        public DB_ACTIVITY_DATA[] activityData = new DB_ACTIVITY_DATA[0];

        public M2C_GetActivity() { ID = ProtocolID.M2C_GetActivity; }

        public static M2C_GetActivity Load(byte[] UnpackData)
        {
            M2C_GetActivity protocol = new M2C_GetActivity();
            protocol.Unpack(UnpackData);
            return protocol;
        }

        public static M2C_GetActivity Load(string p)
        {
            M2C_GetActivity protocol = new M2C_GetActivity();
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
            // now comes before the array on the wire, and UnpackMembers reads them in this same
            // order.
            packer.Pack_int64(now);
            packer.PackArray(activityData);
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
            now = Unpacker.Get_int64();
            activityData = Unpacker.GetArray_ProtocolBase<DB_ACTIVITY_DATA>();
        }

        public override string DefaultToString()
        {
            string s = base.DefaultToString();
            if (s != string.Empty) { s = "{" + s + "},"; }

            // Numbers are written in lower-case hex, so a now of 255 appears as ff, and a negative
            // value prints its two's-complement digits.
            s += now.ToString("x") + ",";
            s += ArrayToString(activityData) + ",";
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
            if (!ParseLong(ref p, ref now)) { return (false); }
            // ParseArray replaces activityData through its out parameter. A false result from
            // either step ends parsing, and the fields read so far stay set.
            if (!ParseArray(ref p, out activityData)) { return (false); }

            return true;
        }
    }

}
