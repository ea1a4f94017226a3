/*
 * Tests the editor window end to end through the Ui helpers. They cover opening a file, writing,
 * adding, switching, deleting and erasing lyric sets, copying lyrics to the clipboard in each time
 * format, playing, and the confirm boxes on close and quit. Results are checked after the window
 * is done, by reading the file back with WMAMagicFuncs through sets, which renders each set as a
 * description followed by "|time:text" per line. withSets prepares a copy that already holds known
 * sets. Modal boxes are answered with Ui.answer, and its count shows whether a box appeared at
 * all, which several tests assert as 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WMAMagic;
using Xunit;

namespace WMAMagicTests
{
    /// <summary>
    /// The editor's jobs, through its own controls and handlers.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Reads every lyric set of a file as "desc|time:text|...".
        /// </summary>
        static List<string> sets(string path)
        {
            // Reads with the library, not the window, so the check sees only what was saved to the
            // file.
            WMAMagicFuncs w = new WMAMagicFuncs(path);
            Assert.Equal(0, w.fOpen());
            List<ushort> adr = new List<ushort>();
            Assert.Equal(0, w.getSyncLyricAddressList(adr));
            List<string> ret = new List<string>();
            foreach (ushort a in adr)
            {
                List<lyricList> lines = new List<lyricList>();
                string desc = null;
                byte type = 0;
                // Any code other than 0 fails the test, so every set must be a millisecond set
                // with at least one line.
                Assert.Equal(0, w.getSyncLyricByIndexNumber(a, lines, ref desc, ref type));
                string s = desc;
                foreach (lyricList l in lines)
                {
                    s += "|" + l.lTime + ":" + l.lyricS;
                }
                ret.Add(s);
            }
            w.fClose();
            return ret;
        }

        /// <summary>
        /// A copy of the sample with one lyric set per text, the n-th timed at n * 100 ms.
        /// </summary>
        static string withSets(params string[] texts)
        {
            string path = Ui.copySample();
            WMAMagicFuncs w = new WMAMagicFuncs(path);
            Assert.Equal(0, w.fOpen());
            for (int i = 0; i < texts.Length; i++)
            {
                int address = -1;
                // Set i gets one line timed at (i + 1) × 100 ms, so "first" is at 100 and "second"
                // at 200. The description 歌詞 is the same one the window writes.
                List<lyricList> lines = new List<lyricList> { new lyricList(texts[i], (uint)(i + 1) * 100, 0) };
                Assert.Equal(0, w.setSyncLyricByIndexNumber(ref address, lines, "歌詞", 1));
            }
            w.fClose();
            return path;
        }

        static void write(Form form, string lyric)
        {
            // Sets the lyric text and presses the write button, the same steps a user takes.
            Ui.get<TextBox>(form, "textLyric").Text = lyric;
            Ui.click(form, "buttonWriteSyncLyric");
        }

        [Fact]
        public void StartPassesTheLibraryCheckAndListsTheCopyTypes()
        {
            using (Form form = Ui.start())
            {
                Assert.True(form.Visible);
                // The five entries match the five copy menu items checked in
                // CopyPutsTheLinesInTimeOrderInEachFormat.
                Assert.Equal(5, Ui.get<ComboBox>(form, "comboBoxCopyType").Items.Count);
            }
        }

        [Fact]
        public void OpenShowsTagsAndDuration()
        {
            using (Form form = Ui.open(Ui.copySample()))
            {
                Assert.Equal("テスト曲", Ui.get<TextBox>(form, "textBoxTitle").Text);
                Assert.Equal("Test Artist", Ui.get<TextBox>(form, "textBoxArtist").Text);
                Assert.Equal("Test Writer", Ui.get<TextBox>(form, "textBoxWriter").Text);
                Assert.Equal("Test Composer", Ui.get<TextBox>(form, "textBoxComposer").Text);
                // The sample's duration shown as minutes, seconds and milliseconds.
                Assert.Equal("00:02.042", Ui.get<Label>(form, "labelDPlayTime").Text);
                // (New) means no stored set is loaded, so the next write adds a set.
                Assert.Equal("(New)", Ui.get<Label>(form, "labelCurrentIndexNumber").Text);
            }
        }

        [Fact]
        public void WriteStoresTheLinesInTimeOrder()
        {
            string path = Ui.copySample();
            using (Form form = Ui.open(path))
            {
                // The lines are out of time order, and the second one holds a literal backslash-n.
                write(form, "[0:01.000]two\r\n[0:00.500]one\\nmore\r\n");
                // The label shows the set's address plus one, so the first set (address 0) shows
                // 1.
                Assert.Equal("1", Ui.get<Label>(form, "labelCurrentIndexNumber").Text);
            }
            // The lines are saved in time order, and the backslash-n became a CR LF inside a
            // single line.
            Assert.Equal(new[] { "歌詞|500:one\r\nmore|1000:two" }, sets(path));
        }

        [Fact]
        public void AddAppendsANewSet()
        {
            string path = withSets("first");
            using (Form form = Ui.open(path))
            {
                // New switches to an empty set, so the following write appends instead of
                // replacing set 1.
                Ui.click(form, "MenuItemNewSyncLyric");
                Assert.Equal("(New)", Ui.get<Label>(form, "labelCurrentIndexNumber").Text);
                write(form, "[0:00.200]second\r\n");
                Assert.Equal("2", Ui.get<Label>(form, "labelCurrentIndexNumber").Text);
            }
            // The earlier set is unchanged, and the new set was appended after it.
            Assert.Equal(new[] { "歌詞|100:first", "歌詞|200:second" }, sets(path));
        }

        [Fact]
        public void SwitchShowsTheChosenSet()
        {
            using (Form form = Ui.open(withSets("first", "second")))
            {
                // Picks the second set (index 1) and presses the switch button to load it.
                Ui.get<ComboBox>(form, "comboBoxLyricIndex").SelectedIndex = 1;
                Ui.click(form, "buttonChangeLyricIndex");
                // A loaded set is shown as [m:ss.mmm] lines, each ending in CR LF.
                Assert.Equal("[0:00.200]second\r\n", Ui.get<TextBox>(form, "textLyric").Text);
                Assert.Equal("2", Ui.get<Label>(form, "labelCurrentIndexNumber").Text);
            }
        }

        [Fact]
        public void DeleteRemovesTheShownSet()
        {
            string path = withSets("first", "second");
            using (Form form = Ui.open(path))
            {
                // Delete asks once. OK removes the shown set, which is the first one, and the
                // window then shows the set that is left.
                Assert.Equal(1, Ui.answer(form, DialogResult.OK, () => Ui.click(form, "MenuItemDeleteSyncLyric")));
                Assert.Equal("[0:00.200]second\r\n", Ui.get<TextBox>(form, "textLyric").Text);
            }
            Assert.Equal(new[] { "歌詞|200:second" }, sets(path));
        }

        [Fact]
        public void EraseLyricRemovesEverySet()
        {
            string path = withSets("first", "second");
            using (Form form = Ui.start())
            {
                object ret = null;
                // eraseLyric is called with a path while no file is open. It asks once and returns
                // 0 after erasing.
                Assert.Equal(1, Ui.answer(form, DialogResult.OK, () => ret = Ui.call(form, "eraseLyric", path)));
                Assert.Equal(0, ret);
            }
            Assert.Empty(sets(path));
        }

        [Fact]
        public void CancelledQuitKeepsTheFileOpen()
        {
            string path = Ui.copySample();
            using (Form form = Ui.open(path))
            {
                Ui.get<TextBox>(form, "textLyric").Text = "[0:00.100]kept\r\n";
                // An unsaved edit makes closing ask. Cancel keeps the window open.
                Assert.Equal(1, Ui.answer(form, DialogResult.Cancel, form.Close));
                Assert.True(form.Visible);
                // The kept edit is then written to the file that is still open.
                Ui.click(form, "buttonWriteSyncLyric");
            }
            Assert.Equal(new[] { "歌詞|100:kept" }, sets(path));
        }

        [Fact]
        public void OpenRefusesAFileThatIsNotAsf()
        {
            string text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wma");
            File.WriteAllText(text, "not a media file, only text");
            using (Form form = Ui.start())
            {
                // The non-ASF file brings up one box, and no file name is shown.
                Assert.Equal(1, Ui.answer(form, DialogResult.OK, () => Ui.drop(form, text)));
                Assert.Equal("", Ui.get<TextBox>(form, "textFileName").Text);
            }
        }

        [Fact]
        public void IntervalErrorNamesTheLinesPastABlankLine()
        {
            using (Form form = Ui.open(Ui.copySample()))
            {
                // b is 10 ms after a, with a blank line between them.
                Ui.get<TextBox>(form, "textLyric").Text = "[0:00.100]a\r\n\r\n[0:00.110]b\r\n";
                object[] args = { 0, "" };
                Assert.Equal(-80, Ui.call(form, "writeLyricWM", args));
                Assert.EndsWith("Line 2: [0:00.110]b", (string)args[1]);
            }
        }

        [Fact]
        public void PlayStartsThePlayerAndRefocuses()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            // Puts the stubs folder, four levels above the test binaries, first on PATH, so the
            // player that the play button starts is looked up there first.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            using (Form form = Ui.open(Ui.copySample()))
            {
                // Playing opens no box and starts the timerFormActivate timer.
                Assert.Equal(0, Ui.answer(form, DialogResult.OK, () => Ui.click(form, "buttonPlayWMA")));
                Assert.True(Ui.get<Timer>(form, "timerFormActivate").Enabled);
            }
        }

        [Fact]
        public void TypedLineEndsAreCopiedAndWrittenAsSeparateLines()
        {
            string path = Ui.copySample();
            using (Form form = Ui.open(path))
            {
                // Bare LF line ends, out of time order. Copying sorts the lines and writes CR LF
                // line ends, and writing treats each LF as a line end.
                Ui.get<TextBox>(form, "textLyric").Text = "[0:01.000]two\n[0:00.500]one\n";
                Ui.click(form, "MenuItemCopyToClipBourdMS000");
                Assert.Equal("[0:00.500]one\r\n[0:01.000]two\r\n", Clipboard.GetText());
                Ui.click(form, "buttonWriteSyncLyric");
            }
            Assert.Equal(new[] { "歌詞|500:one|1000:two" }, sets(path));
        }

        [Fact]
        public void CopyPutsTheLinesInTimeOrderInEachFormat()
        {
            string[] menus =
            {
                "MenuItemCopyToClipBourdMS000", "MenuItemCopyToClipBourdS000", "MenuItemCopyToClipBourdMMSS00",
                "MenuItemCopyToClipBourdS000Tab", "MenuItemCopyToClipBourdMSS000Tab"
            };
            // Menu item i and combo box entry i give the same format. For 61.5 s these are
            // [1:01.500], [061.500] (seconds only), [01:01:50] (hundredths last), 61.500 followed
            // by a tab, and 1:01.500 followed by a tab.
            string[] expected =
            {
                "[0:00.250]one\r\n[1:01.500]two\r\n", "[000.250]one\r\n[061.500]two\r\n",
                "[00:00:25]one\r\n[01:01:50]two\r\n", "0.250\tone\r\n61.500\ttwo\r\n",
                "0:00.250\tone\r\n1:01.500\ttwo\r\n"
            };
            using (Form form = Ui.open(Ui.copySample()))
            {
                Ui.get<TextBox>(form, "textLyric").Text = "[1:01.500]two\r\n[0:00.250]one\r\n";
                for (int i = 0; i < menus.Length; i++)
                {
                    // Cleared before each copy, so a copy that writes nothing can't pass on the
                    // earlier text.
                    Clipboard.Clear();
                    Ui.click(form, menus[i]);
                    Assert.Equal(expected[i], Clipboard.GetText());
                    Clipboard.Clear();
                    Ui.get<ComboBox>(form, "comboBoxCopyType").SelectedIndex = i;
                    Ui.click(form, "buttonCopytoClipBourd");
                    Assert.Equal(expected[i], Clipboard.GetText());
                }
                Ui.get<TextBox>(form, "textLyric").Text = "[0:59.995]x\r\n";
                Ui.click(form, "MenuItemCopyToClipBourdMMSS00");
                // 59.995 s shows as 99 hundredths, cut off rather than rounded up to a full
                // minute.
                Assert.Equal("[00:59:99]x\r\n", Clipboard.GetText());
                Ui.get<TextBox>(form, "textLyric").Text = "[100:00.000]late\r\n";
                // 100 minutes doesn't fit the two-digit minute field. One box appears and the
                // clipboard keeps the previous copy.
                Assert.Equal(1, Ui.answer(form, DialogResult.OK, () => Ui.click(form, "MenuItemCopyToClipBourdMMSS00")));
                Assert.Equal("[00:59:99]x\r\n", Clipboard.GetText());
            }
        }

        [Fact]
        public void CloseAsksAboutAnEditThenClearsTheFile()
        {
            string path = Ui.copySample();
            using (Form form = Ui.open(path))
            {
                TextBox lyric = Ui.get<TextBox>(form, "textLyric");
                lyric.Text = "[0:00.100]edited\r\n";
                // Cancel keeps the file and the edit. OK then clears the file name, the tags, the
                // duration (--:--) and the lyric.
                Assert.Equal(1, Ui.answer(form, DialogResult.Cancel, () => Ui.click(form, "MenuItemClose")));
                Assert.Equal(path, Ui.get<TextBox>(form, "textFileName").Text);
                Assert.Equal("[0:00.100]edited\r\n", lyric.Text);
                Assert.Equal(1, Ui.answer(form, DialogResult.OK, () => Ui.click(form, "MenuItemClose")));
                Assert.Equal("", Ui.get<TextBox>(form, "textFileName").Text);
                Assert.Equal("", Ui.get<TextBox>(form, "textBoxTitle").Text);
                Assert.Equal("--:--", Ui.get<Label>(form, "labelDPlayTime").Text);
                Assert.Equal("", lyric.Text);
            }
        }

        [Fact]
        public void WriteAndQuitStoresTheSetAndClosesTheWindow()
        {
            string path = Ui.copySample();
            using (Form form = Ui.open(path))
            {
                Ui.get<TextBox>(form, "textLyric").Text = "[0:00.300]last\r\n";
                // Write and quit saves without asking anything, then hides the window.
                Assert.Equal(0, Ui.answer(form, DialogResult.Cancel, () => Ui.click(form, "MenuItemWriteLyricAndQuit")));
                Assert.False(form.Visible);
            }
            Assert.Equal(new[] { "歌詞|300:last" }, sets(path));
        }

        [Fact]
        public void SelectAllSelectsTheWholeLyric()
        {
            using (Form form = Ui.open(withSets("first", "second")))
            {
                TextBox lyric = Ui.get<TextBox>(form, "textLyric");
                Ui.click(form, "MenuItemSelectAll");
                // The whole lyric text is selected, whatever its length.
                Assert.Equal(lyric.Text, lyric.SelectedText);
            }
        }

        [Fact]
        public void AboutOpensItsBoxAndTheWindowGoesOn()
        {
            string path = Ui.copySample();
            using (Form form = Ui.open(path))
            {
                // About opens one modal box. Afterwards the window still writes to the open file.
                Assert.Equal(1, Ui.answer(form, DialogResult.OK, () => Ui.click(form, "MenuItemAbout")));
                write(form, "[0:00.100]after\r\n");
            }
            Assert.Equal(new[] { "歌詞|100:after" }, sets(path));
        }
    }
}
