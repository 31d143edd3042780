/*
 * Runs each DRADETEC driver against a ReaderStandIn serial port and checks connecting, UID reads,
 * book and member number writes, EAS flags and the codes returned when there is no tag or there
 * are several. Most tests are theories run once per model through Driver, which returns the model
 * behind the shared IExplicitInterface, so one body checks both drivers. Each test opens its own
 * ReaderStandIn in a using block and connects through r.Port. Between driver calls it changes the
 * tags in the field with r.Field or r.Epc, then checks what the next call returns. Results are
 * integer codes, where 0 is success, or strings joined with '|'.
 */
using System;
using System.Diagnostics;
using DRADETEC;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The RFID library's jobs (DRADETEC) through its own driver classes against the reader
    /// stand-in (stubs/rfid-reader). Needs stubs/rfid-reader/with-shim around the test runner.
    /// </summary>
    public class DradetecTests
    {
        /// <summary>
        /// Two UIDs of equal length. Tests put one or both of them in the field to get the
        /// single-tag and multi-tag cases.
        /// </summary>
        const string Uid1 = "E004010012345678";
        const string Uid2 = "E0040100AABBCCDD";

        /// <summary>
        /// Any model string other than JALBEVIK100MR gets an RR3036. Both are built with Debug_Mode
        /// false.
        /// </summary>
        static IExplicitInterface Driver(string model)
        {
            if (model == "JALBEVIK100MR") return new JALBEVIK100MR { Debug_Mode = false };
            return new RR3036 { Debug_Mode = false };
        }

        /// <summary>
        /// The second argument is the prefix that this model's GetReaderInfo reply must start with.
        /// Connect and Disconnect return 0, and IsOpen follows each of them.
        /// </summary>
        [Theory]
        [InlineData("JALBEVIK100MR", "0D0000085203")]
        [InlineData("RR3036", "0D0000032403")]
        public void ConnectReportsTheReader(string model, string info)
        {
            using (var r = new ReaderStandIn())
            {
                IExplicitInterface d = Driver(model);
                Assert.Equal(0, d.Connect(r.Port));
                Assert.True(d.IsOpen);
                Assert.StartsWith(info, d.GetReaderInfo());
                Assert.Equal(0, d.Disconnect());
                Assert.False(d.IsOpen);
            }
        }

        /// <summary>
        /// GetUID joins the UIDs in the field with '|'. GetUID2 puts "N|" before a single UID and
        /// is checked only with one tag present.
        /// </summary>
        [Theory]
        [InlineData("JALBEVIK100MR")]
        [InlineData("RR3036")]
        public void ReadsUidsOfOneAndSeveralTags(string model)
        {
            using (var r = new ReaderStandIn(Uid1))
            {
                IExplicitInterface d = Driver(model);
                d.Connect(r.Port);
                Assert.Equal(Uid1, d.GetUID());
                Assert.Equal("N|" + Uid1, d.GetUID2());

                // From here two tags answer, so GetUID must list both, with Uid1 first.
                r.Field(Uid1, Uid2);
                Assert.Equal(Uid1 + "|" + Uid2, d.GetUID());
                d.Disconnect();
            }
        }

        /// <summary>
        /// ReadBook returns the library number, the code 11 and the book number joined by '|'. The
        /// _Select variants address one tag by UID, so they still work while two tags are in the
        /// field.
        /// </summary>
        [Theory]
        [InlineData("JALBEVIK100MR")]
        [InlineData("RR3036")]
        public void WritesAndReadsBookNumber(string model)
        {
            using (var r = new ReaderStandIn(Uid1))
            {
                IExplicitInterface d = Driver(model);
                d.Connect(r.Port);
                Assert.Equal(0, d.WriteBook("000123", "AB-1234"));
                Assert.Equal("000123|11|AB-1234", d.ReadBook());

                r.Field(Uid1, Uid2);
                Assert.Equal(0, d.WriteBook_Select("000456", "EM0000000042", Uid2));
                Assert.Equal("000456|11|EM0000000042", d.ReadBook_Select(Uid2));
                // Reading Uid1 after the addressed write to Uid2 shows that the write left the
                // other tag's earlier data unchanged.
                Assert.Equal("000123|11|AB-1234", d.ReadBook_Select(Uid1));
                d.Disconnect();
            }
        }

        /// <summary>
        /// Same flow as the book test, but ReadUser reports the code 18. The 14-digit member number
        /// checks that a longer value round-trips.
        /// </summary>
        [Theory]
        [InlineData("JALBEVIK100MR")]
        [InlineData("RR3036")]
        public void WritesAndReadsMemberNumber(string model)
        {
            using (var r = new ReaderStandIn(Uid2))
            {
                IExplicitInterface d = Driver(model);
                d.Connect(r.Port);
                Assert.Equal(0, d.WriteUser("000123", "U2024000007"));
                Assert.Equal("000123|18|U2024000007", d.ReadUser());

                r.Field(Uid1, Uid2);
                Assert.Equal(0, d.WriteUser_Select("000123", "12345678901234", Uid1));
                Assert.Equal("000123|18|12345678901234", d.ReadUser_Select(Uid1));
                d.Disconnect();
            }
        }

        /// <summary>
        /// EAS_Arlam returns 1 while no tag in the field has EAS set and 0 once one does. The flag
        /// is set and reset by UID first, then without a UID.
        /// </summary>
        [Theory]
        [InlineData("JALBEVIK100MR")]
        [InlineData("RR3036")]
        public void SetsResetsAndPollsEas(string model)
        {
            using (var r = new ReaderStandIn(Uid1, Uid2))
            {
                IExplicitInterface d = Driver(model);
                d.Connect(r.Port);
                Assert.Equal(1, d.EAS_Arlam());            // no tag secured: "E"
                Assert.Equal(0, d.SetEAS_Select(Uid2));
                // Only Uid2 stays in the field, so the poll sees the tag that was just secured.
                r.Field(Uid2);
                Assert.Equal(0, d.EAS_Arlam());            // secured: "S"
                Assert.Equal(0, d.ResetEAS_Select(Uid2));
                Assert.Equal(1, d.EAS_Arlam());

                // With Uid2 as the single tag in the field, the unaddressed SetEAS and ResetEAS
                // reach it.
                Assert.Equal(0, d.SetEAS());
                Assert.Equal(0, d.EAS_Arlam());
                Assert.Equal(0, d.ResetEAS());
                Assert.Equal(1, d.EAS_Arlam());
                d.Disconnect();
            }
        }

        /// <summary>
        /// With an empty field, GetUID and ReadBook give an empty string, WriteBook gives -2 and
        /// the addressed calls give non-zero codes. With two tags, the unaddressed writes give 2
        /// and ReadUser gives MultiTag.
        /// </summary>
        [Theory]
        [InlineData("JALBEVIK100MR")]
        [InlineData("RR3036")]
        public void NoTagOrSeveralTagsAreRefused(string model)
        {
            using (var r = new ReaderStandIn())
            {
                IExplicitInterface d = Driver(model);
                d.Connect(r.Port);
                Assert.Equal("", d.GetUID());
                Assert.Equal(-2, d.WriteBook("000123", "AB-1234"));
                Assert.Equal("", d.ReadBook());
                Assert.NotEqual(0, d.SetEAS_Select(Uid1));
                Assert.NotEqual(0, d.WriteBook_Select("000123", "AB-1234", Uid1));

                r.Field(Uid1, Uid2);
                Assert.Equal(2, d.WriteBook("000123", "AB-1234"));
                Assert.Equal(2, d.WriteUser("000123", "U1"));
                Assert.Equal("MultiTag", d.ReadUser());
                // -1 comes back even though two tags are present, so a library number of the wrong
                // length outranks the multi-tag result of 2.
                Assert.Equal(-1, d.WriteBook("123", "AB-1234"));     // library number is 6 digits
                d.Disconnect();
            }
        }

        /// <summary>
        /// Called on the concrete RR3036 type, not through IExplicitInterface. One tag gives its
        /// UID, two give MultiTag, and an empty field gives UnKown, spelled as the driver returns
        /// it.
        /// </summary>
        [Fact]
        public void SingleUidReadRefusesSeveralTagsOnRR3036()
        {
            using (var r = new ReaderStandIn(Uid1))
            {
                var d = new RR3036 { Debug_Mode = false };
                d.Connect(r.Port);
                Assert.Equal(Uid1, d.GetUID_SingleEx());
                r.Field(Uid1, Uid2);
                Assert.Equal("MultiTag", d.GetUID_SingleEx());
                r.Field();
                Assert.Equal("UnKown", d.GetUID_SingleEx());
                d.Disconnect();
            }
        }

        /// <summary>
        /// The test expects a reader that does not answer to make each Connect return 1. The
        /// stopwatch bounds the timeouts of all three drivers together at 20 seconds.
        /// </summary>
        [Fact]
        public void ReaderThatDoesNotAnswerDoesNotHang()
        {
            using (var r = new ReaderStandIn(Uid1))
            {
                r.Silent(true);
                var watch = Stopwatch.StartNew();
                Assert.Equal(1, new RR3036 { Debug_Mode = false }.Connect(r.Port));
                Assert.Equal(1, new SerialRruReader().Connect(r.Port));

                // JALBEVIK100MR refuses a silent port too (its info reply comes back as " ").
                var d = new JALBEVIK100MR { Debug_Mode = false };
                Assert.Equal(1, d.Connect(r.Port));
                // After the refused Connect, the driver calls give their empty-field results
                // (empty UID, -2) and do not block.
                Assert.Equal("", d.GetUID());
                Assert.Equal(-2, d.WriteBook("000123", "AB-1234"));
                d.Disconnect();
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20));
            }
        }

        /// <summary>
        /// SerialRruReader reads EPCs set with r.Epc. Unlike GetUID_SingleEx, an empty field gives
        /// an empty string here, one tag gives its EPC and two give MultiTag, while GetEPC joins
        /// all EPCs with '|'.
        /// </summary>
        [Fact]
        public void SerialRruReaderReadsEpcs()
        {
            using (var r = new ReaderStandIn())
            {
                var d = new SerialRruReader();
                Assert.Equal(0, d.Connect(r.Port));
                Assert.StartsWith("0D002100", d.GetReaderInfo());
                Assert.Equal("", d.GetEPC_SingleEx());

                r.Epc("BOOK00000001");
                Assert.Equal("BOOK00000001", d.GetEPC_SingleEx());
                r.Epc("BOOK00000001", "BOOK00000002");
                Assert.Equal("MultiTag", d.GetEPC_SingleEx());
                Assert.Equal("BOOK00000001|BOOK00000002", d.GetEPC());
                // Checks that each EPC comes back at its own length: 5 and 12 characters here.
                r.Epc("BOOK1", "BOOK00000002");     // identifiers of unequal length
                Assert.Equal("BOOK1|BOOK00000002", d.GetEPC());
                d.Disconnect();
            }
        }

        /// <summary>
        /// Reader takes the model as a Connect argument. Before Connect, WriteBook returns -1.
        /// </summary>
        [Theory]
        [InlineData(Reader.ReaderType.JALBEVIK100MR)]
        [InlineData(Reader.ReaderType.RR3036)]
        public void ReaderFrontClassDrivesTheModel(Reader.ReaderType type)
        {
            using (var r = new ReaderStandIn(Uid1))
            {
                var d = new Reader();
                Assert.Equal(-1, d.WriteBook("000123", "AB-1234"));   // nothing connected
                Assert.Equal(0, d.Connect(type, r.Port));
                Assert.StartsWith("0D0000", d.GetReaderInfo());
                Assert.Equal(Uid1, d.GetUID());

                Assert.Equal(0, d.WriteBook("000123", "AB-1234"));
                Assert.Equal("000123|11|AB-1234", d.ReadBook_Select(Uid1));
                Assert.Equal(0, d.WriteUser_Select("000123", "U7", Uid1));
                Assert.Equal("000123|18|U7", d.ReadUser());
                Assert.Equal(0, d.SetEAS_Select(Uid1));
                Assert.Equal(0, d.ResetEAS());

                // Raw memory round trip at address "05" of Uid1. Select(Uid1) then lets the
                // unaddressed ReadMemory reach the same tag.
                Assert.Equal(0, d.WriteMemory_TagSelect(TagType.Second, "05", "41424344", Uid1));
                Assert.Equal("41424344", d.ReadMemory_TagSelect("05", Uid1));
                Assert.Equal(0, d.Select(Uid1));
                Assert.Equal("41424344", d.ReadMemory("05"));
                // After TagInit, the same address reads back as 00000000.
                Assert.Equal(0, d.TagInit());
                Assert.Equal("00000000", d.ReadMemory_TagSelect("05", Uid1));
                Assert.Equal(0, d.Disconnect());
            }
        }
    }
}
