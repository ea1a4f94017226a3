/*
 * Checks the rules that WMAMagicFuncs keeps for lyric sets, using fresh copies of the sample file.
 * The tests cover the exact bytes a set is stored as and how it reads back, and that the File
 * Properties size tracks the grown file. They check that replacing a set keeps its address while
 * adding one appends, and the errors for bad addresses, empty lines and unknown content types.
 * They also check how stored time formats other than milliseconds and empty sets are reported, and
 * the open and tag errors. storeRaw writes attribute values through TagLibSharp directly, so the
 * reader can be given bytes the library's writer would not produce.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TagLib.Asf;
using AsfFile = TagLib.Asf.File;
using WMAMagic;
using Xunit;

namespace WMAMagicTests
{
    /// <summary>
    /// The rules the library's lyric sets rest on.
    /// </summary>
    public class WMAMagicFuncsTests
    {
        /// <summary>
        /// The attribute name the library stores lyric sets under, so TagLibSharp can read and
        /// write the same records.
        /// </summary>
        const string name = "WM/Lyrics_Synchronised";

        static WMAMagicFuncs open(string path)
        {
            WMAMagicFuncs w = new WMAMagicFuncs(path);
            // 0 is NoProblem.
            Assert.Equal(0, w.fOpen());
            return w;
        }

        /// <summary>
        /// Stores raw attribute values as the file's lyric sets, past the library.
        /// </summary>
        static void storeRaw(string path, params byte[][] values)
        {
            // Replaces all lyric records at stream 0 and language 0 with the given values, in
            // order, so value n is read back at address n.
            AsfFile asf = new AsfFile(path);
            ((Tag)asf.Tag).MetadataLibraryObject.SetRecords(0, 0, name,
                values.Select(v => new DescriptionRecord(0, 0, name, new TagLib.ByteVector(v))).ToArray());
            asf.Save();
        }

        static List<lyricList> lines(params object[] timeAndText)
        {
            List<lyricList> ret = new List<lyricList>();
            for (int i = 0; i < timeAndText.Length; i += 2)
            {
                // Arguments come in pairs, time first and then text. A boxed int must be unboxed
                // as int before it is converted to uint; unboxing it straight to uint throws. Each
                // line's original position is its index in the list.
                ret.Add(new lyricList((string)timeAndText[i + 1], (uint)(int)timeAndText[i], ret.Count));
            }
            return ret;
        }

        [Fact]
        public void ASetIsWrittenAndReadBackByteForByte()
        {
            string path = Ui.copySample();
            WMAMagicFuncs w = open(path);
            int address = -1;
            // The time 0x01020304 makes the little-endian byte order of the stored time visible.
            Assert.Equal(0, w.setSyncLyricByIndexNumber(ref address, lines(1000, "a", 0x01020304, "b"), "d", 1));
            w.fClose();

            // The bytes are format 2 (milliseconds), content type 1, lyric length 16 as a
            // little-endian int, then "d" with its two-byte terminator. Each line is UTF-16LE text
            // with a terminator (4 bytes for one character) plus a 4-byte time, so two lines take
            // 16 bytes. 1000 is stored as E8 03 00 00, and 0x01020304 as 04 03 02 01.
            byte[] expected = {
                2, 1, 16, 0, 0, 0, (byte)'d', 0, 0, 0,
                (byte)'a', 0, 0, 0, 0xE8, 0x03, 0, 0,
                (byte)'b', 0, 0, 0, 4, 3, 2, 1 };
            AsfFile asf = new AsfFile(path);
            Assert.Equal(expected, ((Tag)asf.Tag).MetadataLibraryObject.GetRecords(0, 0, name).Single().ToByteVector().Data);
            // the File Properties object's file size follows the grown header
            byte[] file = System.IO.File.ReadAllBytes(path);
            // Find gives the offset of the object's GUID. The file size field is 40 bytes after
            // it, past the GUID, the object size and the file ID.
            long at = asf.Find(Guid.AsfFilePropertiesObject.ToByteArray()) + 40;
            Assert.Equal(file.LongLength, System.BitConverter.ToInt64(file, (int)at));

            // Reopens after fClose, which dropped the cached header, so the read comes from the
            // saved file.
            w = open(path);
            List<lyricList> read = new List<lyricList>();
            string desc = null;
            byte type = 0;
            Assert.Equal(0, w.getSyncLyricByIndexNumber(0, read, ref desc, ref type));
            Assert.Equal("d", desc);
            Assert.Equal(1, type);
            // 0x01020304 is 16909060 in decimal.
            Assert.Equal(new[] { "1000:a", "16909060:b" }, read.Select(l => l.lTime + ":" + l.lyricS));
        }

        [Fact]
        public void ReplaceKeepsTheAddressAndAddAppends()
        {
            WMAMagicFuncs w = open(Ui.copySample());
            int first = -1;
            int second = -1;
            // An address of -1 adds a set, and the new address comes back through ref: 0 for the
            // first set and 1 for the second.
            Assert.Equal(0, w.setSyncLyricByIndexNumber(ref first, lines(1, "one"), "1", 1));
            Assert.Equal(0, w.setSyncLyricByIndexNumber(ref second, lines(2, "two"), "2", 1));
            Assert.Equal(0, first);
            Assert.Equal(1, second);

            int replaced = first;
            // Rewrites address 0 with a new description and content type 2. The address is left
            // unchanged.
            Assert.Equal(0, w.setSyncLyricByIndexNumber(ref replaced, lines(3, "three"), "3", 2));
            Assert.Equal(first, replaced);
            List<ushort> adr = new List<ushort>();
            Assert.Equal(0, w.getSyncLyricAddressList(adr));
            // There are still two sets, since the replacement took slot 0 instead of adding a
            // third.
            Assert.Equal(new ushort[] { 0, 1 }, adr);
            string desc = null;
            byte type = 0;
            w.getSyncLyricByIndexNumber(0, ref desc, ref type);
            Assert.Equal("3", desc);
            w.getSyncLyricByIndexNumber(1, ref desc, ref type);
            Assert.Equal("2", desc);

            // 2 equals the set count, one past the last valid address, and all three calls refuse
            // it.
            int missing = 2;
            Assert.Equal((int)enumErrorCPP.IllegalIndexAddress, w.setSyncLyricByIndexNumber(ref missing, lines(1, "x"), "", 1));
            Assert.Equal((int)enumErrorCPP.IllegalIndexAddress, w.deleteSyncLyricByIndexNumber(2));
            Assert.Equal((int)enumErrorCPP.IllegalIndexAddress, w.getSyncLyricByIndexNumber(2, ref desc, ref type));
            // An empty line list is refused before the content type or the address is checked.
            Assert.Equal((int)WMAMagicFuncs.enumError.LyricEqualZero, w.setSyncLyricByIndexNumber(ref first, lines(), "", 1));
            // 9 is one past the largest content type, 8.
            Assert.Equal((int)enumErrorCPP.NotSupportContentsType, w.setSyncLyricByIndexNumber(ref first, lines(1, "x"), "", 9));
        }

        [Fact]
        public void StoredFormatsOtherThanMillisecondsAndEmptySets()
        {
            string path = Ui.copySample();
            // The three sets are frames format 1 with one line "f" at 25, then unknown format 3
            // with the same body, then milliseconds with a lyric length of 0 and description "e".
            // In the first two, the length 8 covers "f", its terminator and the 4-byte time, and
            // the description is empty.
            storeRaw(path,
                new byte[] { 1, 1, 8, 0, 0, 0, 0, 0, (byte)'f', 0, 0, 0, 25, 0, 0, 0 },
                new byte[] { 3, 1, 8, 0, 0, 0, 0, 0, (byte)'f', 0, 0, 0, 25, 0, 0, 0 },
                new byte[] { 2, 1, 0, 0, 0, 0, (byte)'e', 0, 0, 0 });
            WMAMagicFuncs w = open(path);
            List<lyricList> read = new List<lyricList>();
            string desc = null;
            byte type = 0;
            // The frames format still fills the lines, but returns its own code instead of 0.
            Assert.Equal((int)WMAMagicFuncs.enumError.IsNotTimestampFormatException, w.getSyncLyricByIndexNumber(0, read, ref desc, ref type));
            Assert.Equal("25:f", read.Single().lTime + ":" + read.Single().lyricS);
            // Format 3 is refused after the header and description have been parsed.
            Assert.Equal((int)enumErrorCPP.NotSupportTimeFormat, w.getSyncLyricByIndexNumber(1, ref desc, ref type));
            // A zero lyric length reports LyricEqualZero, and the description is still returned.
            Assert.Equal((int)WMAMagicFuncs.enumError.LyricEqualZero, w.getSyncLyricByIndexNumber(2, ref desc, ref type));
            Assert.Equal("e", desc);
        }

        [Fact]
        public void OpenAndTagErrors()
        {
            // A text file named .wma opens fine, but its first 16 bytes are not the ASF header
            // GUID, so isWMA is false.
            string text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wma");
            System.IO.File.WriteAllText(text, "not a media file, only text");
            WMAMagicFuncs w = open(text);
            Assert.False(w.isWMA());
            string title = null;
            // Tag reads are refused with NotWindowsMedia before TagLibSharp is asked to parse the
            // file.
            Assert.Equal((int)WMAMagicFuncs.enumError.NotWindowsMedia, w.getTitle(ref title));
            Assert.Equal((int)enumErrorCPP.AlreadyOpen, w.fOpen());
            w.fClose();
            // A second fClose does nothing. Afterwards the object reports FileNotOpen.
            w.fClose();
            Assert.Equal((int)enumErrorCPP.FileNotOpen, w.getTitle(ref title));
            // A path that does not exist makes fOpen fail.
            Assert.Equal((int)enumErrorCPP.FaultFileOpen, new WMAMagicFuncs(text + ".missing").fOpen());

            string path = Ui.copySample();
            AsfFile asf = new AsfFile(path);
            ((Tag)asf.Tag).RemoveDescriptors("WM/SubTitle");
            asf.Save();
            w = open(path);
            string sub = null;
            Assert.Equal((int)enumErrorCPP.RequestAttributeNotExist, w.getSubTitle(ref sub));
            // The out value is reset to an empty string even when the attribute is missing.
            Assert.Equal("", sub);
            // The sample has no lyric sets, so erasing reports LyricNotExist and nothing is saved.
            Assert.Equal((int)WMAMagicFuncs.enumError.LyricNotExist, w.eraseAllSyncLyrics());
        }
    }
}
