/*
 * Checks that protocol messages read back what they send, both as packed bytes (Pack, then Data)
 * and as text (ToString), each loaded through the type's static Load. The reflection fact walks
 * every concrete ProtocolBase subclass that has a parameterless constructor. Make fills each one
 * with distinct values, and each filled and default instance goes out in both forms. Compare then
 * walks the public fields recursively and adds the path of each mismatch to a list, so one failing
 * message does not hide the others. The other facts cover text parsing edge cases, reading numbers
 * under a comma-decimal culture, and sbyte arrays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using TELRELIN.Network;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using Xunit;

namespace TELRELIN.Tests
{
    public class MessageTests
    {
        [Fact]
        public void PackedMessageLoadsBackThroughItsProtocolID()
        {
            A2M_ReciveEnergy sent = new A2M_ReciveEnergy { login_id = 42, EndPointID = 7, pReciverID = "to", pSenderID = "from" };
            sent.Pack();

            // The packed buffer leads with the message's protocol ID, which can be read without
            // knowing the type.
            Assert.Equal(ProtocolID.A2M_ReciveEnergy, ProtocolBase.UnpackProtocolID(sent.Data));
            A2M_ReciveEnergy got = A2M_ReciveEnergy.Load(sent.Data);
            Assert.Equal(42, got.login_id);
            Assert.Equal(7ul, got.EndPointID);
            Assert.Equal("to", got.pReciverID);
            Assert.Equal("from", got.pSenderID);
        }

        [Fact]
        public void EveryMessageReadsBackItsBinaryAndTextForms()
        {
            List<string> failures = new List<string>();
            foreach (Type type in typeof(ProtocolBase).Assembly.GetTypes().OrderBy(t => t.FullName))
            {
                // Types that cannot be built without arguments are skipped.
                if (!type.IsSubclassOf(typeof(ProtocolBase)) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) continue;
                // The seed restarts for each type, so the values are the same on every run.
                int seed = 0;
                ProtocolBase filled = (ProtocolBase)Make(type, ref seed);
                // Each message goes with every field filled, and as its constructor leaves it.
                foreach (ProtocolBase sent in new[] { filled, (ProtocolBase)Activator.CreateInstance(type) })
                foreach (bool binary in new[] { true, false })
                {
                    List<string> diffs = new List<string>();
                    try
                    {
                        // The text form is taken first; for the binary form it is replaced by the
                        // packed buffer.
                        object data = sent.ToString();
                        if (binary)
                        {
                            sent.Pack();
                            data = sent.Data;
                            // By design Pong packs to a single zero byte without its ID, and its
                            // Unpack reads nothing; every other message leads with its ID.
                            if (type != typeof(Pong) && ProtocolBase.UnpackProtocolID(sent.Data) != sent.ID) diffs.Add("ID");
                        }
                        // Load is found by the runtime type of the data, which picks the text or
                        // the binary overload.
                        MethodInfo load = type.GetMethod("Load", BindingFlags.Public | BindingFlags.Static, null, new[] { data.GetType() }, null);
                        Compare(sent, load.Invoke(null, new[] { data }), "", binary, diffs);
                    }
                    catch (Exception e)
                    {
                        // Invoke wraps an exception thrown inside Load in
                        // TargetInvocationException, so the inner exception names the real
                        // failure.
                        diffs.Add((e.InnerException ?? e).GetType().Name);
                    }
                    // Each entry names the type, " new" for the default instance, the form, and
                    // the differing paths.
                    if (diffs.Count > 0) failures.Add(type.Name + (sent == filled ? "" : " new") + (binary ? " binary:" : " text:") + string.Join(";", diffs));
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        [Fact]
        public void TextTokenWithoutCommaFailsAndAbsentFieldsKeepTheirValues()
        {
            A2M_ReciveEnergy message = new A2M_ReciveEnergy { login_id = 42, EndPointID = 7, pReciverID = "to", pSenderID = "from" };

            // Text that ends after a field, or a '}' where a field would start, leaves the rest.
            Assert.True(message.Parse("2b,"));
            // Numbers are read as hex: "2b" is 43. The fields after the last comma keep their old
            // values.
            Assert.Equal((0x2bL, 7ul, "to", "from"), (message.login_id, message.EndPointID, message.pReciverID, message.pSenderID));
            // "2c," gives 44 and "8," sets EndPointID, then '}' stops the parse before the
            // strings.
            Assert.True(message.Parse("2c,8,}"));
            Assert.Equal((0x2cL, 8ul, "to", "from"), (message.login_id, message.EndPointID, message.pReciverID, message.pSenderID));

            // A number or a string with no ',' after it fails.
            Assert.False(message.Parse("2d"));
            Assert.False(message.Parse("2d,9,x"));
        }

        [Fact]
        public void ArrayTextCutShortByAClosingBraceFails()
        {
            // A '}' where an element or the ']' belongs fails rather than adding elements forever.
            Task<bool> parse = Task.Run(() =>
            {
                string numbers = "[1,}", messages = "[{},}";
                int[] ints;
                A2M_ReciveEnergy[] energies;
                // The second parse runs only if the first returns false; both must fail.
                return ProtocolBase.ParseArray(ref numbers, out ints) || ProtocolBase.ParseArray(ref messages, out energies);
            });
            Assert.True(parse.Wait(5000));
            Assert.False(parse.Result);
        }

        [Fact]
        public void FractionalValuesReadBackUnderACultureWithADecimalComma()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma; the old culture is restored in finally because
            // CurrentCulture stays set on this thread.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                DB_DRAWACTIVITY_DATA draw = new DB_DRAWACTIVITY_DATA { fRate = 0.5f };
                Assert.Equal(0.5f, DB_DRAWACTIVITY_DATA.Load(draw.ToString()).fRate);
                Assert.Equal(1.5f, M2C_Resources.Load(new M2C_Resources { energy = 1.5f }.ToString()).energy);
                float[] rates;
                Assert.True(ProtocolBase.ParseArray(ProtocolBase.ArrayToString(new[] { 0.25f }), out rates));
                Assert.Equal(new[] { 0.25f }, rates);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PackedSByteArrayUnpacksToTheSameValues()
        {
            BinaryPacker packer = new BinaryPacker();
            packer.PackArray(new sbyte[] { -2, 5 });
            Assert.Equal(new sbyte[] { -2, 5 }, new BinaryUnpacker(packer.GetBuffer()).GetArray_sbyte());
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(ProtocolBase));
        }

        // Every value differs from its type's default and, mostly, from the other fields' values,
        // so a field read into the wrong place shows.
        static object Make(Type type, ref int seed)
        {
            // Incremented first, so the first value made uses seed 1.
            seed++;
            if (type == typeof(string)) return "s" + seed;
            if (type == typeof(bool)) return true;
            if (type == typeof(float)) return seed + 0.5f;
            if (type == typeof(double)) return seed + 0.25;
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), 2);
                for (int i = 0; i < array.Length; i++) array.SetValue(Make(type.GetElementType(), ref seed), i);
                return array;
            }
            if (typeof(ProtocolBase).IsAssignableFrom(type))
            {
                object message = Activator.CreateInstance(type);
                foreach (FieldInfo field in Fields(type)) field.SetValue(message, Make(field.FieldType, ref seed));
                return message;
            }
            // Kept within a byte's range; signed values are negative, so their two's-complement
            // hex text is read back too.
            int small = seed % 120 + 1;
            if (type == typeof(byte) || type == typeof(ushort) || type == typeof(uint) || type == typeof(ulong)) return Convert.ChangeType(small, type);
            return Convert.ChangeType(-small, type);
        }

        static void Compare(object sent, object got, string path, bool binary, List<string> diffs)
        {
            // A nested message left null (DB_MATE_DATA.Leader) goes out as an empty one.
            if (sent == null && got is ProtocolBase) sent = Activator.CreateInstance(got.GetType());
            if (sent is ProtocolBase)
            {
                if (got == null) diffs.Add(path + " null");
                else foreach (FieldInfo field in Fields(sent.GetType()))
                {
                    // By design M2C_DB_ADVENTURER_DATA packs its two timers as milliseconds left from
                    // now and unpacks them onto the local startup clock, so they never come back
                    // as sent.
                    if (binary && field.DeclaringType == typeof(M2C_DB_ADVENTURER_DATA)
                        && (field.Name == nameof(M2C_DB_ADVENTURER_DATA.lExploreBackTime) || field.Name == nameof(M2C_DB_ADVENTURER_DATA.lSleepTime))) continue;
                    Compare(field.GetValue(sent), field.GetValue(got), path + "." + field.Name, binary, diffs);
                }
            }
            else if (sent is Array)
            {
                Array want = (Array)sent, have = (Array)got;
                // A missing array or a length mismatch is reported once, and its elements are not
                // compared.
                if (have == null || have.Length != want.Length) diffs.Add(path + " length");
                else for (int i = 0; i < want.Length; i++) Compare(want.GetValue(i), have.GetValue(i), path + "[" + i + "]", binary, diffs);
            }
            else if (!Equals(sent, got)) diffs.Add(path + " " + sent + "->" + got);
        }
    }
}
