/*
 * Tests the description dictionary's loading from a code file and its XML round trip. Also tests
 * the configuration dictionary's XML round trip and comparison, and each entry's conversion
 * between text and bytes. The tests write to temporary files.
 */
using System.IO;
using braroRia.ezComm;
using braroRia.ezDico;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The dictionaries and the value conversions of their entries.
    public class DicoTests
    {
        [Fact]
        public void DicoDescFromCodeFileToXmlAndBack()
        {
            string code = Path.GetTempFileName();
            // Two rows in the table format that LoadCodeFile parses: periph, index, sub-index,
            // type, length and then the name.
            File.WriteAllLines(code, new[] {
                "{e_RoueSTM, 5u, 20u, e_s16, 2u, 0, 0, 0, \"SoftVersion\"},",
                "{e_CmdMSP, 8u, 12u, e_byteTab, 4u, 0, 0, 0, \"Mac\"},",
            });
            DicoDesc dd = new DicoDesc();
            dd.LoadCodeFile(code);
            EntryDesc ed = dd.getEntryDesc(ezDicoPeriph.e_RoueSTM, 5, 20);
            Assert.Equal("SoftVersion", ed._name);
            Assert.Equal(EntryType.t_s16, ed._type);
            Assert.Equal(2, ed._length);
            // The e_byteTab type of the code file is loaded as t_hexChar.
            Assert.Equal(EntryType.t_hexChar, dd.getEntryDesc(ezDicoPeriph.e_CmdMSP, 8, 12)._type);
            // A sub-index that is not in the file gives null, not an exception.
            Assert.Null(dd.getEntryDesc(ezDicoPeriph.e_RoueSTM, 5, 21));

            string xml = Path.GetTempFileName();
            dd.toXml(xml);
            DicoDesc back = new DicoDesc(xml);
            Assert.True(back.Compare(dd));
            // The 4u length of the e_byteTab row comes back as a table size of 4.
            Assert.Equal(4, back.getEntryDesc(ezDicoPeriph.e_CmdMSP, 8, 12)._tabSize);

            back.entries.RemoveAt(1);
            back.entries.Add(new EntryDesc(ezDicoPeriph.e_RoueSTM, 9, 9, 1, EntryType.t_u8));
            // The entry count is unchanged but one entry differs, so Compare checks content, not
            // just size.
            Assert.False(back.Compare(dd));
        }

        static EntryConf Entry(EntryType type, byte length, ushort tab, string value)
        {
            // Every entry built here sits at e_RoueSTM, index 4, sub-index 1; only the type,
            // length and table size vary.
            EntryConf e = new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 1, length, type, tab));
            e.setValueString(value);
            return e;
        }

        [Fact]
        public void DicoConfToXmlAndCompare()
        {
            DicoConf dc = new DicoConf();
            dc.addEntryConf(Entry(EntryType.t_u16, 2, 1, "4660"));
            dc.addEntryConf(new EntryConf(new EntryDesc(ezDicoPeriph.e_RoueSTM, 4, 2, 1, EntryType.t_bool)));
            dc.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 2).setValueString("True");

            string xml = Path.GetTempFileName();
            dc.toXml(xml);
            DicoConf back = new DicoConf(xml);
            Assert.Equal("4660", back.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 1).getValueString());
            Assert.True(back.CompareTo(dc, true));

            DicoConf copy = new DicoConf(dc);
            copy._entries.RemoveAt(1);
            // Without the flag, entries that exist only in dc do not count against the copy; with
            // true they do.
            Assert.True(copy.CompareTo(dc));
            Assert.False(copy.CompareTo(dc, true));
            copy.getEntryConf(ezDicoPeriph.e_RoueSTM, 4, 1).setValueString("1");
            // A changed value fails even without the flag.
            Assert.False(copy.CompareTo(dc));
        }

        /// <summary>
        /// Bytes are little-endian, so 4660 (0x1234) becomes 34 12 and -2 becomes FE FF. Table
        /// entries are joined with ';', and t_hexChar shows two hex digits per byte.
        /// </summary>
        [Theory]
        [InlineData(EntryType.t_u16, 2, 1, "4660", new byte[] { 0x34, 0x12 })]
        [InlineData(EntryType.t_s16, 2, 1, "-2", new byte[] { 0xFE, 0xFF })]
        [InlineData(EntryType.t_u32, 4, 1, "305419896", new byte[] { 0x78, 0x56, 0x34, 0x12 })]
        [InlineData(EntryType.t_s32, 4, 1, "-2", new byte[] { 0xFE, 0xFF, 0xFF, 0xFF })]
        [InlineData(EntryType.t_bool, 1, 1, "True", new byte[] { 0x01 })]
        [InlineData(EntryType.t_bool, 3, 3, "True;False;True", new byte[] { 1, 0, 1 })]
        [InlineData(EntryType.t_hexChar, 2, 2, "0AFF", new byte[] { 0x0A, 0xFF })]
        [InlineData(EntryType.t_u8, 3, 3, "10;20;30", new byte[] { 10, 20, 30 })]
        public void EntryConfTextAndBytes(EntryType type, byte length, ushort tab, string text, byte[] bytes)
        {
            Assert.Equal(bytes, Entry(type, length, tab, text).getValueByteTab());
            // The entry starts from empty text, takes the bytes, and must give back exactly the
            // original text, so each case checks both directions.
            EntryConf back = Entry(type, length, tab, "");
            back.setValueByteTab(bytes);
            Assert.Equal(text, back.getValueString());
        }
    }
}
