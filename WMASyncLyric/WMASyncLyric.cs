using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

using WMAMagic;
using WMASyncLyric.Properties;

namespace WMASyncLyric
{
    /// <summary>
    /// The form keeps one file open at a time. WMMofForm is set when readLyricWM accepts a file and
    /// is cleared by clearLyric, finalClose and eraseLyric. sLyricAdrList holds that file's lyric
    /// entries as the ushort addresses the DLL returns. currentEditLyricNumber is the position in
    /// that list that the editor shows, or -1 for an entry not yet written. Handlers that would
    /// discard the editor's content first test lyricEdited and ask through confirmDestroy.
    /// </summary>
    public class WMASyncLyric : Form
    {
        /// <summary>
        /// 説明にセットできる値の個数の最大
        /// </summary>
        private const int descMax = 2047;

        /// <summary>
        /// 歌詞の最小表示時間の間隔 (msec)
        /// </summary>
        private const uint MinInterval = 48;

        /// <summary>
        /// 歌詞の表示範囲を超過可能時間とオーバー判定の時間の間隔 (msec) (ある程度余裕をみる)
        /// </summary>
        private const uint SafeOverTime = 3000;

        /// <summary>
        /// WMASyncLyric.exe が使う WMAMagic.dll /DLL のバージョン番号
        /// </summary>
        public enum WMASyncLyricVer
        {
            /// <summary>
            /// These three numbers must match the DLL's major, minor and micro version exactly in
            /// dllVerCheckNew. dllVerCheck packs the first two as Major * 100 + Minor, which gives
            /// 103 here. The About box prints these same numbers for both the program and the DLL.
            /// </summary>
            Major = 1,
            Minor = 3,
            Micro = 1
        }

        /// <summary>
        /// WMASyncLyric.cs エラー処理関連の値
        /// </summary>
        public enum enumErrorCS
        {
            /// <summary>
            /// Every value here is zero or negative. getErrorMessage resolves these in its ret
            /// &lt;= 0 branch and sends anything larger to the branch for the DLL's own codes.
            /// </summary>
            NoProblem = 0,
            /// <summary>
            /// Returned when a file dialog or a confirmation is cancelled. getErrorMessage maps it
            /// to an empty message, so nothing is shown.
            /// </summary>
            canselSelectFile = -1,
            /// <summary>
            /// readLyricWM returns this when the file holds no lyric entries. Callers treat it like
            /// success: the file stays loaded with an empty new entry, and no message appears.
            /// </summary>
            LyricIsEmpty = -2,

            /// <summary>
            /// convertLyricString returns this for a line that is empty once leading white space is
            /// trimmed. writeLyricWM and CopytoClipBourd skip such a line instead of failing.
            /// </summary>
            LineIsEmpty = -3,
            /// <summary>
            /// Shown when deleteSyncLyricByIndexNumber reports anything other than success.
            /// </summary>
            FaultDeleteLyric = -10,

            /// <summary>
            /// A path of four characters or fewer can't hold a name plus a four-character extension
            /// such as ".wma", so readLyricWM rejects it before opening anything.
            /// </summary>
            FileNameToShort = -70,
            FileNameIsEmpty = -71,
            /// <summary>
            /// Used both for a wrong extension and for a file whose content isWMA rejects.
            /// </summary>
            NotWMA = -72,

            /// <summary>
            /// The lyric text would exceed textLyric.MaxLength. On reading, the lines that fit are
            /// still shown, and checkArgs keeps the form open for this code.
            /// </summary>
            textToBig = -73,
            /// <summary>
            /// The description is longer than descMax (2047) characters, the same limit the
            /// designer sets as textBoxDesc.MaxLength.
            /// </summary>
            LyricDescToLong = -74,

            /// <summary>
            /// A timestamp overflowed during int parsing, or it came to more than 4294967 seconds,
            /// the largest whole number of seconds whose milliseconds fit in a uint.
            /// </summary>
            TimeOverRange = -75,
            /// <summary>
            /// A timestamp part is empty, starts with a sign, is out of range or has the wrong
            /// width, or the timestamp has more than three colon-separated parts.
            /// </summary>
            TimeStringInvalid = -76,
            /// <summary>
            /// decimal.Parse or int.Parse threw FormatException on a timestamp part, for example
            /// "1:2x".
            /// </summary>
            TimeStringFormatException = -77,
            /// <summary>
            /// The line doesn't start with '[' or has no closing ']'. The message shows the line
            /// cut down to 28 characters.
            /// </summary>
            LyricStringInvalid = -78,

            /// <summary>
            /// The lyric text is longer than Int32.MaxValue - 1 characters.
            /// </summary>
            LyricToBig = -79,
            /// <summary>
            /// Two entries, after sorting, are closer than MinInterval (48 ms) but not equal.
            /// </summary>
            InvalidTimeInterval = -80,
            /// <summary>
            /// Two entries, after sorting, have exactly the same time.
            /// </summary>
            TimeIntervalZero = -81,
            /// <summary>
            /// The last entry lies more than SafeOverTime (3000 ms) after the track's duration.
            /// </summary>
            InvalidTimeMax = -82,

            /// <summary>
            /// setSyncLyricByIndexNumber reported FaultFileOpen. writeLyricWM then disables
            /// playing, writing and index selection.
            /// </summary>
            FaultReOpen = -100,
            /// <summary>
            /// Re-reading the address list after a write failed, or the list didn't match the one
            /// expected, so the editor can no longer tell which entry it holds.
            /// </summary>
            CannotContinue = -101,
            /// <summary>
            /// Catch-all code. It is also returned when the index combo box no longer matches the
            /// entry being edited, or when sorted times still decrease.
            /// </summary>
            Unknown = -128
        }

        /// <summary>
        /// コンボボックス comboBoxCopyType の値 (copyTypeList) と対応
        /// </summary>
        private enum copyTypeList
        {
            /// <summary>
            /// The order must match both the combo box items and the menu accelerators &amp;1 to
            /// &amp;5. The copy handlers pass these values to CopytoClipBourd.
            /// </summary>
            MSS000,
            /// <summary>
            /// Gives "[s.000]" with at least three integer digits: 83456 ms becomes "[083.456]".
            /// </summary>
            S000,
            /// <summary>
            /// Gives "[mm:ss:00]" with hundredths. Only times under 100 minutes fit, so 6000000 ms
            /// and more are refused both here and in CopytoClipBourd.
            /// </summary>
            MMSS00,
            /// <summary>
            /// Gives seconds, a tab and then the text, using the culture's decimal separator. 83456
            /// ms becomes "83.456" followed by a tab, or "83,456" where the separator is a comma.
            /// </summary>
            S000Tab,
            /// <summary>
            /// Gives "m:ss.000", a tab and then the text, again with the culture's separator: 83456
            /// ms becomes "1:23.456".
            /// </summary>
            MSS000Tab,
            /// <summary>
            /// Not a format. Its value, 5, is the number of formats, and WMASyncLyric_Load sizes
            /// the label array with it.
            /// </summary>
            END
        }

        /// <summary>
        /// コンボボックス comboBoxContentsType の値 (ContentsTypeList) と対応
        /// </summary>
        private enum ContentsTypeList
        {
            /// <summary>
            /// Each value is the contents-type byte stored with an entry. It must match both the
            /// item order in comboBoxContentsType and the letters in contentsTypeHead: SongLyrics
            /// is index 1 and letter 'L'.
            /// </summary>
            Other,
            SongLyrics,
            TextTranscription,
            PartsOfTheContent,
            Events,
            ChordNotations,
            TriviaInformation,
            URLsToWebPages,
            URLsToImages,
            /// <summary>
            /// These two bounds give the range setTextLyric accepts. A stored byte past
            /// ContentsTypeLast, such as 12, is shown as Other.
            /// </summary>
            ContentsTypeFirst = Other,
            ContentsTypeLast = URLsToImages
        }

        /// <summary>
        /// 編集対象の歌詞が変更されたかどうか
        /// </summary>
        private bool lyricEdited;

        /// <summary>
        /// コンボボックスを直接操作したときにイベントに反応させないフラグ
        /// </summary>
        private bool lyricSetting;

        /// <summary>
        /// 起動時のタイマの不具合を調整
        /// </summary>
        bool timerLoadFlag;

        /// <summary>
        /// 起動時のタイマ処理用
        /// </summary>
        int timerCnt;

        /// <summary>
        /// Copyright Message 用
        /// </summary>
        string cprStr;

        /// <summary>
        /// Copyright 表示を差し替えたかどうか
        /// </summary>
        bool fakeFlg;

        /// <summary>
        /// WMA ファイル操作用の Magic オブジェクト
        /// </summary>
        private WMAMagicFuncs WMMofForm;

        /// <summary>
        /// 連携する歌詞のリスト
        /// </summary>
        private List<ushort> sLyricAdrList;

        /// <summary>
        /// 現在表示しているインデックスの歌詞リスト (-1: 存在しないので新規作成)
        /// </summary>
        private int currentEditLyricNumber;

        /// <summary>
        /// 入力した数値を変換するときのフォーマット (歌詞用)
        /// </summary>
        private NumberFormatInfo localNumberFormatInfo;

        /// <summary>
        /// 出力した数値を変換するときのフォーマット (クリップ ボードへコピー用)
        /// </summary>
        private NumberFormatInfo stdNumberFormatInfo;

        /// <summary>
        /// コンテンツの種類を表す頭文字
        /// </summary>
        char[] contentsTypeHead;

        /// <summary>
        /// wmmInit
        /// </summary>
        private bool wmmInit;

        /// <summary>
        /// update タイマ処理用
        /// </summary>
        int timerFormActivateLimitCnt;
        /// <summary>
        /// Limit in ms on how long timerFormActivate keeps raising the form. With the 500 ms
        /// interval, ticks run for counts 0 through 5, and count 5 gives 2500 &gt; 2000, so
        /// Activate is called six times over about three seconds.
        /// </summary>
        const int timerFormActivateMax = 2000;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WMASyncLyric()
        {
            // Only the designer setup runs here. All other state is set in WMASyncLyric_Load,
            // which runs when the form is first shown.
            InitializeComponent();
        }



        /// <summary>
        /// 外部 DLL のバージョンのチェック
        /// </summary>
        /// <returns> 整合が取れているかどうか true: あってる / false: あってない </returns>
        static bool dllVerCheckNew(out string dllErrorMsg)
        {
            // 本体プログラム・DLL の主バージョンと副バージョンが検査値と一致しているか?
            int mver = WMAMagicFuncs.WMAMagicMajorVersion();
            // The version and build queries are static calls on WMAMagicFuncs, so the check needs
            // no open file.
            int nver = WMAMagicFuncs.WMAMagicMinorVersion();
            int iver = WMAMagicFuncs.WMAMagicMicroVersion();
            int dllWMASyncLyricMajorVersion = (int)WMASyncLyricVer.Major;
            int dllWMASyncLyricMinorVersion = (int)WMASyncLyricVer.Minor;
            int dllWMASyncLyricMicroVersion = (int)WMASyncLyricVer.Micro;
            // All three parts must be equal; a newer DLL is refused just like an older one.
            if (mver != dllWMASyncLyricMajorVersion ||
                nver != dllWMASyncLyricMinorVersion ||
                iver != dllWMASyncLyricMicroVersion)
            {
                // The message lists the expected version and then the DLL's own, e.g. "1.3.1"
                // against "1.3.0".
                dllErrorMsg = "WMAMagic-SLyric.exe needs WMAMagic.dll version: " +
                        dllWMASyncLyricMajorVersion + "." + dllWMASyncLyricMinorVersion + "." + dllWMASyncLyricMicroVersion +
                        "\nWMAMagic.dll: " + mver + "." + nver + "." + iver;
                return false;
            }

            // DLL の作成年月日・時刻が検査値と一致しているか?
            int dllYear = WMAMagicFuncs.DateYear();
            // The DLL reports the date and minute it was built. These must equal a fixed stamp, so
            // a DLL rebuilt with the same version numbers is still refused.
            int dllMonth = WMAMagicFuncs.DateMonth();
            int dllDay = WMAMagicFuncs.DateDay();
            int dllHour = WMAMagicFuncs.TimeHour();
            int dllMin = WMAMagicFuncs.TimeMinute();
            int dllWMASyncLyricDateYear = 2009;
            int dllWMASyncLyricDateMonth = 4;
            int dllWMASyncLyricDateDay = 23;
            int dllWMASyncLyricTimeHour = 23;
            int dllWMASyncLyricTimeMin = 13;
            if (dllYear != dllWMASyncLyricDateYear ||
                dllMonth != dllWMASyncLyricDateMonth || 
                dllDay != dllWMASyncLyricDateDay ||
                dllHour != dllWMASyncLyricTimeHour ||
                dllMin != dllWMASyncLyricTimeMin)
            {
                // Both stamps are printed as yyyyMMdd-HHmm so the user can compare them.
                dllErrorMsg = "WMAMagic-SLyric.exe needs WMAMagic.dll version: " +
                        dllWMASyncLyricDateYear.ToString("0000") + dllWMASyncLyricDateMonth.ToString("00") + dllWMASyncLyricDateDay.ToString("00") +
                        "-" + dllWMASyncLyricTimeHour.ToString("00") + dllWMASyncLyricTimeMin.ToString("00") +
                        "\nWMAMagic.dll: " + dllYear.ToString("0000") + dllMonth.ToString("00") + dllDay.ToString("00") +
                        "-" + dllHour.ToString("00") + dllMin.ToString("00");
                return false;
            }

            // DLL のビット数が検査値と一致しているか?
            int dllWin64 = WMAMagicFuncs.Win64();
            // 0 stands for a 32-bit DLL. This program accepts only that build.
            int dllWMASyncLyric64Bit = 0;
            if (dllWin64 != dllWMASyncLyric64Bit)
            {
                string str32or64;
                string str32or64DLL;

                // Both sides are spelled out as "32 bit" or "64 bit" in the message.
                str32or64 = (dllWMASyncLyric64Bit == 0) ? "32 bit" : "64 bit";
                str32or64DLL = (dllWin64 == 0) ? "32 bit" : "64 bit";
                dllErrorMsg = "WMAMagic-SLyric.exe needs WMAMagic.dll version: " +
                        str32or64 +
                        "\nWMAMagic.dll: " + str32or64DLL;
                return false;
            }

            // DLL の Debug/Release が検査値と一致しているか?
            int dllDebug = WMAMagicFuncs.IsDebug();
            // 0 means a release build. A debug DLL is refused.
            int dllWMASyncLyricDebug = 0;
            if (dllDebug != dllWMASyncLyricDebug)
            {
                string strDebugNotdebug;
                string strDebugNotdebugDLL;

                strDebugNotdebug = (dllWMASyncLyricDebug == 0) ? "Not Debug" : "Debug";
                strDebugNotdebugDLL = (dllDebug == 0) ? "Not Debug" : "Debug";
                dllErrorMsg = "WMAMagic-SLyric.exe needs WMAMagic.dll version: " +
                        strDebugNotdebug +
                        "\nWMAMagic.dll: " + strDebugNotdebugDLL;
                return false;
            }

            // An empty message goes with true. The caller shows the message only when false is
            // returned.
            dllErrorMsg = "";
            return true;
        }



        /// <summary>
        /// 外部 DLL のバージョンのチェック 旧バージョンから drop したときのみ使用する
        /// </summary>
        /// <returns> 整合が取れているかどうか true: あってる / false: あってない </returns>
        static bool dllVerCheck(out string dllErrorMsg)
        {
            // 本体プログラム・DLL の主バージョンと副バージョンが検査値と一致しているか?
            dllErrorMsg = "";
            // The packed version is read from an instance, unlike the static queries in
            // dllVerCheckNew, so an instance is constructed just for this call.
            WMAMagicFuncs w = new WMAMagicFuncs();
            int ver = w.WMAMagicVer();
            // The packed form is major * 100 + minor: 1 and 3 give 103.
            int dllWMAMagicVer = (int)WMASyncLyricVer.Major * 100 + (int)WMASyncLyricVer.Minor;
            w = null;
            if (ver != dllWMAMagicVer)
            {
                // The DLL value is unpacked the same way for display, so 102 prints as "1.2".
                dllErrorMsg = "WMAMagic-SLyric.exe needs WMAMagic.dll version: " +
                        (int)WMASyncLyricVer.Major + "." + (int)WMASyncLyricVer.Minor +
                        "\nWMAMagic.dll: " + (ver / 100) + "." + (ver % 100);
                return false;
            }

            // Only a matching packed version reaches the finer checks, and they overwrite
            // dllErrorMsg with their own result.
            return dllVerCheckNew(out dllErrorMsg);
        }



        /// <summary>
        /// 初期化
        /// </summary>
        private void WMASyncLyric_Load(object sender, EventArgs e)
        {
            // Filled by dllVerCheck and shown together with the resource message when the check
            // fails.
            string dllErrorMsg;

            // Any exception from the DLL checks is treated like a failed check: a message, then
            // Close.
            try
            {
                // 外部 dll の初期化
                if (!dllVerCheck(out dllErrorMsg))
                {
                    // The resource message and the detail from the check are separated by a blank
                    // line.
                    MessageBox.Show(
                        Resources.IllegalWMAMagicDLLVer + "\n\n" +
                        dllErrorMsg,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing from Load ends the program before any other state is set. Each later
                    // step therefore assumes the DLL checks passed.
                    Close();
                    return;
                }
            }
            catch
            {
                // Reached when a DLL call throws rather than returning a mismatch.
                MessageBox.Show(
                    Resources.FaultCheckDLL,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // 編集対象の歌詞が変更されたかどうか
            lyricEdited = false;

            // コンボボックスを直接操作したときにイベントに反応させないフラグ
            lyricSetting = false;

            // 起動時のタイマ処理用
            timerLoad.Start();
            // The startup timer runs for about 3.5 s. While timerLoadFlag stays false, readLyricWM
            // may call aug for a file picked in that window.
            timerLoadFlag = false;
            timerCnt = 0;

            // Copyright タイマ処理用
            fakeFlg = false;
            cprStr = labelCopyRight.Text;

            // 出力した秒数を変換するときのフォーマット定義
            stdNumberFormatInfo = new NumberFormatInfo();
            // A new NumberFormatInfo is culture-independent and uses "." as its decimal separator.
            // The bracketed timestamps are built and parsed with it, so a culture separator can't
            // clash with the ':', '[' and ']' delimiters.
            localNumberFormatInfo = new NumberFormatInfo();
            if (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ":" ||
                NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == "[" ||
                NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == "]")
            {
                localNumberFormatInfo.NumberDecimalSeparator = ".";
            }
            // The tab-separated copy formats use the culture's own separator instead.
            stdNumberFormatInfo.NumberDecimalSeparator =
                    NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

            // [Copyにコピー] ボタンで実行する機能を選択できるコンボボックスにリストを追加
            string dpt = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // dpt (culture separator) labels the tab formats and dp (bracketed separator) the
            // bracketed ones, so each label shows the character the copy will really use.
            string dp = localNumberFormatInfo.NumberDecimalSeparator;
            string lc = Resources.LyricOfComboCopyType;
            // The array is indexed by copyTypeList, so each combo item's index equals the format
            // number that buttonCopytoClipBourdSelect_Click passes on.
            string[] ct = new string[(int)copyTypeList.END];
            ct[(int)copyTypeList.MSS000] = "[m:ss" + dp + "000]" + lc;
            ct[(int)copyTypeList.S000] = "[s" + dp + "000]" + lc;
            ct[(int)copyTypeList.MMSS00] = "[mm:ss:00]" + lc;
            ct[(int)copyTypeList.S000Tab] = "s" + dpt + "000(tab)" + lc;
            ct[(int)copyTypeList.MSS000Tab] = "m:ss" + dpt + "000(tab)" + lc;
            comboBoxCopyType.Items.AddRange(ct);
            // The first format, [m:ss.000], is the default selection.
            comboBoxCopyType.SelectedIndex = 0;
            // Each menu item gets the same label plus an accelerator made from its enum value + 1,
            // which gives &1 to &5.
            MenuItemCopyToClipBourdMS000.Text = ct[(int)copyTypeList.MSS000] + "(&" + ((int)copyTypeList.MSS000 + 1).ToString() + ")";
            MenuItemCopyToClipBourdS000.Text = ct[(int)copyTypeList.S000] + "(&" + ((int)copyTypeList.S000 + 1).ToString() + ")";
            MenuItemCopyToClipBourdMMSS00.Text = ct[(int)copyTypeList.MMSS00] + "(&" + ((int)copyTypeList.MMSS00 + 1).ToString() + ")";
            MenuItemCopyToClipBourdS000Tab.Text = ct[(int)copyTypeList.S000Tab] + "(&" + ((int)copyTypeList.S000Tab + 1).ToString() + ")";
            MenuItemCopyToClipBourdMSS000Tab.Text = ct[(int)copyTypeList.MSS000Tab] + "(&" + ((int)copyTypeList.MSS000Tab + 1).ToString() + ")";

            // Input の説明
            string sampleLyricSyntax;
            string inputStr;
            // This sample of the three accepted timestamp forms is placed into the resource text
            // for the lyric label.
            sampleLyricSyntax = "[m:ss" + dp + "0] [s" + dp + "0] [mm:ss:00]";
            try
            {
                // String.Format throws FormatException when the resource's placeholders are
                // malformed. In that case the label keeps its designer text.
                inputStr = String.Format(Resources.LabelInputLyric, sampleLyricSyntax);
            }
            catch
            {
                // An empty result leaves the label unchanged through the check that follows.
                inputStr = "";
            }
            // Only a non-blank hint is added, in parentheses, after the label text.
            if (inputStr.Trim() != "")
            {
                labelLyric.Text += " (" + inputStr + ")";
            }

            // 再生時間に設定
            labelDPlayTime.Text = "--:--";

            // Cleared so the WMAMagicFuncsInit call right after runs its one-time reset.
            wmmInit = false;
            try
            {
                // Failure here is reported like a failed DLL check and closes the form.
                WMAMagicFuncsInit();
            }
            catch
            {
                MessageBox.Show(
                    Resources.FaultCheckDLL,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }


            // 連携する歌詞のリスト
            sLyricAdrList = null;

            // 現在表示しているインデックスの歌詞リスト (-1: 存在しないので新規作成)
            currentEditLyricNumber = -1;

            // 初期文字列定義
            contentsTypeHead = new char[(int)ContentsTypeList.ContentsTypeLast + 1];
            // One letter per contents type, indexed by the stored byte. setComboBoxLyricIndex and
            // the delete prompt show it in parentheses, e.g. "2 (L)".
            contentsTypeHead[(int)ContentsTypeList.Other] = 'O';
            contentsTypeHead[(int)ContentsTypeList.SongLyrics] = 'L';
            contentsTypeHead[(int)ContentsTypeList.TextTranscription] = 'T';
            contentsTypeHead[(int)ContentsTypeList.PartsOfTheContent] = 'P';
            contentsTypeHead[(int)ContentsTypeList.Events] = 'E';
            contentsTypeHead[(int)ContentsTypeList.ChordNotations] = 'C';
            contentsTypeHead[(int)ContentsTypeList.TriviaInformation] = 'F';
            contentsTypeHead[(int)ContentsTypeList.URLsToWebPages] = 'W';
            contentsTypeHead[(int)ContentsTypeList.URLsToImages] = 'I';

            // Runs last because it may read a file, and reading relies on every field above being
            // set up.
            checkArgs();
        }



        /// <summary>
        /// コマンドラインをチェックして処理
        /// </summary>
        private void checkArgs()
        {
            // argv
            string[] argv = Environment.GetCommandLineArgs();

            // argv[0] is the program itself, so a length of two or more means a file path was
            // passed.
            if (argv.Length >= 2)
            {
                // A file opened from the command line ends the startup window at once. With
                // timerLoadFlag set, readLyricWM never calls aug for it.
                if (timerLoad.Enabled)
                {
                    timerLoad.Enabled = false;
                }
                // Set even if the timer had already stopped, for the same reason.
                timerLoadFlag = true;

                // 存在しないパスが指定された
                if (!File.Exists(argv[1]))
                {
                    // The missing path is shown on its own line, and the program then closes.
                    MessageBox.Show(
                        Resources.FileNotFound + "\n" + argv[1],
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }

                // 「/ERASELYRIC」の指定があれば読み込んだときに歌詞を削除する
                if (argv.Length >= 3 && argv[2].ToUpper() == "/ERASELYRIC")
                {
                    try
                    {
                        // eraseLyric returns canselSelectFile (-1) when the user cancels. Every
                        // other value comes from WMAMagicFuncs, which the second switch looks up.
                        int retVal = eraseLyric(argv[1]);
                        MessageBoxIcon icon = MessageBoxIcon.None;
                        string msg = "";

                        if (retVal < 0)
                        {
                            switch (retVal)
                            {
                                // A cancelled erase closes without any message.
                                case (int)enumErrorCS.canselSelectFile:
                                    msg = "";
                                    break;

                                default:
                                    icon = MessageBoxIcon.Error;
                                    msg = Resources.ErrorUnknown;
                                    break;
                            }
                        }
                        else
                        {
                            switch (retVal)
                            {
                                // Success and "no lyrics present" both count as information, not
                                // errors.
                                case (int)WMAMagicFuncs.enumError.NoProblem:
                                    icon = MessageBoxIcon.Information;
                                    msg = Resources.SuccessEraseLyric;
                                    break;
                                case (int)WMAMagicFuncs.enumError.LyricNotExist:
                                    icon = MessageBoxIcon.Information;
                                    msg = Resources.LyricNotExist;
                                    break;
                                // A failure to read or delete the attributes is reported as a
                                // failed erase.
                                case (int)enumErrorCPP.FaultGetAttribute:
                                case (int)enumErrorCPP.FaultDeleteAttribute:
                                    icon = MessageBoxIcon.Error;
                                    msg = Resources.FaultEraseLylic;
                                    break;

                                case (int)WMAMagicFuncs.enumError.NotWindowsMedia:
                                    icon = MessageBoxIcon.Error;
                                    msg = Resources.NotWindowsMedia;
                                    break;

                                // A file that wasn't open at erase time is reported as an internal
                                // error.
                                case (int)enumErrorCPP.FileNotOpen:
                                    icon = MessageBoxIcon.Error;
                                    msg = Resources.InternalError;
                                    break;

                                default:
                                    icon = MessageBoxIcon.Error;
                                    msg = Resources.ErrorUnknown;
                                    break;
                            }
                        }
                        // An empty message, as from a cancel, shows no box at all.
                        if (msg != "")
                        {
                            MessageBox.Show(
                                msg,
                                "", MessageBoxButtons.OK, icon);
                        }
                    }
                    catch
                    {
                        // Any exception from the DLL during the erase is reported as unknown, and
                        // the program still closes.
                        string msg = Resources.ErrorUnknown;
                        MessageBox.Show(
                            msg,
                            "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Erase mode never leaves the editor open, whatever the outcome.
                    Close();
                    return;
                }

                // 読み込む
                int ret = readLyricWM(argv[1]);
                ShowMessage(ret);
                // The form stays open when the file loaded, had no lyrics, or only had its text
                // cut short. Any other code means nothing was loaded, so the program closes.
                switch (ret)
                {
                    case (int)enumErrorCS.textToBig:
                        break;

                    case (int)enumErrorCS.NoProblem:
                    case (int)enumErrorCS.LyricIsEmpty:
                        break;

                    default:
                        Close();
                        break;
                }
                // Focus goes to the file button whichever way the load ended.
                buttonSelectFileWMA.Select();
            }
        }



        /// <summary>
        /// WMAMagicFuncs 初期化
        /// </summary>
        private void WMAMagicFuncsInit()
        {
            // Only the first call clears WMMofForm. Later calls leave an open file alone.
            if (!wmmInit)
            {
                WMMofForm = null;
                wmmInit = true;
            }
        }



        /// <summary>
        /// 歌詞の削除
        /// </summary>
        /// <param name="fileName"> 読み込むファイル名 </param>
        /// <returns> 読み込んだかどうか (0: 削除した / それ以外: エラー番号) </returns>
        private int eraseLyric(string fileName)
        {
            // ファイルオープン
            WMMofForm = new WMAMagicFuncs(fileName);
            // The form's own WMMofForm field is used as scratch here and set back to null on every
            // return path. Erase mode never keeps a file loaded.
            int retVal = WMMofForm.fOpen();
            if (retVal != (int)WMAMagicFuncs.enumError.NoProblem)
            {
                // ファイルが開けません
                WMMofForm = null;
                return retVal;
            }

            // WMA ファイルかどうかチェック
            if (!WMMofForm.isWMA())
            {
                // WMA は、拡張子が .wma でも .wmv でも作られる可能性ある
                // つまりファイル拡張子はあてにならないということ
                WMMofForm.fClose();
                WMMofForm = null;
                // The DLL's NotWindowsMedia code is returned, not enumErrorCS.NotWMA, because
                // checkArgs looks this result up among the DLL codes.
                return (int)WMAMagicFuncs.enumError.NotWindowsMedia;
            }

            // ファイルにシンクロナスな歌詞がなければ、何もしない
            if (!WMMofForm.existSyncLyric())
            {
                WMMofForm.fClose();
                WMMofForm = null;
                // With no synchronized lyrics there is nothing to erase, and no confirmation is
                // asked.
                return (int)WMAMagicFuncs.enumError.LyricNotExist;
            }

            // 削除
            if (MessageBox.Show(
                Resources.ConfirmEraseLyricALL.Replace(@"\n", "\r\n") +
                "\n" + fileName,
                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // The confirmation defaults to Cancel (Button2), so pressing Enter doesn't erase.
                // Only OK reaches eraseAllSyncLyrics, whose code is returned as is.
                retVal = WMMofForm.eraseAllSyncLyrics();
            }
            else
            {
                // Cancel is returned as the form's -1 code, which checkArgs shows without a
                // message.
                retVal = (int)enumErrorCS.canselSelectFile;
            }
            // The file is closed both after an erase and after a cancel.
            WMMofForm.fClose();
            WMMofForm = null;
            return retVal;
        }



        /// <summary>
        /// Drop の対象:
        /// </summary>
        private void WMASyncLyric_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }



        /// <summary>
        /// Drop されたとき
        /// </summary>
        private void WMASyncLyric_DragDrop(object sender, DragEventArgs e)
        {
            // A drop ends the startup window just as a command-line file does, so aug never runs
            // for dropped files.
            if (timerLoad.Enabled)
            {
                timerLoad.Enabled = false;
            }
            timerLoadFlag = true;

            // ファイルの配列
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // ファイルが多すぎる
            if (files.Length > 1)
            {
                // The form is raised before each message, because the drag source window may still
                // be in front.
                Activate();
                MessageBox.Show(
                    Resources.TooMenyDropFiles,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ファイルがない
            if (files.Length < 1)
            {
                // An empty file list shouldn't happen for a file drop, so it is reported as
                // unknown.
                Activate();
                MessageBox.Show(
                    Resources.ErrorUnknown,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ファイル
            string fName = files[0];

            // 存在しないファイルが指定されたとき
            if (!File.Exists(fName))
            {
                // The dropped path is checked here, before any unsaved-edit prompt.
                Activate();
                MessageBox.Show(
                    Resources.FileNotFound + "\n" + fName,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 編集中に作業を中断した
            if (lyricEdited && !confirmDestroy())
            {
                // Declining the prompt keeps the current file and its edits.
                return;
            }

            // readLyricWM replaces the loaded file only if the new one reads successfully.
            int ret = readLyricWM(files[0]);
            Activate();
            ShowMessage(ret);
        }



        /// <summary>
        /// 歌詞編集対象
        /// </summary>
        private void textLyric_TextChanged(object sender, EventArgs e)
        {
            // lyricSetting is true while code fills the controls, so those changes are ignored. It
            // is also set during this handler, so a change made inside it can't re-enter.
            if (!lyricSetting)
            {
                // lyricSetting;
                // コンボボックスを直接操作したときにイベントに反応させないフラグ
                lyricSetting = true;

                // lyricEdited;
                // 編集対象の歌詞が変更されたかどうか
                if (!lyricEdited)
                {
                    // Only the first edit after a load or write needs handling; after that the
                    // write controls are already on.
                    lyricEdited = true;
                    // setEnableWriteLyric reads lyricEdited, so the flag must be set before this
                    // call for the write button to become enabled.
                    setEnableWriteLyric(true);
                }

                // 入力領域がクリアされていればコピーボタン押下不能
                setEnableCopyToClipBourd(true);

                // lyricSetting;
                // コンボボックスを直接操作したときにイベントに反応させないフラグ
                lyricSetting = false;
            }
        }



        /// <summary>
        /// 説明編集対象
        /// </summary>
        private void textBoxDesc_TextChanged(object sender, EventArgs e)
        {
            // Same handling as textLyric_TextChanged: a typed description change marks the entry
            // as edited.
            if (!lyricSetting)
            {
                // lyricSetting;
                // コンボボックスを直接操作したときにイベントに反応させないフラグ
                lyricSetting = true;

                // lyricEdited;
                // 編集対象の歌詞が変更されたかどうか
                if (!lyricEdited)
                {
                    lyricEdited = true;
                    setEnableWriteLyric(true);
                }

                // 入力領域がクリアされていればコピーボタン押下不能
                setEnableCopyToClipBourd(true);

                // lyricSetting;
                // コンボボックスを直接操作したときにイベントに反応させないフラグ
                lyricSetting = false;
            }
        }



        /// <summary>
        /// 歌詞編集対象
        /// </summary>
        private void comboBoxContentsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same handling for a change of contents type made by the user. Code that sets
            // SelectedIndex itself sets lyricSetting first.
            if (!lyricSetting)
            {
                // lyricSetting;
                // コンボボックスを直接操作したときにイベントに反応させないフラグ
                lyricSetting = true;

                // lyricEdited;
                // 編集対象の歌詞が変更されたかどうか
                if (!lyricEdited)
                {
                    lyricEdited = true;
                    setEnableWriteLyric(true);
                }

                // 入力領域がクリアされていればコピーボタン押下不能
                setEnableCopyToClipBourd(true);

                // lyricSetting;
                // コンボボックスを直接操作したときにイベントに反応させないフラグ
                lyricSetting = false;
            }
        }



        /// <summary>
        /// 編集中に作業を中断してもよいか確認する
        /// </summary>
        /// <returns> 中断してよい true; ダメ false </returns>
        private bool confirmDestroy()
        {
            // Cancel is the default button, so Enter keeps the edits. Only an explicit OK allows
            // them to be discarded.
            if (MessageBox.Show(
                Resources.ConfirmWithoutSave,
                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// 編集中に作業を中断したことにして終了
        /// </summary>
        private void WMASyncLyric_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集中に作業を中断した
            if (lyricEdited && !confirmDestroy())
            {
                // Cancelling the close keeps the form and the unsaved text.
                e.Cancel = true;
                return;
            }

            // An exception while closing the file is swallowed, so it can't stop the form from
            // closing.
            try
            {
                finalClose();
            }
            catch
            {
            }
        }



        /// <summary>
        /// 終了処理
        /// </summary>
        private void finalClose()
        {
            // Nothing to do when no file is loaded.
            if (WMMofForm != null)
            {
                WMMofForm.fClose();
                WMMofForm = null;
            }
        }



        /// <summary>
        /// [ファイル] → [終了] メニューを選択したとき
        /// </summary>
        private void MenuItemQuit_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// 戻り値の値に対応するメッセージを表示
        /// </summary>
        /// <param name="ret"> 戻り値 </param>
        private void ShowMessage(int ret)
        {
            // The line number and target only appear in line-specific messages, so 0 and "" are
            // neutral here.
            ShowMessage(ret, 0, "");
        }



        /// <summary>
        /// 戻り値の値に対応するメッセージを表示
        /// </summary>
        /// <param name="ret"> 戻り値 </param>
        private void ShowMessage(int ret, int eLineAdr, string eTarget)
        {
            // Silent codes such as NoProblem, cancel and LyricIsEmpty produce an empty message and
            // show nothing.
            string msg = getErrorMessage(ret, eLineAdr, eTarget);

            if (msg != "")
            {
                MessageBox.Show(
                    msg,
                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }



        /// <summary>
        /// [ファイルの選択] ボタンが押されたときの処理
        /// </summary>
        private void buttonSelectFileWMA_Click(object sender, EventArgs e)
        {
            // 編集中に作業を中断した
            if (lyricEdited && !confirmDestroy())
            {
                return;
            }

            // ファイル選択
            Cursor before_cursor = System.Windows.Forms.Cursor.Current;
            // The wait cursor covers the file dialog and the read. The previous cursor is put back
            // before any message is shown.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // This handler also serves the Select File menu item, so both paths share the
            // unsaved-edit prompt above.
            int ret = callReadLyric();
            System.Windows.Forms.Cursor.Current = before_cursor;
            ShowMessage(ret);
        }



        /// <summary>
        /// 戻り値の値に対応するメッセージを表示
        /// </summary>
        /// <param name="ret"> 戻り値 </param>
        private string getErrorMessage(int ret, int eLineAdr, string eTarget)
        {
            string msg;

            // 処理対象のエラー
            if (ret <= 0)
            {
                switch (ret)
                {
                    // These outcomes need no message: success, a cancel, or an empty file that is
                    // still loaded.
                    case (int)enumErrorCS.NoProblem:
                    case (int)enumErrorCS.canselSelectFile:
                    case (int)enumErrorCS.LyricIsEmpty:
                        msg = "";
                        break;

                    case (int)enumErrorCS.textToBig:
                        // The resource texts hold a literal backslash-n, which is turned into a
                        // real newline here and in every branch below.
                        msg = Resources.LyricTextToBig.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.LyricDescToLong:
                        msg = Resources.LyricDescToLong.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.FileNameIsEmpty:
                        msg = Resources.FileNameIsEmpty.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.TimeOverRange:
                        msg = Resources.TimeOverRange.Replace(@"\n", "\n") + "\n" + string.Format("Line {0:D}:", eLineAdr) + "[" + eTarget + "]";
                        break;

                    case (int)enumErrorCS.TimeStringInvalid:
                        msg = Resources.TimeStringInvalid.Replace(@"\n", "\n") + "\n" + string.Format("Line {0:D}: ", eLineAdr) + "[" + eTarget + "]";
                        break;

                    case (int)enumErrorCS.TimeStringFormatException:
                        // A parse exception is shown with the same text as an invalid timestamp.
                        msg = Resources.TimeStringInvalid.Replace(@"\n", "\n") + "\n" + string.Format("Line {0:D}: ", eLineAdr) + "[" + eTarget + "]";
                        break;

                    case (int)enumErrorCS.LyricStringInvalid:
                        string t = "";
                        // Long lines are cut to 24 characters plus " ...", so a 40-character line
                        // shows as 28 characters.
                        if (eTarget.Length > 28)
                        {
                            t = eTarget.Substring(0, 24) + " ...";
                        }
                        else
                        {
                            t = eTarget;
                        }
                        msg = Resources.TimeStringNothing.Replace(@"\n", "\n") + "\n" + string.Format("Line {0:D}: ", eLineAdr) + t;
                        break;

                    case (int)enumErrorCS.InvalidTimeInterval:
                        // For interval errors, eTarget already holds the times and both offending
                        // lines, built in writeLyricWM.
                        msg = Resources.InvalidTimeInterval.Replace(@"\n", "\n") + "\n" + eTarget;
                        break;

                    case (int)enumErrorCS.TimeIntervalZero:
                        msg = Resources.TimeIntervalZero.Replace(@"\n", "\n") + "\n" + eTarget;
                        break;

                    case (int)enumErrorCS.InvalidTimeMax:
                        msg = Resources.InvalidTimeMax.Replace(@"\n", "\n") + "\n" + eTarget;
                        break;

                    case (int)enumErrorCS.FaultReOpen:
                        msg = Resources.FaultFileReOpen.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.FaultDeleteLyric:
                        msg = Resources.FaultDeleteLylic.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.CannotContinue:
                        msg = Resources.CannotContinue.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.FileNameToShort:
                        msg = Resources.FileNameWrong.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.NotWMA:
                        msg = Resources.NotWindowsMedia.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCS.LyricToBig:
                        msg = Resources.LyricToBigForWrite.Replace(@"\n", "\n");
                        break;

                    default:
                        msg = Resources.ErrorUnknown.Replace(@"\n", "\n");
                        break;
                }
            }
            // WMAMagic から返されたエラーまたは処理対象以外の値
            else
            {
                switch (ret)
                {
                    // "No lyrics" and a non-timestamp format aren't errors for the user, so they
                    // show nothing.
                    case (int)WMAMagicFuncs.enumError.LyricNotExist:
                    case (int)WMAMagicFuncs.enumError.IsNotTimestampFormatException:
                        msg = "";
                        break;

                    // Failures to read attributes or to create the editor interfaces all share the
                    // initialization message.
                    case (int)enumErrorCPP.FaultGetAttribute:
                    case (int)enumErrorCPP.FaultWMCreateEditor:
                    case (int)enumErrorCPP.FaultIWMHeaderInfo:
                        msg = Resources.FaultInit.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCPP.FaultFileOpen:
                        msg = Resources.FaultFileOpen.Replace(@"\n", "\n");
                        break;

                    case (int)enumErrorCPP.WriteError:
                        msg = Resources.FaultFileWrite.Replace(@"\n", "\n");
                        break;

                    case (int)WMAMagicFuncs.enumError.FaultSetLyric:
                        msg = Resources.FaultSetLyric.Replace(@"\n", "\n");
                        break;

                    case (int)WMAMagicFuncs.enumError.NotWindowsMedia:
                        msg = Resources.NotWindowsMedia.Replace(@"\n", "\n");
                        break;

                    // DLL 引数渡しエラー
                    case (int)enumErrorCPP.NotSupportTimeFormat:
                        msg = Resources.TimeFormatNotSupport.Replace(@"\n", "\n");
                        break;

                    // DLL 引数渡しエラー
                    case (int)WMAMagicFuncs.enumError.LyricEqualZero:
                        msg = Resources.MediaNotLyric.Replace(@"\n", "\n");
                        break;

                    // DLL 内部エラー
                    case (int)enumErrorCPP.FaultStringCopy:
                    case (int)enumErrorCPP.FileNotOpen:
                    case (int)enumErrorCPP.IllegalBufferSize:
                    case (int)enumErrorCPP.IllegalBufferAcsess:
                        msg = Resources.InternalError.Replace(@"\n", "\n");
                        break;

                    default:
                        msg = Resources.ErrorUnknown.Replace(@"\n", "\n");
                        break;
                }
            }
            // The string is empty when no message should be shown. ShowMessage and CopytoClipBourd
            // rely on that.
            return msg;
        }



        /// <summary>
        /// 起動時のタイマ処理
        /// </summary>
        private void timerLoad_Tick(object sender, EventArgs e)
        {
            // With the designer's 500 ms interval, the count of ticks gives the elapsed time.
            timerCnt++;

            // At the fifth tick (2500 ms) the window in which readLyricWM may call aug closes.
            if (timerLoad.Interval * timerCnt >= 2500)
            {
                timerLoadFlag = true;
            }

            if (timerLoad.Interval * timerCnt >= 3500)
            {
                if (fakeFlg)
                {
                    labelCopyRight.Text = cprStr;
                }

                timerLoad.Stop();
                timerLoad.Enabled = false;
            }
        }



        /// <summary>
        /// 起動直後に特定のファイルが開かれたときに Copyright 表示を一時的に差し替える
        /// </summary>
        private void aug(string fileName)
        {
            // Runs only while the startup timer is active and no replacement has happened yet.
            // readLyricWM calls it with the open dialog's file name, not with the path it just
            // read.
            if (!timerLoad.Enabled)
            {
                return;
            }
            if (fakeFlg)
            {
                return;
            }
            string tName;

            // The comparison name is assembled one character at a time from arithmetic on the
            // DLL's build time and date. Nothing happens unless it equals the given name exactly.
            int time = WMAMagicFuncs.TimeHour() * 100 + WMAMagicFuncs.TimeMinute();
            int date = WMAMagicFuncs.DateMonth() * 100 + WMAMagicFuncs.DateDay();
            int timeFileName = -(14711 + time);
            int dateFileName = -(3354 + date);

            tName = "";
            tName += (Char)(14779 + time + timeFileName);
            tName += (Char)(3412 + date + dateFileName);
            tName += (Char)(14803 + time + timeFileName);
            tName += (Char)(3441 + date + dateFileName);
            tName += (Char)(14788 + time + timeFileName);
            tName += (Char)(3419 + date + dateFileName);
            tName += (Char)(14788 + time + timeFileName);
            tName += (Char)(3451 + date + dateFileName);
            tName += (Char)(14814 + time + timeFileName);
            tName += (Char)(3459 + date + dateFileName);
            tName += (Char)(14810 + time + timeFileName);
            tName += (Char)(3419 + date + dateFileName);
            tName += (Char)(14828 + time + timeFileName);
            tName += (Char)(3470 + date + dateFileName);
            tName += (Char)(14815 + time + timeFileName);
            tName += (Char)(3465 + date + dateFileName);
            tName += (Char)(14825 + time + timeFileName);
            tName += (Char)(3446 + date + dateFileName);
            tName += (Char)(27096 + time + timeFileName);
            tName += (Char)(15710 + date + dateFileName);
            tName += (Char)(27084 + time + timeFileName);
            tName += (Char)(15748 + date + dateFileName);
            tName += (Char)(27082 + time + timeFileName);
            tName += (Char)(15746 + date + dateFileName);
            tName += (Char)(27111 + time + timeFileName);
            tName += (Char)(3386 + date + dateFileName);
            tName += (Char)(49136 + time + timeFileName);
            tName += (Char)(40680 + date + dateFileName);
            tName += (Char)(42512 + time + timeFileName);
            tName += (Char)(27430 + date + dateFileName);
            tName += (Char)(14743 + time + timeFileName);
            tName += (Char)(3387 + date + dateFileName);
            tName += (Char)(14776 + time + timeFileName);
            tName += (Char)(3471 + date + dateFileName);
            tName += (Char)(14827 + time + timeFileName);
            tName += (Char)(3458 + date + dateFileName);
            tName += (Char)(14822 + time + timeFileName);
            tName += (Char)(3468 + date + dateFileName);
            tName += (Char)(14757 + time + timeFileName);
            tName += (Char)(3441 + date + dateFileName);
            tName += (Char)(14820 + time + timeFileName);
            tName += (Char)(3451 + date + dateFileName);

            if (fileName == tName)
            {
                int yearDiv4 = WMAMagicFuncs.DateYear() / 4 + WMAMagicFuncs.WMAMagicMinorVersion();
                int monthMulti12 = WMAMagicFuncs.DateMonth() * 12 + WMAMagicFuncs.DateDay();
                // A random value is part of the arithmetic that builds the replacement text,
                // together with the DLL's build year, minor version and date.
                Random cRnd = new Random();
                int rndVal = cRnd.Next(16384);
                int ww = -(81227 + yearDiv4);
                int xx = -(2177 + monthMulti12);
                int yy = -(144731 + rndVal);

                tName = "";
                tName += (Char)(101543 + yearDiv4 + ww);
                tName += (Char)(34950 + monthMulti12 + xx);
                tName += (Char)(144763 + rndVal + yy);
                tName += (Char)(93619 + yearDiv4 + ww);
                tName += (Char)(14580 + monthMulti12 + xx);
                tName += (Char)(157104 + rndVal + yy);
                tName += (Char)(93658 + yearDiv4 + ww);
                tName += (Char)(14552 + monthMulti12 + xx);
                tName += (Char)(157152 + rndVal + yy);
                tName += (Char)(93585 + yearDiv4 + ww);
                tName += (Char)(14553 + monthMulti12 + xx);
                tName += (Char)(144763 + rndVal + yy);
                tName += (Char)(81274 + yearDiv4 + ww);
                tName += (Char)(2209 + monthMulti12 + xx);
                tName += (Char)(144814 + rndVal + yy);
                tName += (Char)(81339 + yearDiv4 + ww);
                tName += (Char)(2278 + monthMulti12 + xx);
                tName += (Char)(144830 + rndVal + yy);
                tName += (Char)(81332 + yearDiv4 + ww);
                tName += (Char)(2274 + monthMulti12 + xx);
                tName += (Char)(144839 + rndVal + yy);
                tName += (Char)(81259 + yearDiv4 + ww);
                tName += (Char)(2261 + monthMulti12 + xx);
                tName += (Char)(144835 + rndVal + yy);
                tName += (Char)(81324 + yearDiv4 + ww);
                tName += (Char)(2287 + monthMulti12 + xx);
                tName += (Char)(144838 + rndVal + yy);
                tName += (Char)(81342 + yearDiv4 + ww);
                tName += (Char)(2209 + monthMulti12 + xx);
                tName += (Char)(144815 + rndVal + yy);
                tName += (Char)(81338 + yearDiv4 + ww);
                tName += (Char)(2209 + monthMulti12 + xx);
                tName += (Char)(157217 + rndVal + yy);
                tName += (Char)(93700 + yearDiv4 + ww);
                tName += (Char)(14665 + monthMulti12 + xx);
                tName += (Char)(157122 + rndVal + yy);
                tName += (Char)(104037 + yearDiv4 + ww);
                tName += (Char)(14544 + monthMulti12 + xx);
                tName += (Char)(165082 + rndVal + yy);
                tName += (Char)(111219 + yearDiv4 + ww);
                tName += (Char)(14552 + monthMulti12 + xx);
                tName += (Char)(157114 + rndVal + yy);
                tName += (Char)(107581 + yearDiv4 + ww);
                tName += (Char)(14477 + monthMulti12 + xx);
                tName += (Char)(157116 + rndVal + yy);
                tName += (Char)(93583 + yearDiv4 + ww);
                tName += (Char)(14550 + monthMulti12 + xx);
                tName += (Char)(157125 + rndVal + yy);
                tName += (Char)(93598 + yearDiv4 + ww);
                tName += (Char)(14569 + monthMulti12 + xx);
                tName += (Char)(157131 + rndVal + yy);
                tName += (Char)(93528 + yearDiv4 + ww);
                tName += (Char)(14611 + monthMulti12 + xx);
                tName += (Char)(172199 + rndVal + yy);
                tName += (Char)(93614 + yearDiv4 + ww);
                tName += (Char)(14567 + monthMulti12 + xx);
                tName += (Char)(157098 + rndVal + yy);
                tName += (Char)(93655 + yearDiv4 + ww);
                tName += (Char)(14560 + monthMulti12 + xx);
                tName += (Char)(144763 + rndVal + yy);
                tName += (Char)(115652 + yearDiv4 + ww);
                tName += (Char)(39503 + monthMulti12 + xx);
                tName += (Char)(172532 + rndVal + yy);
                tName += (Char)(105303 + yearDiv4 + ww);
                tName += (Char)(2209 + monthMulti12 + xx);
                tName += (Char)(171827 + rndVal + yy);
                tName += (Char)(81259 + yearDiv4 + ww);
                tName += (Char)(22493 + monthMulti12 + xx);
                tName += (Char)(180153 + rndVal + yy);
                tName += (Char)(2209 + monthMulti12 + xx);
                tName += (Char)(93632 + yearDiv4 + ww);
                tName += (Char)(157107 + rndVal + yy);
                tName += (Char)(93625 + yearDiv4 + ww);
                tName += (Char)(14687 + monthMulti12 + xx);
                tName += (Char)(157221 + rndVal + yy);
                tName += (Char)(93738 + yearDiv4 + ww);
                tName += (Char)(2209 + monthMulti12 + xx);
                tName += (Char)(171827 + rndVal + yy);
                tName += (Char)(81259 + yearDiv4 + ww);
                tName += (Char)(165047 + rndVal + yy);
                tName += (Char)(28531 + monthMulti12 + xx);
                tName += (Char)(81259 + yearDiv4 + ww);
                tName += (Char)(31432 + monthMulti12 + xx);
                tName += (Char)(168444 + rndVal + yy);
                tName += (Char)(103214 + yearDiv4 + ww);
                tName += (Char)(25632 + monthMulti12 + xx);
                tName += (Char)(144763 + rndVal + yy);
                tName += (Char)(108323 + yearDiv4 + ww);
                // fakeFlg makes later calls return early and tells timerLoad_Tick to put back
                // cprStr when the timer stops.
                labelCopyRight.Text = tName;
                fakeFlg = true;
            }
        }



        /// <summary>
        /// [ファイル] → [ファイルの選択] メニュー処理
        /// </summary>
        private int callReadLyric()
        {
            // Cancelling the dialog returns canselSelectFile, which ShowMessage ignores.
            if (openFileDialogWMAFile.ShowDialog() == DialogResult.OK)
            {
                string fName = openFileDialogWMAFile.FileName;

                int ret = readLyricWM(fName);
                // After a failed read the dialog's file name is cleared, so the next dialog
                // doesn't preselect it and aug is given no name.
                if (ret != (int)enumErrorCS.NoProblem && ret != (int)enumErrorCS.LyricIsEmpty)
                {
                    openFileDialogWMAFile.FileName = "";
                }
                return ret;

            }
            return (int)enumErrorCS.canselSelectFile;
        }



        /// <summary>
        /// 指定されたファイルを読み込む
        /// </summary>
        /// <param name="fileName"> 読み込むファイル名 </param>
        /// <returns> 読み込んだかどうか (0: 成功 / それ以外: エラー番号) </returns>
        private int readLyricWM(string fileName)
        {
            // 拡張子のチェック
            if (fileName.Length <= 4)
            {
                // Example: ".wma" alone has length 4 and is rejected here.
                return (int)enumErrorCS.FileNameToShort;
            }
            // The last four characters, upper-cased, must be ".WMA" or ".WMV": "Song.Wma" passes
            // as ".WMA".
            string extension = fileName.Substring(fileName.Length - 4, 4).ToUpper();
            if (extension != ".WMA" && extension != ".WMV")
            {
                return (int)enumErrorCS.NotWMA;
            }

            int retVal;

            // ファイルオープン
            WMAMagicFuncs tmpWMM;
            // The new file is opened in a temporary object, so the file already loaded stays
            // usable if this one fails to open or isn't Windows Media.
            tmpWMM = new WMAMagicFuncs(fileName);
            retVal = tmpWMM.fOpen();
            if (retVal != (int)WMAMagicFuncs.enumError.NoProblem)
            {
                tmpWMM = null;
                return retVal;
            }

            // WMA ファイルかどうかチェック
            if (!tmpWMM.isWMA())
            {
                // WMA は、拡張子が .wma でも .wmv でも作られる可能性ある
                // つまりファイル拡張子はあてにならないということ
                tmpWMM.fClose();
                tmpWMM = null;
                // The extension passed, but the content isn't Windows Media.
                return (int)enumErrorCS.NotWMA;
            }

            // 歌詞リストを得る
            List<ushort> tsLyricAdrList = new List<ushort>();
            tsLyricAdrList.Clear();
            // The addresses identify each synchronized lyric entry in the file. Later reads and
            // writes pass one of them back.
            retVal = tmpWMM.getSyncLyricAddressList(tsLyricAdrList);
            if (retVal != (int)WMAMagicFuncs.enumError.NoProblem)
            {
                tsLyricAdrList.Clear();
                tsLyricAdrList.TrimExcess();
                tsLyricAdrList = null;
                tmpWMM.fClose();
                tmpWMM = null;
                // A failure from this point on calls clearLyric, which also closes and unloads the
                // file that was loaded before.
                clearLyric();
                return retVal;
            }

            // Maedia 情報
            textFileName.Text = fileName;
            setEnableFileName(true);
            textBoxTitle.Text = "";
            textBoxArtist.Text = "";
            textBoxWriter.Text = "";
            textBoxComposer.Text = "";
            labelDPlayTime.Text = "--:--";
            string tmpMediaInfo = null;
            if (tmpWMM.getTitle(ref tmpMediaInfo) == (int)WMAMagicFuncs.enumError.NoProblem)
            {
                textBoxTitle.Text = tmpMediaInfo;
            }
            if (tmpWMM.getArtist(ref tmpMediaInfo) == (int)WMAMagicFuncs.enumError.NoProblem)
            {
                textBoxArtist.Text = tmpMediaInfo;
            }
            if (tmpWMM.getWriter(ref tmpMediaInfo) == (int)WMAMagicFuncs.enumError.NoProblem)
            {
                textBoxWriter.Text = tmpMediaInfo;
            }
            if (tmpWMM.getComposer(ref tmpMediaInfo) == (int)WMAMagicFuncs.enumError.NoProblem)
            {
                textBoxComposer.Text = tmpMediaInfo;
            }
            ulong duration100ns = 0;
            decimal duration = 0;
            uint dMin = 0;
            decimal dSec = 0;
            if (tmpWMM.getDuration(ref duration100ns) == (int)WMAMagicFuncs.enumError.NoProblem)
            {
                // The duration comes in 100 ns units: 2345670000 gives 234.567 s, which is 3
                // minutes and 54.567 s and shows as "03:54.567".
                duration = (decimal)duration100ns / 10000000;
                dMin = ((UInt32)duration) / 60;
                dSec = duration - dMin * 60;
                labelDPlayTime.Text = dMin.ToString("00") + ":" + dSec.ToString("00.000");
            }
            string wmaSubT = null;
            string wmaAlbT = null;
            string wmaAlbA = null;
            // These three results aren't checked. The strings are used just below only for the
            // tooltips.
            tmpWMM.getSubTitle(ref wmaSubT);
            tmpWMM.getAlbumTitle(ref wmaAlbT);
            tmpWMM.getAlbumArtist(ref wmaAlbA);
            string titleToolTip;
            string subTitle = (wmaSubT.Trim() == "") ? "" : wmaSubT.Trim();
            // The title tooltip shows the subtitle only when there is a title, followed by the
            // album title on a new line.
            titleToolTip = (textBoxTitle.Text.Trim() == "") ?
                        "" :
                        subTitle.Trim() == "" ?
                            "" :
                            Resources.SubTitle+": " + subTitle.Trim();
            titleToolTip +=
                        (subTitle.Trim() != "" && wmaAlbT.Trim() != "") ?
                            "\n" :
                            "";
            titleToolTip +=
                        wmaAlbT.Trim() == "" ?
                            "" :
                            Resources.AlbumTitle + ": " + wmaAlbT.Trim();
            string artistToolTip;
            // The album artist appears only when both artists are set and differ, e.g. a
            // compilation track.
            artistToolTip =
                        (textBoxArtist.Text.Trim() == "" || wmaAlbA.Trim() == "" || wmaAlbA.Trim() == textBoxArtist.Text.Trim()) ?
                            "" :
                            Resources.AlbumArtist + ": " + wmaAlbA.Trim();

            toolTipWMAMagicSLyric.SetToolTip(labelTitle, titleToolTip);
            toolTipWMAMagicSLyric.SetToolTip(textBoxTitle, titleToolTip);
            toolTipWMAMagicSLyric.SetToolTip(labelArtist, artistToolTip);
            toolTipWMAMagicSLyric.SetToolTip(textBoxArtist, artistToolTip);




            setEnableMediaInfo(true);
            setEnablePlay(true);

            // [Copyにコピー] ボタン
            if (comboBoxCopyType.SelectedIndex < 0)
            {
                comboBoxCopyType.SelectedIndex = 0;
            }
            setEnableCopyToClipBourd(true);

            MenuItemClose.Enabled = true;

            // The state is reset to "new entry" before loading. If the file has lyrics, it is set
            // to the first one below.
            currentEditLyricNumber = -1;
            // lyricSetting keeps the combo resets from marking the entry as edited.
            lyricSetting = true;
            comboBoxContentsType.SelectedIndex = -1;
            comboBoxLyricIndex.SelectedIndex = -1;
            lyricSetting = false;
            string desc = null;
            byte contentsType = 0;
            List<lyricList> tLList;

            // With existing entries, the first one (index 0) is loaded into the editor.
            if (tsLyricAdrList.Count > 0)
            {
                currentEditLyricNumber = 0;
                ushort tsSLAddr = tsLyricAdrList[currentEditLyricNumber];
                tLList = new List<lyricList>();
                retVal = tmpWMM.getSyncLyricByIndexNumber(tsSLAddr, tLList, ref desc, ref contentsType);

                // A non-timestamp format still counts as loaded. The DLL's entries are used as it
                // returned them.
                if (retVal == (int)WMAMagicFuncs.enumError.NoProblem || retVal == (int)WMAMagicFuncs.enumError.IsNotTimestampFormatException)
                {
                    retVal = (int)WMAMagicFuncs.enumError.NoProblem;
                }
                else
                {
                    // A failed read unloads everything, including the file that was open before,
                    // and returns the DLL's code.
                    currentEditLyricNumber = -1;
                    tsLyricAdrList.Clear();
                    tsLyricAdrList.TrimExcess();
                    tsLyricAdrList = null;
                    tmpWMM.fClose();
                    tmpWMM = null;
                    clearLyric();
                    tLList.Clear();
                    tLList.TrimExcess();
                    tLList = null;
                    return retVal;
                }
            }
            else
            {
                // A file without lyrics opens as a blank new entry of type SongLyrics, and
                // LyricIsEmpty is returned.
                tLList = new List<lyricList>();
                tLList.Clear();
                contentsType = (int)ContentsTypeList.SongLyrics;
                desc = "";
                retVal = (int)enumErrorCS.LyricIsEmpty;
            }


            // Point of commit: only now is the previous file closed and replaced by the new one.
            if (WMMofForm != null)
            {
                WMMofForm.fClose();
                WMMofForm = null;
            }
            WMMofForm = tmpWMM;
            if (sLyricAdrList != null)
            {
                sLyricAdrList.Clear();
                sLyricAdrList = null;
            }
            // The form takes over the new address list, and the local reference is dropped.
            sLyricAdrList = tsLyricAdrList;
            tsLyricAdrList = null;
            // setTextLyric may return textToBig when the lines don't all fit into the text box.
            int ret = setTextLyric(tLList, desc, contentsType);
            tLList.Clear();
            tLList.TrimExcess();
            lyricSetting = true;
            // The index combo is rebuilt from the new list with lyricSetting still set.
            comboBoxLyricIndex.Items.Clear();
            comboBoxLyricIndex.SelectedIndex = -1;
            setComboBoxLyricIndex();
            // With no entries, lyricEdited is set only for the call to setEnableWriteLyric, so the
            // write button turns on. It is then cleared, so leaving the blank entry asks no
            // question.
            if (sLyricAdrList.Count <= 0)
            {
                // [歌詞を書き込む] の状態を更新
                lyricEdited = true;
                setEnableWriteLyric(true);
                lyricEdited = false;

                currentEditLyricNumber = -1;
                setEnableIndexNumber(true);
                setEnableNewSyncLyric(false);
                setEnableDeleteSyncLyric(false);

                // A new entry has no index yet, so the label shows "(New)" and the new/delete menu
                // items stay off.
                labelCurrentIndexNumber.Text = "(New)";

                if (ret != (int)enumErrorCS.NoProblem)
                {
                    retVal = ret;
                }
            }
            else
            {
                // With an existing entry, the combo selects it and the label shows its 1-based
                // number.
                setEnableWriteLyric(true);
                comboBoxLyricIndex.SelectedIndex = currentEditLyricNumber;
                labelCurrentIndexNumber.Text = (currentEditLyricNumber + 1).ToString();
                setEnableIndexNumber(true);
                setEnableNewSyncLyric(true);
                setEnableDeleteSyncLyric(true);
            }
            lyricSetting = false;

            // aug may run only inside the startup window: the flag isn't yet set and the timer is
            // still running.
            if (!timerLoadFlag)
            {
                if (timerLoad.Enabled)
                {
                    aug(openFileDialogWMAFile.FileName);
                }
            }

            return retVal;
        }



        /// <summary>
        /// [閉じる] メニューを選択したとき
        /// </summary>
        private void MenuItemClose_Click(object sender, EventArgs e)
        {
            // 編集中に作業を中断した
            if (lyricEdited && !confirmDestroy())
            {
                return;
            }

            // clearLyric closes the file and resets every control to the empty state.
            clearLyric();
        }



        /// <summary>
        /// トラックの情報をクリアー
        /// </summary>
        private void clearLyric()
        {
            // The file is closed first. The WMMofForm == null checks elsewhere then mean no file
            // is loaded.
            if (WMMofForm != null)
            {
                WMMofForm.fClose();
                WMMofForm = null;
            }

            // All the control changes below are made with lyricSetting set, so none of them counts
            // as an edit.
            lyricSetting = true;

            // 再生ボタン
            setEnablePlay(false);

            // ファイル名
            textFileName.Text = "";

            // メディア情報
            textBoxTitle.Text = "";
            textBoxArtist.Text = "";
            textBoxWriter.Text = "";
            textBoxComposer.Text = "";
            labelDPlayTime.Text = "--:--";
            toolTipWMAMagicSLyric.SetToolTip(labelTitle, "");
            toolTipWMAMagicSLyric.SetToolTip(textBoxTitle, "");
            toolTipWMAMagicSLyric.SetToolTip(labelArtist, "");
            toolTipWMAMagicSLyric.SetToolTip(textBoxArtist, "");
            setEnableMediaInfo(false);

            // 歌詞
            textLyric.Text = "";                // LyricChars
            textLyric.Text = "";                // displayLyricCharsCount
            textBoxDesc.Text = "";              // 歌詞の説明
            setEnableLyric(false);              // 歌詞の説明設定

            // 歌詞コンテンツ
            comboBoxContentsType.SelectedIndex = -1;
            comboBoxLyricIndex.SelectedIndex = -1;
            labelCurrentIndexNumber.Text = "";

            // インデックス設定
            currentEditLyricNumber = -1;
            setEnableIndexNumber(false);
            setEnableWriteLyric(false);

            // コピーボタン
            setEnableCopyToClipBourd(false);

            // The list object is emptied but kept, so code that reads its Count still finds a
            // list.
            if (sLyricAdrList != null)
            {
                sLyricAdrList.Clear();
            }
            setEnableNewSyncLyric(false);
            setEnableDeleteSyncLyric(false);
            MenuItemClose.Enabled = false;
            setEnableFileName(false);

            // Nothing is loaded, so there is nothing unsaved to ask about.
            lyricEdited = false;
            lyricSetting = false;
        }



        /// <summary>
        /// 歌詞と説明とコンテンツ情報をセット
        /// </summary>
        private int setTextLyric(List<lyricList> lList, string desc, byte contentsType)
        {
            // Setting the text and combos here mustn't count as a user edit.
            lyricSetting = true;

            textLyric.Text = "";     // LyricChars
            textBoxDesc.Text = "";   // 歌詞の説明
            comboBoxContentsType.SelectedIndex = -1;
            int retVal = 0;
            string Lyrics = "";

            // Each line added costs its own length plus 2 for the CR LF.
            int crlfLen = "\r\n".Length;
            int tmpMaxLength = textLyric.MaxLength;
            int chkDpLCnt;
            // A MaxLength of zero or less is treated as no limit (Int32.MaxValue - 1). The
            // per-line check below then doesn't run at all, because it also requires MaxLength >
            // 0.
            if (textLyric.MaxLength <= 0)
            {
                chkDpLCnt = Int32.MaxValue - 1;
            }
            else
            {
                chkDpLCnt = textLyric.MaxLength;
            }
            if (chkDpLCnt > Int32.MaxValue - 1)
            {
                chkDpLCnt = Int32.MaxValue - 1;
            }
            if (chkDpLCnt > tmpMaxLength)
            {
                chkDpLCnt = tmpMaxLength;
            }

            // Each entry is shown as "[m:ss.000]text", format 0. Line breaks inside an entry are
            // escaped so that each entry fills exactly one row.
            for (int i = 0; i < lList.Count; i++)
            {
                string sLrcStr;
                formatLyricString(lList[i].lTime, lList[i].lyricS, true, out sLrcStr, 0);
                // Example: with a limit of 100 and 80 characters so far, an 18-character line
                // gives 80 + 18 + 2 = 100 and fits, while a 19-character line would give 101. The
                // loop then stops, and the remaining entries aren't shown.
                if (textLyric.MaxLength > 0 && Lyrics.Length + sLrcStr.Length + crlfLen > chkDpLCnt)
                {
                    retVal = (int)enumErrorCS.textToBig;
                    break;
                }
                Lyrics += sLrcStr + "\r\n";
            }

            textLyric.Text = Lyrics; // LyricChars
            // Only part of the entries may have been loaded, yet the entry still counts as
            // unedited here. The caller learns of the cut from the textToBig result.
            lyricEdited = false;
            textBoxDesc.Text = desc; // 歌詞の説明

            // The copy controls turn on only if the text just set isn't blank.
            setEnableCopyToClipBourd(true);

            // The byte can't be negative, so in practice only values above ContentsTypeLast are
            // replaced, e.g. 12 becomes Other (0).
            if (contentsType < (int)ContentsTypeList.ContentsTypeFirst || contentsType > (int)ContentsTypeList.ContentsTypeLast)
            {
                contentsType = (int)ContentsTypeList.ContentsTypeFirst;
            }
            if (comboBoxContentsType.Items.Count > 0)
            {
                // The combo is selected only if it has that many items. Otherwise it is left with
                // no selection.
                if ((contentsType + 1) > comboBoxContentsType.Items.Count)
                {
                    comboBoxContentsType.SelectedIndex = -1;
                }
                else
                {
                    comboBoxContentsType.SelectedIndex = contentsType;
                }
                labelContentsType.Enabled = true;
                comboBoxContentsType.Enabled = true;
            }
            else
            {
                comboBoxContentsType.SelectedIndex = -1;
            }

            setEnableLyric(true);
            lyricSetting = false;

            return retVal;
        }



        /// <summary>
        /// 値を文字列に変換
        /// </summary>
        /// <param name="iTime">     [i] 歌詞の時間(msec) </param>
        /// <param name="iLyric">    [i] 歌詞 </param>
        /// <param name="cnvCrLf">   [i] "\r\n" を Lrc 歌詞の改行文字列 "\n" にする? </param>
        /// <param name="oLyric">    [o]歌詞の時間と歌詞(LRC形式 + 歌詞) </param>
        /// <param name="formatType"> 歌詞表示 </param>
        /// <returns> 0:成功 / 1:mm:ss:00 形式で表せない時間が指定された / 2:未対応の形式が指定された / 3:フォーマットエラー </returns>
        public int formatLyricString(uint iTime, string iLyric, bool cnvCrLf, out string oLyric, int formatType)
        {
            int retVal;

            // On failure oLyric stays empty, and the return code says why.
            oLyric = "";
            string tempLyric = iLyric;
            if (cnvCrLf)
            {
                // Backslashes are doubled before CR LF becomes backslash-n. Text holding a literal
                // "\n" thus becomes "\\n", and convertLyricString can tell it from a line break.
                // In the other order, the inserted backslash would be doubled too.
                tempLyric = tempLyric.Replace(@"\", @"\\").Replace("\r\n", "\\n");
            }
            // All formats pass the same three-slot array; slots a format doesn't use hold 0.
            object[] w = new object[3];

            // Format
            try
            {
                switch (formatType)
                {
                    case (int)copyTypeList.MSS000:
                        // 83456 ms gives 1 minute and 23.456 s, so the result is "[1:23.456]"
                        // followed by the text.
                        w[0] = iTime / 60000;
                        w[1] = (decimal)(iTime % 60000) / 1000;
                        w[2] = 0;
                        // 37:59.999 == 2279999
                        oLyric = String.Format(localNumberFormatInfo, @"[{0:0}:{1:00.000}]", w) + tempLyric;
                        break;

                    case (int)copyTypeList.S000:
                        // 83456 ms gives 83.456, formatted as "[083.456]".
                        w[0] = (decimal)iTime / 1000;
                        w[1] = 0;
                        w[2] = 0;
                        // 2279999
                        oLyric = String.Format(localNumberFormatInfo, @"[{0:000.000}]", w) + tempLyric;
                        break;

                    case (int)copyTypeList.MMSS00:
                        // TrackLength.MAX / 1000 * 2 + TrackLength.MAX % 1000 <= 999
                        if (iTime >= 6000000)
                        {
                            // 6000000 ms is 100 minutes, which would need three minute digits, so
                            // code 1 is returned.
                            return 1;
                        }
                        // Minutes and seconds are whole numbers here: 83456 ms gives 1 and 23,
                        // printed as "[01:23:..]".
                        w[0] = iTime / 60000;
                        w[1] = (iTime % 60000) / 1000;
                        // The milliseconds are rounded to hundredths, so 83456 ms gives 45.6,
                        // which rounds to 46. 995 ms and more stay at 99, a two-digit field.
                        w[2] = Math.Min(Math.Round((decimal)(iTime % 1000) / 10, 0), 99);
                        oLyric = String.Format(localNumberFormatInfo, @"[{0:00}:{1:00}:{2:00}]", w) + tempLyric;
                        break;

                    case (int)copyTypeList.S000Tab:
                        // Written with stdNumberFormatInfo, so the separator follows the culture,
                        // e.g. "83,456" and a tab.
                        w[0] = (decimal)iTime / 1000;
                        w[1] = 0;
                        w[2] = 0;
                        // 2279999
                        oLyric = String.Format(stdNumberFormatInfo, @"{0:0.000}" + "\t", w) + tempLyric;
                        break;

                    case (int)copyTypeList.MSS000Tab:
                        // 83456 ms gives "1:23.456" and a tab, again with the culture's separator.
                        w[0] = iTime / 60000;
                        w[1] = (decimal)(iTime % 60000) / 1000;
                        w[2] = 0;
                        // 37:59.999 == 2279999
                        oLyric = String.Format(stdNumberFormatInfo, @"{0:0}:{1:00.000}" + "\t", w) + tempLyric;
                        break;

                    default:
                        // An unknown format number returns 2 and leaves oLyric empty.
                        return 2;
                }
                retVal = 0;
            }
            catch (FormatException)
            {
                // A FormatException from String.Format becomes code 3. CopytoClipBourd shows its
                // copy error for any non-zero code.
                retVal = 3;
            }

            return retVal;
        }



        /// <summary>
        /// 歌詞文字列をシンクロナスな歌詞情報に変換
        /// </summary>
        /// <param name="iLyricStr">   [i] 歌詞文字列("[" から始まる時間を含んでいてもよい) </param>
        /// <param name="cnvCrLf">     [i] "\n" や "\\n" を "\r\n" にする? true: "\r\n" にする / false: 文字列をそのままにする </param>
        /// <param name="oTime">       [o] 時間 </param>
        /// <param name="oLyricStr">   [o] 歌詞(LRC形式などで時間が残っているときは、時間指定部分は削除してある) </param>
        /// <returns> 0: 成功 / 負の値: enumErrorCS のエラー番号 </returns>
        public int convertLyricString(string iLyricStr, bool cnvCrLf, out uint oTime, out string oLyricStr)
        {
            int retVal;

            // The outputs get defaults first, because the early returns leave them as they are. On
            // error, oLyricStr carries the text shown in the message instead of a lyric.
            oTime = 0;
            oLyricStr = "";

            // Passing null to TrimStart removes leading white space, so an indented "[0:01]x" is
            // still accepted.
            string tmpLyric = iLyricStr.TrimStart((char[])null);
            if (tmpLyric.Length == 0)
            {
                // Blank lines are reported separately, so callers can skip them instead of
                // failing.
                return (int)enumErrorCS.LineIsEmpty;
            }
            // Every row must start with a timestamp in brackets. The whole row goes back for the
            // message.
            if (tmpLyric[0] != '[')
            {
                oLyricStr = tmpLyric;
                return (int)enumErrorCS.LyricStringInvalid;
            }
            tmpLyric = tmpLyric.Substring(1);

            char[] bracket = { ']' };
            char[] colon = { ':' };
            string[] sBracket;
            string[] sColon;
            // The split happens only at the first ']', so later brackets stay in the lyric:
            // "1:23.45]Hi ]x" gives "1:23.45" and "Hi ]x".
            sBracket = tmpLyric.Split(bracket, 2);
            if (sBracket.Length != 2)
            {
                oLyricStr = tmpLyric;
                return (int)enumErrorCS.LyricStringInvalid;
            }
            // A timestamp with no text after it gets a single space, so "[0:10]" yields " ".
            if (sBracket[1].Length == 0 || sBracket[1] == "")
            {
                sBracket[1] = " ";
            }
            string tmpStr = sBracket[1];
            // \n を CR+LF に変換
            if (cnvCrLf)
            {
                // The escapes made by formatLyricString are undone. A double backslash loses one
                // backslash, and the loop then skips the one kept; backslash-n becomes CR LF, and
                // i++ steps over the LF just inserted. So "a\\nb" becomes the literal "a\nb", not
                // a line break.
                for (int i = 0; i < tmpStr.Length; i++)
                {
                    if (tmpStr[i] == '\\' && i + 1 < tmpStr.Length)
                    {
                        if (tmpStr[i + 1] == '\\')
                        {
                            tmpStr = tmpStr.Remove(i, 1);
                        }
                        else if (tmpStr[i + 1] == 'n')
                        {
                            tmpStr = tmpStr.Remove(i, 2).Insert(i, "\r\n");
                            i++;
                        }
                    }
                }
            }
            // TAB も Space に変換
            tmpStr = tmpStr.Replace("\t", " ");
            // The number of colon-separated parts picks the form: 1 for seconds, 2 for m:ss, 3 for
            // mm:ss:cc. With four parts, the last one holds the remaining text, and the count
            // falls to default as invalid.
            sColon = sBracket[0].Split(colon, 4);

            int cnt = sColon.Length;
            decimal tmpOTime;
            try
            {
                switch (cnt)
                {
                    case 1:
                        // Nan や Infinity をコンバートしない
                        string tStr1 = sColon[0].Trim();
                        // An empty or blank number, e.g. "[]", is rejected before parsing.
                        if (tStr1.Length == 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 変な記号は Space + 英数字じゃなければ始まってちゃいけない
                        if (tStr1[0] == '-' || tStr1[0] == '+')
                        {
                            // A sign would only make decimal.Parse throw FormatException, since
                            // AllowDecimalPoint doesn't allow signs. This test reports it as an
                            // invalid timestamp instead.
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 数値
                        tmpOTime = decimal.Parse(tStr1, NumberStyles.AllowDecimalPoint, localNumberFormatInfo);
                        // Example: "83.456" gives 83.456 s. Only digits and the "." separator
                        // parse.
                        if (tmpOTime < 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        break;

                    case 2:
                        // 分指定
                        tStr1 = sColon[0].Trim();
                        // Minutes may have any number of digits in this form.
                        if (tStr1.Length == 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 変な記号は Space + 英数字じゃなければ始まってちゃいけない
                        if (tStr1[0] == '-' || tStr1[0] == '+')
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 数値
                        int mint = int.Parse(tStr1);
                        // int.Parse with default styles would accept a leading sign, which is why
                        // the sign test above is needed.
                        if (mint < 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 秒指定
                        tStr1 = sColon[1].Trim();
                        if (tStr1.Length == 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 変な記号は Space + 英数字じゃなければ始まってちゃいけない
                        if (tStr1[0] == '-' || tStr1[0] == '+')
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 数値
                        decimal dval = decimal.Parse(tStr1, NumberStyles.AllowDecimalPoint, localNumberFormatInfo);
                        // Seconds may carry a fraction and, with AllowDecimalPoint, no sign.
                        if (dval < 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // Seconds must stay below 60, so "[1:60]" is rejected rather than read as
                        // two minutes.
                        if (dval >= 60)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // Example: "1:23.456" gives 60 + 23.456 = 83.456 s.
                        tmpOTime = mint * 60 + dval;
                        break;

                    case 3:
                        // 分指定
                        tStr1 = sColon[0].Trim();
                        if (tStr1.Length == 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 変な記号は Space + 英数字じゃなければ始まってちゃいけない
                        if (tStr1[0] == '-' || tStr1[0] == '+')
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // The untrimmed part must be exactly two characters, so "1:23:45" is
                        // rejected while "01:23:45" passes.
                        if (sColon[0].Length != 2)          // 二桁固定
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 数値
                        mint = int.Parse(sColon[0]);
                        // Only digits and white space get past the width and sign tests, so this
                        // value isn't negative.
                        if (mint < 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 秒指定
                        tStr1 = sColon[1].Trim();
                        if (tStr1.Length == 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 変な記号は Space + 英数字じゃなければ始まってちゃいけない
                        if (tStr1[0] == '-' || tStr1[0] == '+')
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // Seconds, too, must be exactly two characters in this form.
                        if (sColon[1].Length != 2)          // 二桁固定
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 数値
                        int sint = int.Parse(sColon[1]);
                        if (sint < 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // "[01:60:00]" is rejected, just as in the m:ss form.
                        if (sint >= 60)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 1/100 秒指定
                        tStr1 = sColon[2].Trim();
                        if (tStr1.Length == 0)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 変な記号は Space + 英数字じゃなければ始まってちゃいけない
                        if (tStr1[0] == '-' || tStr1[0] == '+')
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // The hundredths field must also be two characters, so "[01:23:5]" fails.
                        if (sColon[2].Length != 2)          // 二桁固定
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // 数値
                        int hint = int.Parse(sColon[2]) * 10;
                        // Hundredths become milliseconds by multiplying by 10: "45" gives 450, and
                        // the largest, "99", gives 990.
                        if (hint < 0 || hint >= 1000)
                        {
                            oLyricStr = sBracket[0];
                            return (int)enumErrorCS.TimeStringInvalid;
                        }
                        // "01:23:45" gives 60 + 23 + 0.450 = 83.45 s.
                        tmpOTime = mint * 60 + sint + hint * 0.001m;
                        break;

                    default:
                        oLyricStr = sBracket[0];
                        return (int)enumErrorCS.TimeStringInvalid;
                }
            }
            catch (OverflowException)
            {
                // int.Parse overflows on a huge minute count such as "99999999999:00", which is
                // reported as out of range.
                oLyricStr = sBracket[0];
                return (int)enumErrorCS.TimeOverRange;
            }
            catch (FormatException)
            {
                // A character that isn't a digit, e.g. "1:2x", lands here.
                oLyricStr = sBracket[0];
                return (int)enumErrorCS.TimeStringFormatException;
            }
            // At most 4294967 s: times 1000, that is 4294967000 ms, which still fits in a uint
            // (max 4294967295). Anything above, including 4294967.5, is rejected.
            if (tmpOTime > 4294967)
            {
                oLyricStr = sBracket[0];
                return (int)enumErrorCS.TimeOverRange;
            }

            // A finer fraction is cut off by the cast: "1.2345" gives 1234.5 and becomes 1234 ms.
            oTime = (uint)(tmpOTime * 1000);
            oLyricStr = tmpStr;
            retVal = 0;

            return retVal;
        }



        /// <summary>
        /// [歌詞を書き込む] ボタンが押されたときの処理
        /// </summary>
        private void buttonWriteSyncLyric_Click(object sender, EventArgs e)
        {
            // The result is ignored here, because callWriteLyric has already shown any error.
            callWriteLyric();
        }



        /// <summary>
        /// [ファイル] → [歌詞を書き込んで終了] メニューを選択したとき
        /// </summary>
        private void MenuItemWriteLyricAndQuit_Click(object sender, EventArgs e)
        {
            // Only a successful write closes the program. A failure keeps the form open with its
            // message.
            int ret = callWriteLyric();
            if (ret == (int)enumErrorCS.NoProblem)
            {
                // After a successful write, lyricEdited is false, so the FormClosing handler asks
                // nothing.
                WMMofForm.fClose();
                Close();
            }
        }



        /// <summary>
        /// [歌詞を書き込む] ボタンが押されたときの処理の[歌詞を書き込む]部分
        /// </summary>
        /// <returns> 歌詞が書き込めたかどうか </returns>
        private int callWriteLyric()
        {
            // 選択中のインデックスと編集中の歌詞が一致しているか
            if (comboBoxLyricIndex.SelectedIndex != currentEditLyricNumber)
            {
                // 新規作成の場合のみ
                if (currentEditLyricNumber >= 0 || comboBoxLyricIndex.SelectedIndex != sLyricAdrList.Count)
                {
                    // 歌詞が連携しませんでした。
                    return (int)enumErrorCS.Unknown;
                }
            }

            // Reached when the combo shows the entry being edited. A new entry also passes, since
            // both values are then -1.
            Cursor before_cursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            int ret;
            int eLineAdr;
            string eTarget;
            // eLineAdr and eTarget are filled only for the errors that point at a line or at
            // times.
            ret = writeLyricWM(out eLineAdr, out eTarget);
            System.Windows.Forms.Cursor.Current = before_cursor;
            // Success shows no message. The write controls were already updated by writeLyricWM.
            if (ret != (int)enumErrorCS.NoProblem)
            {
                ShowMessage(ret, eLineAdr, eTarget);
            }

            return ret;
        }



        /// <summary>
        /// 歌詞を書き込み
        /// </summary>
        /// <param name="eLineAdr">     [o] エラーの時の歌詞情報行 </param>
        /// <param name="eTarget">      [o] エラーの時の歌詞部分 </param>
        /// <returns> 歌詞が書き込めたかどうか </returns>
        private int writeLyricWM(out int eLineAdr, out string eTarget)
        {
            // Defaults for every return that doesn't point at a line.
            eLineAdr = 0;
            eTarget = "";

            // ファイル名チェック
            if (textFileName.Text == "")
            {
                // The file name box is empty only when no file is loaded.
                return (int)enumErrorCS.FileNameIsEmpty;
            }

            byte contentsType;
            // The combo index becomes the stored byte. No selection (-1) or an index past the last
            // type falls back to SongLyrics (1).
            if (comboBoxContentsType.SelectedIndex >= 0 && comboBoxContentsType.SelectedIndex <= (int)ContentsTypeList.ContentsTypeLast)
            {
                contentsType = Convert.ToByte(comboBoxContentsType.SelectedIndex);
            }
            else
            {
                contentsType = (int)ContentsTypeList.SongLyrics;
            }

            string desc;
            desc = textBoxDesc.Text;
            if (desc.Trim() == "")
            {
                // A blank description is replaced by the display name of the chosen type, and the
                // box is updated to match.
                desc = comboBoxContentsType.Items[contentsType].ToString();
                textBoxDesc.Text = desc;
            }
            // Checked after the default is filled in; the limit is descMax (2047).
            if (desc.Length > descMax)
            {
                return (int)enumErrorCS.LyricDescToLong;
            }

            // 32bit符号付き整数値
            if (textLyric.Text.Length > Int32.MaxValue - 1)
            {
                // The write goes no further if the text is longer than Int32.MaxValue - 1
                // characters.
                return (int)enumErrorCS.LyricToBig;
            }

            // 歌詞を設定
            List<lyricList> lList = new List<lyricList>();

            string[] lines;
            // Both CR LF and a bare LF end a row. With RemoveEmptyEntries, cnt indexes only the
            // non-empty rows, so reported line numbers skip blank rows.
            string[] sep = new string[] { "\r\n", "\n" };
            string Lyrics = textLyric.Text;

            // 歌詞一行ごと取り出す
            // opRemoveEmptyEntries は、想定できる同期した歌詞の形式がたくさん有り歌詞としては成り立っているので、１行ものがありうるのと、データを渡す時点で改行は１行内にできないための処理なので空行はない(空行はなにかまずったとき)
            lines = Lyrics.Split(sep, StringSplitOptions.RemoveEmptyEntries);

            // lyricCnt counts the parsed entries, so it always equals lList.Count.
            int lyricCnt = 0;
            int cnt = 0;
            int dpLCnt = 0;
            // The capacity is preset to the row count, the most entries possible.
            if (lList.Capacity < lines.Length)
            {
                lList.Capacity = lines.Length;
            }
            for (cnt = 0; cnt < lines.Length; cnt++)
            {
                uint tme;
                string lyr;
                // With cnvCrLf true, backslash-n inside a row becomes a real line break in the
                // stored entry.
                int ret = convertLyricString(lines[cnt], true, out tme, out lyr);
                if (ret == (int)enumErrorCS.NoProblem || ret == (int)enumErrorCS.LineIsEmpty)
                {
                    if (ret == (int)enumErrorCS.NoProblem)
                    {
                        // The row index (cnt) is kept with each entry, so messages can quote the
                        // original row after sorting.
                        lList.Add(new lyricList(lyr, tme, cnt));
                        // 直留チェックでわずかな差ですり抜けるのをカバー
                        if (tme >= 600000)
                        {
                            // dpLCnt estimates the length after reload: the text, 2 for CR LF and
                            // 10 for "[m:ss.000]", plus extra minute digits from 10 minutes
                            // (600000 ms) up. At 125 minutes, Log10(125) adds 2, for the 12
                            // characters of "[125:00.000]".
                            dpLCnt += lyr.Length + 2 + 10 + (int)Math.Log10(((tme + 0.1) / 60000));
                        }
                        else
                        {
                            dpLCnt += lyr.Length + 2 + 10;
                        }
                        // This keeps a written entry from being too long for setTextLyric to show
                        // again in full.
                        if (textLyric.MaxLength > 0 && dpLCnt > textLyric.MaxLength)
                        {
                            lList.Clear();
                            lList.TrimExcess();
                            lList = null;
                            return (int)enumErrorCS.textToBig;
                        }
                        lyricCnt++;
                    }
                }
                else
                {
                    // Any parse error drops the whole write. The 1-based row number goes out for
                    // the message.
                    lList.Clear();
                    lList.TrimExcess();
                    lList = null;
                    switch (ret)
                    {
                        case (int)enumErrorCS.LyricStringInvalid:
                            eTarget = lyr;
                            eLineAdr = cnt + 1;
                            return (int)enumErrorCS.LyricStringInvalid;
                        case (int)enumErrorCS.TimeOverRange:
                            eTarget = lyr;
                            eLineAdr = cnt + 1;
                            return (int)enumErrorCS.TimeOverRange;
                        case (int)enumErrorCS.TimeStringInvalid:
                            eTarget = lyr;
                            eLineAdr = cnt + 1;
                            return (int)enumErrorCS.TimeStringInvalid;
                        case (int)enumErrorCS.TimeStringFormatException:
                            eTarget = lyr;
                            eLineAdr = cnt + 1;
                            return (int)enumErrorCS.TimeStringFormatException;
                        default:
                            return (int)enumErrorCS.Unknown;
                    }
                }
            }

            // The list is sorted with lyricList's own comparison. The checks below then test lTime
            // pairwise in list order.
            lList.Sort();

            // Track.Length を得る
            ulong qt = 0;
            // The duration check is skipped when the DLL can't report a duration.
            int retVal = WMMofForm.getDuration(ref qt);
            if (retVal == (int)WMAMagicFuncs.enumError.NoProblem)
            {
                // 100 ns units become milliseconds by dividing by 10000.
                uint tme = (uint)(qt / 10000);
                // Only the last entry is tested. With a duration of 234567 ms, 237567 is still
                // accepted and 237568 is rejected.
                if (lyricCnt > 0 && lList[lyricCnt - 1].lTime > tme + SafeOverTime)
                {
                    // orginalLineAddress is the index in the split list without empty lines. It is
                    // used to look up that same list.
                    int lNo = lList[lyricCnt - 1].orginalLineAddress;
                    // The row as typed is quoted, cut down to 28 characters.
                    string tls = lines[lNo];
                    if (tls.Length > 28)
                    {
                        tls = tls.Substring(0, 24) + " ...";
                    }
                    uint tiMS = lList[lyricCnt - 1].lTime;
                    eLineAdr = lNo + 1;
                    lList.Clear();
                    lList.TrimExcess();
                    lList = null;
                    try
                    {
                        // The message reads "[m:ss.000] > m:ss.000", the entry time against the
                        // track length, followed by the row.
                        eTarget = String.Format("[{0:0}:{1:00.000}]", tiMS / 60000, (tiMS % 60000) / 1000.0) + " > " + String.Format("{0:0}:{1:00.000}", tme / 60000, (tme % 60000) / 1000.0) + "\n" +
                                    string.Format("Line {0:D}: ", (lNo + 1)) + tls;
                    }
                    catch
                    {
                        // A plain seconds form is used if the formatted form throws.
                        eTarget = (tiMS / 1000.0).ToString() + " > " + (tme / 1000.0).ToString() + "\n" + "Line " + (lNo + 1).ToString() + ": " + tls;
                    }
                    return (int)enumErrorCS.InvalidTimeMax;
                }
            }

            // 不正なタイミングチェック
            for (int goesLoop = 1; goesLoop < lyricCnt; goesLoop++)
            {
                // 前の時間と比べて後の時間が小さいので設定不能
                if (lList[goesLoop].lTime < lList[goesLoop - 1].lTime)
                {
                    // A decrease after sorting returns Unknown. Passing this test also means the
                    // uint subtraction in the next test can't wrap.
                    lList.Clear();
                    lList.TrimExcess();
                    lList = null;

                    return (int)enumErrorCS.Unknown;
                }
                // 前の時間との間隔が短すぎるので設定不能
                if (lList[goesLoop].lTime - lList[goesLoop - 1].lTime < MinInterval)
                {
                    // Example: entries at 1000 and 1040 ms are 40 ms apart, less than 48, so the
                    // write stops. Both rows are quoted, the earlier one first.
                    int lNoP = lList[goesLoop - 1].orginalLineAddress;
                    int lNo = lList[goesLoop].orginalLineAddress;
                    string tlsP = lines[lNoP];
                    string tls = lines[lNo];
                    if (tlsP.Length > 28)
                    {
                        tlsP = tlsP.Substring(0, 24) + " ...";
                    }
                    if (tls.Length > 28)
                    {
                        tls = tls.Substring(0, 24) + " ...";
                    }
                    uint tiMSP = lList[goesLoop - 1].lTime;
                    uint tiMS = lList[goesLoop].lTime;
                    eLineAdr = lNo + 1;
                    lList.Clear();
                    lList.TrimExcess();
                    lList = null;
                    try
                    {
                        string a;
                        // Equal times are printed once; different times as "earlier : later".
                        if (tiMSP == tiMS)
                        {
                            a = String.Format("{0:0}:{1:00.000}", tiMSP / 60000, (tiMSP % 60000) / 1000.0);
                        }
                        else
                        {
                            a = String.Format("{0:0}:{1:00.000}", tiMSP / 60000, (tiMSP % 60000) / 1000.0) + " : " + String.Format("{0:0}:{1:00.000}", tiMS / 60000, (tiMS % 60000) / 1000.0);
                        }
                        eTarget = a + "\n" +
                                    string.Format("Line {0:D}: ", lNoP + 1) + tlsP + "\n" +
                                    string.Format("Line {0:D}: ", lNo + 1) + tls;
                    }
                    catch
                    {
                        string a;
                        if (tiMSP == tiMS)
                        {
                            a = (tiMSP / 1000.0).ToString();
                        }
                        else
                        {
                            a = (tiMSP / 1000.0).ToString() + " : " + (tiMS / 1000.0).ToString();
                        }
                        eTarget = a + "\nLine " + (lNoP + 1).ToString() + ": " + tlsP + "\nLine " + (lNo + 1).ToString() + ": " + tls;
                    }
                    // A gap of zero gets its own message.
                    if (tiMSP == tiMS)
                    {
                        return (int)enumErrorCS.TimeIntervalZero;
                    }
                    else
                    {
                        return (int)enumErrorCS.InvalidTimeInterval;
                    }
                }
            }

            int rvTmp;

            // -1 asks for a new entry. Otherwise the existing entry's address is passed by
            // reference.
            if (currentEditLyricNumber < 0)
            {
                rvTmp = -1;
            }
            else
            {
                rvTmp = sLyricAdrList[currentEditLyricNumber];
            }
            retVal = WMMofForm.setSyncLyricByIndexNumber(ref rvTmp, lList, desc, contentsType);
            lList.Clear();
            lList.TrimExcess();
            lList = null;

            // 歌詞を設定
            if (retVal != (int)WMAMagicFuncs.enumError.NoProblem)
            {
                // The DLL's failure codes are mapped to form codes, except for those passed
                // through unchanged by default.
                switch (retVal)
                {
                    case (int)WMAMagicFuncs.enumError.FaultSetLyric:
                        return (int)WMAMagicFuncs.enumError.FaultSetLyric;

                    // ファイルの保存に失敗
                    case (int)enumErrorCPP.FaultFileOpen:
                        // After a failed reopen, the file can't be played or written any more, so
                        // those controls are disabled.
                        setEnablePlay(false);
                        setEnableWriteLyric(false);
                        setEnableIndexNumber(false);
                        return (int)enumErrorCS.FaultReOpen;

                    // バグまたはグローバル権限上の問題 再起動したら直る?
                    case (int)enumErrorCPP.FaultStringCopy:
                    case (int)enumErrorCPP.IllegalBufferSize:
                    case (int)enumErrorCPP.RequestAttributeMissMatch:
                    case (int)enumErrorCPP.IllegalIndexAddress:
                        return (int)enumErrorCS.Unknown;

                    default:
                        return retVal;
                }
            }

            // Once the write succeeds, the entry counts as unedited. setEnableWriteLyric(true)
            // then disables the write button and menu item, because they follow lyricEdited, and
            // leaves write-and-quit enabled.
            lyricEdited = false;
            setEnableWriteLyric(true);

            // 更新
            if (currentEditLyricNumber < 0)
            {
                // 新しい歌詞を追加したとき
                List<ushort> tsLyricAdrList = new List<ushort>();
                // The file's address list is re-read to learn where the new entry landed.
                retVal = WMMofForm.getSyncLyricAddressList(tsLyricAdrList);
                if (retVal != (int)WMAMagicFuncs.enumError.NoProblem)
                {
                    setEnablePlay(false);
                    setEnableWriteLyric(false);
                    setEnableIndexNumber(false);
                    return (int)enumErrorCS.CannotContinue;
                }

                // Exactly one entry must have been added. Any other count means the list can't be
                // matched.
                if (tsLyricAdrList.Count != (sLyricAdrList.Count + 1))
                {
                    setEnablePlay(false);
                    setEnableWriteLyric(false);
                    setEnableIndexNumber(false);
                    return (int)enumErrorCS.CannotContinue;
                }
                // The new entry sits where the lists first differ, or at the end if all old
                // addresses still match. Old [3,5,7] and new [3,5,7,9] give index 3; old [3,5,7]
                // and new [3,4,5,7] give index 1.
                bool hitNewSLyric = false;
                for (int cntNSL = 0; cntNSL < tsLyricAdrList.Count; cntNSL++)
                {
                    if (cntNSL >= sLyricAdrList.Count)
                    {
                        if (hitNewSLyric)
                        {
                            break;
                        }
                        else
                        {
                            currentEditLyricNumber = cntNSL;
                            break;
                        }
                    }
                    if (!hitNewSLyric)
                    {
                        if (tsLyricAdrList[cntNSL] != sLyricAdrList[cntNSL])
                        {
                            hitNewSLyric = true;
                            currentEditLyricNumber = cntNSL;
                        }
                    }
                    else if (tsLyricAdrList[cntNSL + 1] != sLyricAdrList[cntNSL])
                    {
                        // A later mismatch against the old list, shifted by one, means the lists
                        // can't be matched. The index state is dropped and CannotContinue is
                        // returned.
                        currentEditLyricNumber = -1;

                        lyricSetting = true;

                        comboBoxLyricIndex.SelectedIndex = -1;
                        comboBoxLyricIndex.Items.Clear();
                        tsLyricAdrList.Clear();
                        tsLyricAdrList = null;
                        sLyricAdrList.Clear();
                        setEnablePlay(false);
                        setEnableWriteLyric(false);
                        setEnableIndexNumber(false);

                        lyricSetting = false;

                        return (int)enumErrorCS.CannotContinue;
                    }

                }

                // The form takes over the re-read list, and rvTmp becomes the new entry's address.
                sLyricAdrList = tsLyricAdrList;
                tsLyricAdrList = null;
                rvTmp = sLyricAdrList[currentEditLyricNumber];

                lyricSetting = true;

                // The combo is disabled while it is rebuilt. setEnableIndexNumber(true) at the end
                // of this method enables it again.
                comboBoxLyricIndex.Enabled = false;
                comboBoxLyricIndex.SelectedIndex = -1;
                setComboBoxLyricIndex();
                comboBoxLyricIndex.SelectedIndex = currentEditLyricNumber;
                // The new entry now has a 1-based number in place of "(New)".
                labelCurrentIndexNumber.Text = (currentEditLyricNumber + 1).ToString();
                lyricSetting = false;
            }
            else
            {
                // 編集時は元に戻る歌詞の設定のみ
                sLyricAdrList.Clear();
                // For an edited entry the list is re-read in place, because the write may change
                // the order of entries.
                retVal = WMMofForm.getSyncLyricAddressList(sLyricAdrList);
                if (retVal != (int)WMAMagicFuncs.enumError.NoProblem)
                {
                    setEnablePlay(false);
                    setEnableWriteLyric(false);
                    setEnableIndexNumber(false);
                    return (int)enumErrorCS.CannotContinue;
                }
                // The entry is found again by its address. If it is missing,
                // currentEditLyricNumber stays -1, and the check after this block stops the
                // editor.
                currentEditLyricNumber = -1;
                for (int cntNSL = 0; cntNSL < sLyricAdrList.Count; cntNSL++)
                {
                    if (sLyricAdrList[cntNSL] == rvTmp)
                    {
                        currentEditLyricNumber = cntNSL;
                        break;
                    }
                }
                lyricSetting = true;
                comboBoxLyricIndex.SelectedIndex = -1;
                setComboBoxLyricIndex();
                comboBoxLyricIndex.SelectedIndex = currentEditLyricNumber;
                lyricSetting = false;
            }

            // Without a valid position, playing, writing and index selection are disabled.
            if (currentEditLyricNumber < 0)
            {
                setEnablePlay(false);
                setEnableWriteLyric(false);
                setEnableIndexNumber(false);
                return (int)enumErrorCS.CannotContinue;
            }

            // インデックス関連の有効化
            setEnableIndexNumber(true);
            setEnableNewSyncLyric(true);
            setEnableDeleteSyncLyric(true);

            // retVal holds the last successful DLL call's code here.
            return retVal;
        }



        /// <summary>
        /// comboBoxLyricIndex を作成
        /// </summary>
        private void setComboBoxLyricIndex()
        {
            // The list is rebuilt from scratch with one item per address in sLyricAdrList.
            comboBoxLyricIndex.Items.Clear();

            string desc = null;
            byte contentsType = 0;
            for (int cntSL = 0; cntSL < sLyricAdrList.Count; cntSL++)
            {
                // This overload reads only the description and the contents type, not the lyric
                // lines. Its result isn't checked.
                WMMofForm.getSyncLyricByIndexNumber(sLyricAdrList[cntSL], ref desc, ref contentsType);
                char contentsTypeS;
                // A type byte outside the letter table shows as a blank.
                if (contentsType < contentsTypeHead.Length)
                {
                    contentsTypeS = contentsTypeHead[contentsType];
                }
                else
                {
                    contentsTypeS = ' ';
                }
                // Each item reads as the 1-based number, the type letter and up to 7 description
                // characters, e.g. "2 (L): Japanes" for "Japanese lyrics".
                comboBoxLyricIndex.Items.Add(
                        (cntSL + 1).ToString() + ' ' + "(" + contentsTypeS + ')' + ": " +
                        (desc.Length > 7 ? desc.Substring(0, 7) : desc)
                    );
            }
        }



        /// <summary>
        /// クリップ ボードへ歌詞をコピー
        /// </summary>
        /// <returns> 0: 成功 / 1: 歌詞の変換エラー / 2: mm:ss:00 形式で表せない時間 / 3: 書式化エラー </returns>
        private int CopytoClipBourd(int copyTypeNumber)
        {
            // The return codes differ from the doc comment: 1 is a parse error, 2 a time that is
            // too long for mm:ss:00, 3 a formatting error. Every failure shows its own message
            // here.
            List<lyricList> lList = new List<lyricList>();

            string[] lines;
            string[] sep = new string[] { "\r\n", "\n" };
            string Lyrics = textLyric.Text;

            // The rows are split as in writeLyricWM, so line numbers in messages count only
            // non-empty rows.
            lines = Lyrics.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            if (lList.Capacity < lines.Length)
            {
                lList.Capacity = lines.Length;
            }
            uint maxTime = 0;
            int cnt;
            for (cnt = 0; cnt < lines.Length; cnt++)
            {
                uint tme;
                string lyr;
                // cnvCrLf is false: backslash escapes stay as typed, and formatLyricString doesn't
                // add new ones, so the copy keeps each row as shown.
                int ret = convertLyricString(lines[cnt], false, out tme, out lyr);
                if (ret == (int)enumErrorCS.NoProblem || ret == (int)enumErrorCS.LineIsEmpty)
                {
                    if (ret == (int)enumErrorCS.NoProblem)
                    {
                        // The list count serves as the original index; here it is only a
                        // placeholder, since nothing looks rows up again.
                        lList.Add(new lyricList(lyr, tme, lList.Count));
                        // The largest time is kept for the 100-minute test of the mm:ss:00 format.
                        if (tme > maxTime)
                        {
                            maxTime = tme;
                        }
                    }
                }
                else
                {
                    // One bad row stops the copy, shows its message with the row number, and
                    // leaves the clipboard unchanged.
                    switch (ret)
                    {
                        case (int)enumErrorCS.LyricStringInvalid:
                            MessageBox.Show(
                                getErrorMessage((int)enumErrorCS.LyricStringInvalid, cnt + 1, lyr),
                                "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)enumErrorCS.TimeOverRange:
                            MessageBox.Show(
                                getErrorMessage((int)enumErrorCS.TimeOverRange, cnt + 1, lyr),
                                "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)enumErrorCS.TimeStringInvalid:
                            MessageBox.Show(
                                getErrorMessage((int)enumErrorCS.TimeStringInvalid, cnt + 1, lyr),
                                "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)enumErrorCS.TimeStringFormatException:
                            MessageBox.Show(
                                getErrorMessage((int)enumErrorCS.TimeStringFormatException, cnt + 1, lyr),
                                "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            MessageBox.Show(
                                getErrorMessage((int)enumErrorCS.Unknown, cnt + 1, ""),
                                "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    lList.Clear();
                    lList.TrimExcess();
                    lList = null;
                    return 1;
                }
            }

            // mm:ss:00 形式で表せない時間があるか
            if (copyTypeNumber == (int)copyTypeList.MMSS00 && maxTime >= 6000000)
            {
                // Checked before formatting, so the user sees this specific message instead of the
                // generic copy error.
                lList.Clear();
                lList.TrimExcess();
                lList = null;

                MessageBox.Show(Resources.CannotSelectMMSS00);
                return 2;
            }
            // ソート
            lList.Sort();

            // Entries are joined after sorting, so the clipboard text is in the list's sorted
            // order, whatever the row order in the box.
            string rtStr;
            rtStr = "";
            for (cnt = 0; cnt < lList.Count; cnt++)
            {
                string tmpStr;
                int retVal;
                // A non-zero code, 1 to 3 from formatLyricString, ends the copy with the generic
                // error.
                retVal = formatLyricString(lList[cnt].lTime, lList[cnt].lyricS, false, out tmpStr, copyTypeNumber);
                if (retVal != 0)
                {
                    lList.Clear();
                    lList.TrimExcess();
                    lList = null;

                    MessageBox.Show(
                        Resources.FaultCopyToClipBourd,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 3;
                }
                // Every entry, the last one too, ends with CR LF.
                rtStr += tmpStr + "\r\n";
            }

            lList.Clear();
            lList.TrimExcess();
            lList = null;

            // クリップボード書き込み
            DataObject obj = new DataObject();
            try
            {
                // SetData with a string stores it as text on the clipboard.
                obj.SetData(rtStr);
                Clipboard.SetDataObject(obj);
            }
            finally
            {
                obj = null;
            }
            // Returns 0 (NoProblem) only after the clipboard was written.
            return (int)enumErrorCS.NoProblem;
        }



        /// <summary>
        /// [クリップ ボードへコピー] ボタンが押されたときの処理: コピーの形式で指定された形式でコピー
        /// </summary>
        private void buttonCopytoClipBourdSelect_Click(object sender, EventArgs e)
        {
            // The combo items were added in copyTypeList order, so the index is the format number.
            // With no selection (-1), nothing happens.
            int selIndex = comboBoxCopyType.SelectedIndex;
            switch (selIndex)
            {
                case (int)copyTypeList.MSS000:
                    CopytoClipBourd((int)copyTypeList.MSS000);
                    break;

                case (int)copyTypeList.S000:
                    CopytoClipBourd((int)copyTypeList.S000);
                    break;

                case (int)copyTypeList.MMSS00:
                    CopytoClipBourd((int)copyTypeList.MMSS00);
                    break;

                case (int)copyTypeList.S000Tab:
                    CopytoClipBourd((int)copyTypeList.S000Tab);
                    break;
                case (int)copyTypeList.MSS000Tab:
                    CopytoClipBourd((int)copyTypeList.MSS000Tab);
                    break;
            }
        }



        /// <summary>
        /// [クリップ ボードへコピー] → m:ss.000 メニューが押されたときの処理
        /// </summary>
        private void MenuItemCopyToClipBourdMS000_Click(object sender, EventArgs e)
        {
            // Each copy menu item calls CopytoClipBourd with its own fixed format, whatever the
            // combo box shows.
            CopytoClipBourd((int)copyTypeList.MSS000);
        }



        /// <summary>
        /// [クリップ ボードへコピー] → s.000 メニューが押されたときの処理
        /// </summary>
        private void MenuItemCopyToClipBourdS000_Click(object sender, EventArgs e)
        {
            CopytoClipBourd((int)copyTypeList.S000);
        }



        /// <summary>
        /// [クリップ ボードへコピー] → mm:ss:00 メニューが押されたときの処理
        /// </summary>
        private void MenuItemCopyToClipBourdMMSS00_Click(object sender, EventArgs e)
        {
            CopytoClipBourd((int)copyTypeList.MMSS00);
        }



        /// <summary>
        /// [クリップ ボードへコピー] → s.000[Tab] メニューが押されたときの処理
        /// </summary>
        private void MenuItemCopyToClipBourdS000Tab_Click(object sender, EventArgs e)
        {
            CopytoClipBourd((int)copyTypeList.S000Tab);
        }



        /// <summary>
        /// [クリップ ボードへコピー] → m:ss.000[Tab] メニューが押されたときの処理
        /// </summary>
        private void MenuItemCopyToClipBourdMSS000Tab_Click(object sender, EventArgs e)
        {
            CopytoClipBourd((int)copyTypeList.MSS000Tab);
        }



        /// <summary>
        /// バージョン情報を表示
        /// </summary>
        private void MenuItemAbout_Click(object sender, EventArgs e)
        {
            // Both version lines print this program's expected numbers, not values read back from
            // the DLL.
            MessageBox.Show(
                "WMA まじっく 同期した歌詞の表示" + "\n\n" +
                "WMAMagic-SLyric.exe: " +
                (int)WMASyncLyricVer.Major + "." +
                (int)WMASyncLyricVer.Minor + "." +
                (int)WMASyncLyricVer.Micro + "\n" +
                "WMAMagic.dll: " +
                (int)WMASyncLyricVer.Major + "." +
                (int)WMASyncLyricVer.Minor + "." +
                (int)WMASyncLyricVer.Micro + "\n" +
                "\n" +
                "(c) " +
                2009 + " Mirai Kobo" + "\n" +
                "\n" +
                "Portions utilize Microsoft Windows Media Technologies." + "\n" +
                "Copyright (c)2006 Microsoft Corporation.  All Rights Reserved.",
                "About");
        }



        /// <summary>
        /// Windows Media Player で再生
        /// </summary>
        private void buttonPlayWMA_Click(object sender, EventArgs e)
        {

            // The path shown in the file name box is the file that is played.
            string fileName = textFileName.Text;
            try
            {
                // The path is wrapped in quotes so that spaces in it don't split the /play
                // argument.
                System.Diagnostics.Process process1 = System.Diagnostics.Process.Start("wmplayer", "/play " + '"' + fileName + '"');
                // Only the process handle is released; the player keeps running.
                process1.Close();
                process1.Dispose();

            }
            catch
            {
                // Any failure to start the player shows a message and skips the refocus timer.
                MessageBox.Show(Resources.CannotStartPlayer);
                return;
            }

            // Only .WMA files start the refocus timer; a .WMV file leaves the player in front.
            if (fileName.Length >= 4 && fileName.Substring(fileName.Length - 4, 4).ToUpper() == ".WMA")
            {
                // The count starts over for each play, so a new press gives a full round of
                // Activate calls.
                timerFormActivateLimitCnt = 0;
                timerFormActivate.Interval = 500;
                timerFormActivate.Start();
            }
        }



        /// <summary>
        /// 再生開始後にフォームを前面に戻す
        /// </summary>
        private void timerFormActivate_Tick(object sender, System.EventArgs e)
        {
            // Activate runs on every tick, including the last one before the timer stops.
            Activate();
            // WMP の Load にかかるタイミングがわからないのでごまかす
            if (timerFormActivate.Interval * timerFormActivateLimitCnt > timerFormActivateMax)
            {
                timerFormActivate.Stop();
                return;
            }
            timerFormActivateLimitCnt++;
        }



        /// <summary>
        /// 全選択 (歌詞一覧 Ctrl+A は、 textBox の最初に戻らない)
        /// </summary>
        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            // The box is focused first, so the selection made next is the one shown.
            textLyric.Select();
            // Mono's SelectAll clears the selection when the caret stands at the end of the text
            // or everything is already selected, as after focusing the box.
            textLyric.Select(0, textLyric.Text.Length);
        }



        /// <summary>
        /// 歌詞を新しく作る
        /// </summary>
        private void MenuItemNewSyncLyric_Click(object sender, EventArgs e)
        {
            // 編集中に作業を中断した
            if (lyricEdited && !confirmDestroy())
            {
                return;
            }

            // クリアする
            lyricSetting = true;

            // -1 marks a new entry. writeLyricWM then passes -1 to the DLL to add one.
            currentEditLyricNumber = -1;
            // Clearing the combo selection makes it equal to currentEditLyricNumber, so
            // callWriteLyric lets the write through.
            comboBoxLyricIndex.SelectedIndex = currentEditLyricNumber;
            labelCurrentIndexNumber.Text = "(New)";
            textLyric.Text = "";
            textBoxDesc.Text = "";
            // The blank entry counts as edited, so the write button turns on and leaving it asks
            // first.
            lyricEdited = true;
            setEnableWriteLyric(true);
            // The text is empty, so there is nothing to copy.
            setEnableCopyToClipBourd(false);

            // 歌詞のコンテンツの種類
            if (comboBoxContentsType.Items.Count <= 0)
            {
                // Without items, the combo is left with no selection. writeLyricWM then stores
                // SongLyrics.
                comboBoxContentsType.SelectedIndex = -1;
            }
            else if (((int)ContentsTypeList.SongLyrics + 1) > comboBoxContentsType.Items.Count)
            {
                comboBoxContentsType.SelectedIndex = -1;
            }
            else
            {
                // New entries default to SongLyrics (index 1).
                comboBoxContentsType.SelectedIndex = (int)ContentsTypeList.SongLyrics;
            }

            setEnableIndexNumber(true);
            // Adding or deleting while a new entry is unwritten is disabled; the setEnable methods
            // test currentEditLyricNumber >= 0.
            setEnableNewSyncLyric(false);
            setEnableDeleteSyncLyric(false);

            lyricSetting = false;
        }



        /// <summary>
        /// [歌詞の操作] → [現在の歌詞をファイルから削除(&D)] メニューを選択したとき:
        /// </summary>
        private void MenuItemDeleteSyncLyric_Click(object sender, EventArgs e)
        {
            // A new entry isn't in the file yet, so there is nothing to delete.
            if (currentEditLyricNumber < 0)
            {
                return;
            }
            // The address is read before the index check, because the deletion targets this entry.
            ushort tsSLAddr = sLyricAdrList[currentEditLyricNumber];

            // 選択中のインデックスと編集中の歌詞が一致しているか
            if (comboBoxLyricIndex.SelectedIndex != currentEditLyricNumber)
            {
                // 新規作成の場合のみ
                if(currentEditLyricNumber >= 0 || comboBoxLyricIndex.SelectedIndex != sLyricAdrList.Count)
                {
                    // 歌詞が連携しませんでした。
                    return;
                }
            }

            string desc = null;
            byte contentsType = 0;
            // The stored description and type are read only to label the confirmation.
            WMMofForm.getSyncLyricByIndexNumber(tsSLAddr, ref desc, ref contentsType);
            char contentsTypeS;
            if (contentsType < contentsTypeHead.Length)
            {
                contentsTypeS = contentsTypeHead[contentsType];
            }
            else
            {
                contentsTypeS = ' ';
            }

            string msg = Resources.ConfirmDeleteLyricOne;
            string wStr = "";
            wStr += (currentEditLyricNumber + 1).ToString();
            wStr += "(";
            wStr += contentsTypeS;
            wStr += "): ";
            // A description over 16 characters is cut to 12 plus " ...", so a 20-character one
            // shows as 16 characters.
            wStr += (desc.Length > 16 ? desc.Substring(0, 12) + " ..." : desc);
            // The resource text has a {0} placeholder for the entry's label.
            msg = String.Format(msg, wStr);
            DialogResult YN = MessageBox.Show(
                msg,
                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (YN != DialogResult.OK)
            {
                return;
            }
            // The deletion happens in the file at once. The editor's state is rebuilt from the
            // file below.
            int rd = WMMofForm.deleteSyncLyricByIndexNumber(tsSLAddr);

            if (rd == (int)WMAMagicFuncs.enumError.NoProblem)
            {

                // The index controls are emptied under lyricSetting before the list is re-read.
                lyricSetting = true;
                comboBoxLyricIndex.Items.Clear();
                comboBoxLyricIndex.SelectedIndex = -1;
                labelCurrentIndexNumber.Text = "";
                lyricSetting = false;

                sLyricAdrList.Clear();
                // Addresses are read back from the file rather than removed locally, so the list
                // matches the file.
                rd = WMMofForm.getSyncLyricAddressList(sLyricAdrList);
                if (rd != (int)WMAMagicFuncs.enumError.NoProblem)
                {
                    // If the list can't be re-read, the file is unloaded and the error is reported
                    // as unknown.
                    clearLyric();
                    ShowMessage((int)enumErrorCS.Unknown);
                    return;
                }
                lyricSetting = true;
                // With no entries left, the editor switches to a blank new entry.
                if (sLyricAdrList.Count <= 0)
                {
                    currentEditLyricNumber = -1;
                    setComboBoxLyricIndex();
                }
                else
                {
                    setComboBoxLyricIndex();
                    // The previous entry is selected, or the first one when the deleted entry was
                    // first: deleting #3 of 3 leaves index 1 (#2), deleting #1 of 3 leaves index
                    // 0.
                    if (currentEditLyricNumber > 0)
                    {
                        currentEditLyricNumber--;
                    }
                    else
                    {
                        currentEditLyricNumber = 0;
                    }
                    // This guard keeps the position inside the shortened list.
                    if (currentEditLyricNumber >= sLyricAdrList.Count)
                    {
                        currentEditLyricNumber = -1;
                    }
                }
                comboBoxLyricIndex.SelectedIndex = currentEditLyricNumber;
                labelCurrentIndexNumber.Text = currentEditLyricNumber >= 0 ? (currentEditLyricNumber + 1).ToString() : "(New)";

                lyricSetting = false;

                // Defaults for an empty file: blank text and SongLyrics.
                string desc1 = "";
                byte contentsType1 = (int)ContentsTypeList.SongLyrics;
                List<lyricList> lList = new List<lyricList>();
                lList.Clear();
                if (currentEditLyricNumber >= 0)
                {
                    int retVal;
                    ushort tsSLAddr1 = sLyricAdrList[currentEditLyricNumber];
                    // The entry now selected is loaded into the editor. As in readLyricWM, a
                    // non-timestamp format still counts as loaded.
                    retVal = WMMofForm.getSyncLyricByIndexNumber(tsSLAddr1, lList, ref desc1, ref contentsType1);

                    if (retVal == (int)WMAMagicFuncs.enumError.NoProblem || retVal == (int)WMAMagicFuncs.enumError.IsNotTimestampFormatException)
                    {
                        retVal = (int)WMAMagicFuncs.enumError.NoProblem;
                    }
                    else
                    {
                        // A failed load unloads the whole file and reports an unknown error.
                        currentEditLyricNumber = -1;
                        sLyricAdrList.Clear();
                        sLyricAdrList.TrimExcess();
                        sLyricAdrList = null;
                        WMMofForm.fClose();
                        WMMofForm = null;
                        clearLyric();
                        lList.Clear();
                        lList.TrimExcess();
                        lList = null;

                        ShowMessage((int)enumErrorCS.Unknown);
                        return;
                    }
                }

                // rd may become textToBig if the remaining entry doesn't fit in the text box.
                rd = setTextLyric(lList, desc1, contentsType1);
                lList.Clear();
                lList.TrimExcess();

                setEnableIndexNumber(true);
                // The same toggle as in readLyricWM enables the write button for the blank entry
                // without marking it unsaved.
                if (sLyricAdrList.Count <= 0)
                {
                    // [歌詞を書き込む] の状態を更新
                    lyricEdited = true;
                    setEnableWriteLyric(true);
                    lyricEdited = false;

                    setEnableNewSyncLyric(false);
                    setEnableDeleteSyncLyric(false);
                }
                else
                {
                    setEnableWriteLyric(true);
                    lyricEdited = false;

                    setEnableNewSyncLyric(true);
                    setEnableDeleteSyncLyric(true);
                }

                // Shows nothing for success and the size message for textToBig.
                ShowMessage(rd);
            }
            else
            {
                ShowMessage((int)enumErrorCS.FaultDeleteLyric);
            }
        }



        /// <summary>
        /// [変更] ボタンが押されたとき
        /// </summary>
        private void buttonChangeLyricIndex_Click(object sender, EventArgs e)
        {
            // Nothing is selected, so there is nothing to switch to.
            if (comboBoxLyricIndex.SelectedIndex < 0)
            {
                return;
            }

            // An index beyond the address list is ignored.
            if (comboBoxLyricIndex.SelectedIndex >= sLyricAdrList.Count)
            {
                return;
            }

            // 編集中に作業を中断した
            if (lyricEdited && !confirmDestroy())
            {
                return;
            }

            // The selected entry becomes the edited one only after the unsaved-edit prompt.
            currentEditLyricNumber = comboBoxLyricIndex.SelectedIndex;
            ushort tsSLAddr = sLyricAdrList[currentEditLyricNumber];
            int retVal;
            string desc = null;
            byte contentsType = 0;
            List<lyricList> tLList = new List<lyricList>();
            // The full read, with lyric lines, for the newly selected entry.
            retVal = WMMofForm.getSyncLyricByIndexNumber(tsSLAddr, tLList, ref desc, ref contentsType);
            if (retVal == (int)WMAMagicFuncs.enumError.NoProblem || retVal == (int)WMAMagicFuncs.enumError.IsNotTimestampFormatException)
            {
                retVal = (int)WMAMagicFuncs.enumError.NoProblem;
            }
            else
            {
                // A failed read unloads the file and shows the DLL's code.
                currentEditLyricNumber = -1;
                sLyricAdrList.Clear();
                sLyricAdrList.TrimExcess();
                sLyricAdrList = null;
                WMMofForm.fClose();
                WMMofForm = null;
                clearLyric();
                tLList.Clear();
                tLList.TrimExcess();
                tLList = null;

                ShowMessage(retVal);
                return;
            }

            // The entry's lines, description and type replace the editor's content.
            int rd = setTextLyric(tLList, desc, contentsType);
            tLList.Clear();
            tLList.TrimExcess();

            lyricSetting = true;
            // The loaded entry starts unedited, so the write button stays off until the user
            // changes something.
            lyricEdited = false;
            comboBoxLyricIndex.SelectedIndex = -1;
            labelCurrentIndexNumber.Text = (currentEditLyricNumber + 1).ToString();
            setComboBoxLyricIndex();
            // The rebuilt combo selects the entry that was switched to.
            comboBoxLyricIndex.SelectedIndex = currentEditLyricNumber;

            setEnableNewSyncLyric(true);
            setEnableDeleteSyncLyric(true);

            setEnableWriteLyric(true);
            setEnableLyric(true);

            setEnableCopyToClipBourd(true);
            lyricSetting = false;

            // Shows the textToBig message if not every line fit.
            ShowMessage(rd);
        }



        /// <summary>
        /// [歌詞のインデックスの選択] コンボボックスを直接操作したときのイベント
        /// </summary>
        private void comboBoxLyricIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when the user picks an item. Changes made by code are made under
            // lyricSetting.
            if (!lyricSetting)
            {
                // With a new entry being edited, picking an index doesn't lock the editor. Only
                // the copy controls are refreshed.
                if (currentEditLyricNumber < 0)
                {
                    setEnableCopyToClipBourd(true);
                    return;
                }
                // Choosing another index without pressing the change button locks editing, writing
                // and copying. Edits therefore can't go to an entry other than the one shown.
                // Picking the current index again unlocks them.
                if (comboBoxLyricIndex.SelectedIndex != currentEditLyricNumber)
                {
                    setEnableNewSyncLyric(false);
                    setEnableDeleteSyncLyric(false);
                    setEnableWriteLyric(false);
                    setEnableLyric(false);
                    setEnableCopyToClipBourd(false);
                }
                else
                {
                    setEnableNewSyncLyric(true);
                    setEnableDeleteSyncLyric(true);
                    setEnableWriteLyric(true);
                    setEnableLyric(true);
                    setEnableCopyToClipBourd(true);
                }
            }
        }



        /// <summary>
        /// Set Enable switch: ファイル名
        /// </summary>
        private void setEnableFileName(bool vMode)
        {
            // The label and the read-only file name box turn on together.
            labelFileName.Enabled = vMode;
            textFileName.Enabled = vMode;
        }



        /// <summary>
        /// Set Enable switch: コピーボタン
        /// </summary>
        private void setEnableCopyToClipBourd(bool vMode)
        {
            // Whatever vMode says, all copy controls and Select All stay off while the lyric text
            // is blank.
            labelCopyType.Enabled =
            comboBoxCopyType.Enabled =
            buttonCopytoClipBourd.Enabled =
            MenuItemCopyToClipBourd.Enabled =
            MenuItemCopyToClipBourdMS000.Enabled =
            MenuItemCopyToClipBourdS000.Enabled =
            MenuItemCopyToClipBourdMMSS00.Enabled =
            MenuItemCopyToClipBourdS000Tab.Enabled =
            MenuItemCopyToClipBourdMSS000Tab.Enabled =
            MenuItemSelectAll.Enabled = 
                textLyric.Text.Trim() == ""?
                    false : 
                    vMode;
        }



        /// <summary>
        /// Set Enable switch: メディア情報
        /// </summary>
        private void setEnableMediaInfo(bool vMode)
        {
            // The title, artist, writer, composer and duration labels and boxes turn on and off
            // together.
            labelTitle.Enabled =
            textBoxTitle.Enabled =
            labelArtist.Enabled =
            textBoxArtist.Enabled =
            labelWriter.Enabled =
            textBoxWriter.Enabled =
            labelComposer.Enabled =
            textBoxComposer.Enabled =
            labelPlayDuration.Enabled =
            labelDPlayTime.Enabled =
            vMode;
        }



        /// <summary>
        /// Set Enable switch: 歌詞
        /// </summary>
        private void setEnableLyric(bool vMode)
        {
            // The contents type, description and lyric controls turn on and off together.
            labelContentsType.Enabled =
            comboBoxContentsType.Enabled =
            labelDesc.Enabled =
            textBoxDesc.Enabled =
            labelLyric.Enabled =
            textLyric.Enabled =
            vMode;
        }



        /// <summary>
        /// Set Enable switch: 歌詞を書き込むメニューとボタン
        /// </summary>
        private void setEnableWriteLyric(bool vMode)
        {
            // The write button and menu need both vMode and lyricEdited. Write-and-quit follows
            // vMode alone.
            buttonWriteSyncLyric.Enabled =
            MenuItemWriteLyric.Enabled =               
                vMode == true? 
                    lyricEdited :
                    false;

            MenuItemWriteLyricAndQuit.Enabled =
            vMode;
        }



        /// <summary>
        /// Set Enable switch: インデックスナンバー
        /// </summary>
        private void setEnableIndexNumber(bool vMode)
        {
            // The index combo and change button need a written entry (currentEditLyricNumber >=
            // 0). The "current index" labels follow vMode alone, so "(New)" stays readable.
            labelIndexNumber.Enabled =
            comboBoxLyricIndex.Enabled =
            buttonChangeLyricIndex.Enabled =
            currentEditLyricNumber >= 0 ? vMode : false;
            // 新しいインデックスを指定したときは、「現在の」を表示してもいいかもしれない
            labelCurrentIndex.Enabled =
            labelCurrentIndexNumber.Enabled =
            vMode;
        }



        /// <summary>
        /// Set Enable switch: 再生ボタンとメニュー
        /// </summary>
        private void setEnablePlay(bool vMode)
        {
            // The play button and menu item turn on only while a file is loaded.
            buttonPlayWMA.Enabled =
            MenuItemPlay.Enabled =
                vMode;
        }



        /// <summary>
        /// Set Enable switch: 新しい歌詞を追加
        /// </summary>
        private void setEnableNewSyncLyric(bool vMode)
        {
            // New entries can be added only while an existing entry is being edited.
            MenuItemNewSyncLyric.Enabled =
                currentEditLyricNumber >= 0 ? vMode : false;
        }



        /// <summary>
        /// Set Enable switch: 歌詞を削除
        /// </summary>
        private void setEnableDeleteSyncLyric(bool vMode)
        {
            // Deletion targets sLyricAdrList[currentEditLyricNumber], so it stays off for an
            // unwritten entry.
            MenuItemDeleteSyncLyric.Enabled =
                currentEditLyricNumber >= 0 ? vMode : false;
        }



        /// <summary>
        /// リソースの解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the two timers and the tooltip created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WMASyncLyric));
            this.textFileName = new System.Windows.Forms.TextBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelLyric = new System.Windows.Forms.Label();
            this.openFileDialogWMAFile = new System.Windows.Forms.OpenFileDialog();
            this.textLyric = new System.Windows.Forms.TextBox();
            this.labelDesc = new System.Windows.Forms.Label();
            this.textBoxDesc = new System.Windows.Forms.TextBox();
            this.buttonSelectFileWMA = new System.Windows.Forms.Button();
            this.buttonWriteSyncLyric = new System.Windows.Forms.Button();
            this.labelCopyRight = new System.Windows.Forms.Label();
            this.buttonCopytoClipBourd = new System.Windows.Forms.Button();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelectFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemWriteLyric = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemWriteLyricAndQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopyToClipBourd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyToClipBourdMS000 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyToClipBourdS000 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyToClipBourdMMSS00 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyToClipBourdS000Tab = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyToClipBourdMSS000Tab = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEditSyncLyric = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNewSyncLyric = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDeleteSyncLyric = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEtc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonPlayWMA = new System.Windows.Forms.Button();
            this.timerFormActivate = new System.Windows.Forms.Timer(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelArtist = new System.Windows.Forms.Label();
            this.textBoxArtist = new System.Windows.Forms.TextBox();
            this.labelPlayDuration = new System.Windows.Forms.Label();
            this.labelDPlayTime = new System.Windows.Forms.Label();
            this.labelWriter = new System.Windows.Forms.Label();
            this.textBoxWriter = new System.Windows.Forms.TextBox();
            this.labelComposer = new System.Windows.Forms.Label();
            this.textBoxComposer = new System.Windows.Forms.TextBox();
            this.comboBoxCopyType = new System.Windows.Forms.ComboBox();
            this.labelCopyType = new System.Windows.Forms.Label();
            this.labelContentsType = new System.Windows.Forms.Label();
            this.comboBoxContentsType = new System.Windows.Forms.ComboBox();
            this.labelIndexNumber = new System.Windows.Forms.Label();
            this.comboBoxLyricIndex = new System.Windows.Forms.ComboBox();
            this.buttonChangeLyricIndex = new System.Windows.Forms.Button();
            this.toolTipWMAMagicSLyric = new System.Windows.Forms.ToolTip(this.components);
            this.labelCurrentIndex = new System.Windows.Forms.Label();
            this.labelCurrentIndexNumber = new System.Windows.Forms.Label();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // textFileName
            // 
            this.textFileName.AccessibleDescription = "現在編集中のファイル名が表示される";
            this.textFileName.AccessibleName = "ファイル名";
            this.textFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textFileName.Enabled = false;
            this.textFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textFileName.Location = new System.Drawing.Point(79, 31);
            this.textFileName.MaxLength = 0;
            this.textFileName.Name = "textFileName";
            this.textFileName.ReadOnly = true;
            this.textFileName.Size = new System.Drawing.Size(414, 20);
            this.textFileName.TabIndex = 2;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Enabled = false;
            this.labelFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFileName.Location = new System.Drawing.Point(13, 34);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(60, 13);
            this.labelFileName.TabIndex = 1;
            this.labelFileName.Text = "ファイル名:";
            this.labelFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLyric
            // 
            this.labelLyric.AutoSize = true;
            this.labelLyric.Enabled = false;
            this.labelLyric.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLyric.Location = new System.Drawing.Point(13, 170);
            this.labelLyric.Name = "labelLyric";
            this.labelLyric.Size = new System.Drawing.Size(48, 13);
            this.labelLyric.TabIndex = 23;
            this.labelLyric.Text = "歌詞(&L)";
            // 
            // openFileDialogWMAFile
            // 
            this.openFileDialogWMAFile.DefaultExt = "WMA";
            this.openFileDialogWMAFile.Filter = "Windows Media Audio/Video|*.WMA;*.WMV|Windows Media Audio|*.WMA|Windows Media Vid" +
                "eo|*.WMV";
            // 
            // textLyric
            // 
            this.textLyric.AccessibleDescription = "ここに歌詞を入力する";
            this.textLyric.AccessibleName = "歌詞入力領域";
            this.textLyric.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textLyric.Enabled = false;
            this.textLyric.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textLyric.Location = new System.Drawing.Point(15, 186);
            this.textLyric.MaxLength = 0;
            this.textLyric.Multiline = true;
            this.textLyric.Name = "textLyric";
            this.textLyric.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLyric.Size = new System.Drawing.Size(597, 321);
            this.textLyric.TabIndex = 24;
            this.textLyric.WordWrap = false;
            this.textLyric.TextChanged += new System.EventHandler(this.textLyric_TextChanged);
            // 
            // labelDesc
            // 
            this.labelDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDesc.AutoSize = true;
            this.labelDesc.Enabled = false;
            this.labelDesc.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDesc.Location = new System.Drawing.Point(371, 138);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(47, 12);
            this.labelDesc.TabIndex = 21;
            this.labelDesc.Text = "説明(&D):";
            this.labelDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.AccessibleDescription = "歌詞の説明";
            this.textBoxDesc.AccessibleName = "歌詞の説明";
            this.textBoxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDesc.Enabled = false;
            this.textBoxDesc.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDesc.Location = new System.Drawing.Point(426, 134);
            this.textBoxDesc.MaxLength = 2047;
            this.textBoxDesc.Name = "textBoxDesc";
            this.textBoxDesc.Size = new System.Drawing.Size(131, 20);
            this.textBoxDesc.TabIndex = 22;
            this.textBoxDesc.TextChanged += new System.EventHandler(this.textBoxDesc_TextChanged);
            // 
            // buttonSelectFileWMA
            // 
            this.buttonSelectFileWMA.AccessibleDescription = "WMA ファイルを選択する";
            this.buttonSelectFileWMA.AccessibleName = "ファイルの選択";
            this.buttonSelectFileWMA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectFileWMA.Location = new System.Drawing.Point(499, 29);
            this.buttonSelectFileWMA.Name = "buttonSelectFileWMA";
            this.buttonSelectFileWMA.Size = new System.Drawing.Size(113, 24);
            this.buttonSelectFileWMA.TabIndex = 3;
            this.buttonSelectFileWMA.Text = "ファイル選択(&O)...";
            this.toolTipWMAMagicSLyric.SetToolTip(this.buttonSelectFileWMA, "メディア ファイルを開きます");
            this.buttonSelectFileWMA.UseVisualStyleBackColor = true;
            this.buttonSelectFileWMA.Click += new System.EventHandler(this.buttonSelectFileWMA_Click);
            // 
            // buttonWriteSyncLyric
            // 
            this.buttonWriteSyncLyric.AccessibleDescription = "WMA ファイルに歌詞を保存する";
            this.buttonWriteSyncLyric.AccessibleName = "歌詞を書き込む";
            this.buttonWriteSyncLyric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonWriteSyncLyric.Enabled = false;
            this.buttonWriteSyncLyric.Location = new System.Drawing.Point(406, 512);
            this.buttonWriteSyncLyric.Name = "buttonWriteSyncLyric";
            this.buttonWriteSyncLyric.Size = new System.Drawing.Size(116, 24);
            this.buttonWriteSyncLyric.TabIndex = 28;
            this.buttonWriteSyncLyric.Text = "歌詞を書き込む(&S)";
            this.toolTipWMAMagicSLyric.SetToolTip(this.buttonWriteSyncLyric, "歌詞をメディア ファイルに書き込みます");
            this.buttonWriteSyncLyric.UseVisualStyleBackColor = true;
            this.buttonWriteSyncLyric.Click += new System.EventHandler(this.buttonWriteSyncLyric_Click);
            // 
            // labelCopyRight
            // 
            this.labelCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopyRight.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelCopyRight.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCopyRight.Location = new System.Drawing.Point(18, 540);
            this.labelCopyRight.Name = "labelCopyRight";
            this.labelCopyRight.Size = new System.Drawing.Size(584, 19);
            this.labelCopyRight.TabIndex = 30;
            this.labelCopyRight.Text = "(C) 2009 Mirai Kobo";
            this.labelCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonCopytoClipBourd
            // 
            this.buttonCopytoClipBourd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopytoClipBourd.Enabled = false;
            this.buttonCopytoClipBourd.Location = new System.Drawing.Point(253, 512);
            this.buttonCopytoClipBourd.Name = "buttonCopytoClipBourd";
            this.buttonCopytoClipBourd.Size = new System.Drawing.Size(144, 24);
            this.buttonCopytoClipBourd.TabIndex = 27;
            this.buttonCopytoClipBourd.Text = "クリップ ボードへコピー(&C)";
            this.toolTipWMAMagicSLyric.SetToolTip(this.buttonCopytoClipBourd, "「コピーの形式」で指定した形式でクリップ ボードにコピーします");
            this.buttonCopytoClipBourd.UseVisualStyleBackColor = true;
            this.buttonCopytoClipBourd.Click += new System.EventHandler(this.buttonCopytoClipBourdSelect_Click);
            // 
            // timerLoad
            // 
            this.timerLoad.Interval = 500;
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // menuStripMain
            // 
            this.menuStripMain.AllowMerge = false;
            this.menuStripMain.BackColor = System.Drawing.SystemColors.Menu;
            this.menuStripMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemEdit,
            this.MenuItemEditSyncLyric,
            this.MenuItemEtc});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStripMain.Size = new System.Drawing.Size(624, 26);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelectFile,
            this.MenuItemPlay,
            this.toolStripSeparator1,
            this.MenuItemWriteLyric,
            this.toolStripSeparator4,
            this.MenuItemClose,
            this.toolStripSeparator2,
            this.MenuItemWriteLyricAndQuit,
            this.MenuItemQuit});
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(85, 22);
            this.MenuItemFile.Text = "ファイル(&F)";
            // 
            // MenuItemSelectFile
            // 
            this.MenuItemSelectFile.Name = "MenuItemSelectFile";
            this.MenuItemSelectFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuItemSelectFile.Size = new System.Drawing.Size(291, 22);
            this.MenuItemSelectFile.Text = "メディア ファイルを選択(&O)...";
            this.MenuItemSelectFile.Click += new System.EventHandler(this.buttonSelectFileWMA_Click);
            // 
            // MenuItemPlay
            // 
            this.MenuItemPlay.Enabled = false;
            this.MenuItemPlay.Name = "MenuItemPlay";
            this.MenuItemPlay.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MenuItemPlay.Size = new System.Drawing.Size(291, 22);
            this.MenuItemPlay.Text = "Windows Media Player で再生(&P)";
            this.MenuItemPlay.Click += new System.EventHandler(this.buttonPlayWMA_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(288, 6);
            // 
            // MenuItemWriteLyric
            // 
            this.MenuItemWriteLyric.Enabled = false;
            this.MenuItemWriteLyric.Name = "MenuItemWriteLyric";
            this.MenuItemWriteLyric.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuItemWriteLyric.Size = new System.Drawing.Size(291, 22);
            this.MenuItemWriteLyric.Text = "歌詞を書き込む(&S)";
            this.MenuItemWriteLyric.Click += new System.EventHandler(this.buttonWriteSyncLyric_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(288, 6);
            // 
            // MenuItemClose
            // 
            this.MenuItemClose.Enabled = false;
            this.MenuItemClose.Name = "MenuItemClose";
            this.MenuItemClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
            this.MenuItemClose.Size = new System.Drawing.Size(291, 22);
            this.MenuItemClose.Text = "閉じる(&C)";
            this.MenuItemClose.Click += new System.EventHandler(this.MenuItemClose_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(288, 6);
            // 
            // MenuItemWriteLyricAndQuit
            // 
            this.MenuItemWriteLyricAndQuit.Enabled = false;
            this.MenuItemWriteLyricAndQuit.Name = "MenuItemWriteLyricAndQuit";
            this.MenuItemWriteLyricAndQuit.Size = new System.Drawing.Size(291, 22);
            this.MenuItemWriteLyricAndQuit.Text = "歌詞を書き込んで終了(&Q)";
            this.MenuItemWriteLyricAndQuit.Click += new System.EventHandler(this.MenuItemWriteLyricAndQuit_Click);
            // 
            // MenuItemQuit
            // 
            this.MenuItemQuit.Name = "MenuItemQuit";
            this.MenuItemQuit.Size = new System.Drawing.Size(291, 22);
            this.MenuItemQuit.Text = "終了(&X)";
            this.MenuItemQuit.Click += new System.EventHandler(this.MenuItemQuit_Click);
            // 
            // MenuItemEdit
            // 
            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelectAll,
            this.toolStripSeparator3,
            this.MenuItemCopyToClipBourd});
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(61, 22);
            this.MenuItemEdit.Text = "編集(&E)";
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Enabled = false;
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MenuItemSelectAll.Size = new System.Drawing.Size(237, 22);
            this.MenuItemSelectAll.Text = "歌詞をすべて選択(&A)";
            this.MenuItemSelectAll.Click += new System.EventHandler(this.MenuItemSelectAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(234, 6);
            // 
            // MenuItemCopyToClipBourd
            // 
            this.MenuItemCopyToClipBourd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopyToClipBourdMS000,
            this.MenuItemCopyToClipBourdS000,
            this.MenuItemCopyToClipBourdMMSS00,
            this.MenuItemCopyToClipBourdS000Tab,
            this.MenuItemCopyToClipBourdMSS000Tab});
            this.MenuItemCopyToClipBourd.Enabled = false;
            this.MenuItemCopyToClipBourd.Name = "MenuItemCopyToClipBourd";
            this.MenuItemCopyToClipBourd.Size = new System.Drawing.Size(237, 22);
            this.MenuItemCopyToClipBourd.Text = "クリップ ボードへコピー(&C)";
            // 
            // MenuItemCopyToClipBourdMS000
            // 
            this.MenuItemCopyToClipBourdMS000.Name = "MenuItemCopyToClipBourdMS000";
            this.MenuItemCopyToClipBourdMS000.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.MenuItemCopyToClipBourdMS000.Size = new System.Drawing.Size(224, 22);
            this.MenuItemCopyToClipBourdMS000.Text = "[m:ss.000](&1)";
            this.MenuItemCopyToClipBourdMS000.Click += new System.EventHandler(this.MenuItemCopyToClipBourdMS000_Click);
            // 
            // MenuItemCopyToClipBourdS000
            // 
            this.MenuItemCopyToClipBourdS000.Name = "MenuItemCopyToClipBourdS000";
            this.MenuItemCopyToClipBourdS000.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.MenuItemCopyToClipBourdS000.Size = new System.Drawing.Size(224, 22);
            this.MenuItemCopyToClipBourdS000.Text = "[s.000](&2)";
            this.MenuItemCopyToClipBourdS000.Click += new System.EventHandler(this.MenuItemCopyToClipBourdS000_Click);
            // 
            // MenuItemCopyToClipBourdMMSS00
            // 
            this.MenuItemCopyToClipBourdMMSS00.Name = "MenuItemCopyToClipBourdMMSS00";
            this.MenuItemCopyToClipBourdMMSS00.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.Control)));
            this.MenuItemCopyToClipBourdMMSS00.Size = new System.Drawing.Size(224, 22);
            this.MenuItemCopyToClipBourdMMSS00.Text = "[mm:ss:00](&3)";
            this.MenuItemCopyToClipBourdMMSS00.Click += new System.EventHandler(this.MenuItemCopyToClipBourdMMSS00_Click);
            // 
            // MenuItemCopyToClipBourdS000Tab
            // 
            this.MenuItemCopyToClipBourdS000Tab.Name = "MenuItemCopyToClipBourdS000Tab";
            this.MenuItemCopyToClipBourdS000Tab.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.MenuItemCopyToClipBourdS000Tab.Size = new System.Drawing.Size(224, 22);
            this.MenuItemCopyToClipBourdS000Tab.Text = "s.000(tab)(&4)";
            this.MenuItemCopyToClipBourdS000Tab.Click += new System.EventHandler(this.MenuItemCopyToClipBourdS000Tab_Click);
            // 
            // MenuItemCopyToClipBourdMSS000Tab
            // 
            this.MenuItemCopyToClipBourdMSS000Tab.Name = "MenuItemCopyToClipBourdMSS000Tab";
            this.MenuItemCopyToClipBourdMSS000Tab.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.Control)));
            this.MenuItemCopyToClipBourdMSS000Tab.Size = new System.Drawing.Size(224, 22);
            this.MenuItemCopyToClipBourdMSS000Tab.Text = "m:ss.000(Tab)(&5)";
            this.MenuItemCopyToClipBourdMSS000Tab.Click += new System.EventHandler(this.MenuItemCopyToClipBourdMSS000Tab_Click);
            // 
            // MenuItemEditSyncLyric
            // 
            this.MenuItemEditSyncLyric.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewSyncLyric,
            this.MenuItemDeleteSyncLyric});
            this.MenuItemEditSyncLyric.Name = "MenuItemEditSyncLyric";
            this.MenuItemEditSyncLyric.Size = new System.Drawing.Size(98, 22);
            this.MenuItemEditSyncLyric.Text = "歌詞の操作(&R)";
            // 
            // MenuItemNewSyncLyric
            // 
            this.MenuItemNewSyncLyric.Enabled = false;
            this.MenuItemNewSyncLyric.Name = "MenuItemNewSyncLyric";
            this.MenuItemNewSyncLyric.Size = new System.Drawing.Size(263, 22);
            this.MenuItemNewSyncLyric.Text = "新しい歌詞を追加(&N)";
            this.MenuItemNewSyncLyric.Click += new System.EventHandler(this.MenuItemNewSyncLyric_Click);
            // 
            // MenuItemDeleteSyncLyric
            // 
            this.MenuItemDeleteSyncLyric.Enabled = false;
            this.MenuItemDeleteSyncLyric.Name = "MenuItemDeleteSyncLyric";
            this.MenuItemDeleteSyncLyric.Size = new System.Drawing.Size(263, 22);
            this.MenuItemDeleteSyncLyric.Text = "現在の歌詞をファイルから削除(&D)";
            this.MenuItemDeleteSyncLyric.Click += new System.EventHandler(this.MenuItemDeleteSyncLyric_Click);
            // 
            // MenuItemEtc
            // 
            this.MenuItemEtc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAbout});
            this.MenuItemEtc.Name = "MenuItemEtc";
            this.MenuItemEtc.Size = new System.Drawing.Size(75, 22);
            this.MenuItemEtc.Text = "その他(&H)";
            // 
            // MenuItemAbout
            // 
            this.MenuItemAbout.Name = "MenuItemAbout";
            this.MenuItemAbout.Size = new System.Drawing.Size(140, 22);
            this.MenuItemAbout.Text = "About(&A)...";
            this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
            // 
            // buttonPlayWMA
            // 
            this.buttonPlayWMA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPlayWMA.Enabled = false;
            this.buttonPlayWMA.Location = new System.Drawing.Point(528, 512);
            this.buttonPlayWMA.Name = "buttonPlayWMA";
            this.buttonPlayWMA.Size = new System.Drawing.Size(82, 24);
            this.buttonPlayWMA.TabIndex = 29;
            this.buttonPlayWMA.Text = "再生(&P)";
            this.toolTipWMAMagicSLyric.SetToolTip(this.buttonPlayWMA, "Windows Media Player で再生します");
            this.buttonPlayWMA.UseVisualStyleBackColor = true;
            this.buttonPlayWMA.Click += new System.EventHandler(this.buttonPlayWMA_Click);
            // 
            // timerFormActivate
            // 
            this.timerFormActivate.Interval = 500;
            this.timerFormActivate.Tick += new System.EventHandler(this.timerFormActivate_Tick);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Enabled = false;
            this.labelTitle.Location = new System.Drawing.Point(47, 65);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(42, 12);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "タイトル:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.Enabled = false;
            this.textBoxTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxTitle.Location = new System.Drawing.Point(95, 62);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ReadOnly = true;
            this.textBoxTitle.Size = new System.Drawing.Size(199, 19);
            this.textBoxTitle.TabIndex = 5;
            // 
            // labelArtist
            // 
            this.labelArtist.AutoSize = true;
            this.labelArtist.Enabled = false;
            this.labelArtist.Location = new System.Drawing.Point(18, 86);
            this.labelArtist.Name = "labelArtist";
            this.labelArtist.Size = new System.Drawing.Size(71, 12);
            this.labelArtist.TabIndex = 6;
            this.labelArtist.Text = "アーティスト名:";
            this.labelArtist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxArtist
            // 
            this.textBoxArtist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxArtist.Enabled = false;
            this.textBoxArtist.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxArtist.Location = new System.Drawing.Point(95, 83);
            this.textBoxArtist.Name = "textBoxArtist";
            this.textBoxArtist.ReadOnly = true;
            this.textBoxArtist.Size = new System.Drawing.Size(199, 19);
            this.textBoxArtist.TabIndex = 7;
            // 
            // labelPlayDuration
            // 
            this.labelPlayDuration.AutoSize = true;
            this.labelPlayDuration.Enabled = false;
            this.labelPlayDuration.Location = new System.Drawing.Point(34, 149);
            this.labelPlayDuration.Name = "labelPlayDuration";
            this.labelPlayDuration.Size = new System.Drawing.Size(55, 12);
            this.labelPlayDuration.TabIndex = 12;
            this.labelPlayDuration.Text = "再生時間:";
            this.labelPlayDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDPlayTime
            // 
            this.labelDPlayTime.AutoSize = true;
            this.labelDPlayTime.Enabled = false;
            this.labelDPlayTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDPlayTime.Location = new System.Drawing.Point(96, 149);
            this.labelDPlayTime.Name = "labelDPlayTime";
            this.labelDPlayTime.Size = new System.Drawing.Size(35, 12);
            this.labelDPlayTime.TabIndex = 13;
            this.labelDPlayTime.Text = "--:--";
            this.labelDPlayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWriter
            // 
            this.labelWriter.AutoSize = true;
            this.labelWriter.Enabled = false;
            this.labelWriter.Location = new System.Drawing.Point(58, 107);
            this.labelWriter.Name = "labelWriter";
            this.labelWriter.Size = new System.Drawing.Size(31, 12);
            this.labelWriter.TabIndex = 8;
            this.labelWriter.Text = "作詞:";
            this.labelWriter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxWriter
            // 
            this.textBoxWriter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWriter.Enabled = false;
            this.textBoxWriter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxWriter.Location = new System.Drawing.Point(95, 104);
            this.textBoxWriter.Name = "textBoxWriter";
            this.textBoxWriter.ReadOnly = true;
            this.textBoxWriter.Size = new System.Drawing.Size(199, 19);
            this.textBoxWriter.TabIndex = 9;
            // 
            // labelComposer
            // 
            this.labelComposer.AutoSize = true;
            this.labelComposer.Enabled = false;
            this.labelComposer.Location = new System.Drawing.Point(58, 128);
            this.labelComposer.Name = "labelComposer";
            this.labelComposer.Size = new System.Drawing.Size(31, 12);
            this.labelComposer.TabIndex = 10;
            this.labelComposer.Text = "作曲:";
            this.labelComposer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxComposer
            // 
            this.textBoxComposer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComposer.Enabled = false;
            this.textBoxComposer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxComposer.Location = new System.Drawing.Point(95, 125);
            this.textBoxComposer.Name = "textBoxComposer";
            this.textBoxComposer.ReadOnly = true;
            this.textBoxComposer.Size = new System.Drawing.Size(199, 19);
            this.textBoxComposer.TabIndex = 11;
            // 
            // comboBoxCopyType
            // 
            this.comboBoxCopyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxCopyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCopyType.Enabled = false;
            this.comboBoxCopyType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxCopyType.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxCopyType.FormattingEnabled = true;
            this.comboBoxCopyType.Location = new System.Drawing.Point(100, 514);
            this.comboBoxCopyType.Name = "comboBoxCopyType";
            this.comboBoxCopyType.Size = new System.Drawing.Size(147, 21);
            this.comboBoxCopyType.TabIndex = 26;
            // 
            // labelCopyType
            // 
            this.labelCopyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCopyType.AutoSize = true;
            this.labelCopyType.Enabled = false;
            this.labelCopyType.Location = new System.Drawing.Point(11, 518);
            this.labelCopyType.Name = "labelCopyType";
            this.labelCopyType.Size = new System.Drawing.Size(84, 12);
            this.labelCopyType.TabIndex = 25;
            this.labelCopyType.Text = "コピーの形式(&V):";
            // 
            // labelContentsType
            // 
            this.labelContentsType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelContentsType.AutoSize = true;
            this.labelContentsType.Enabled = false;
            this.labelContentsType.Location = new System.Drawing.Point(318, 115);
            this.labelContentsType.Name = "labelContentsType";
            this.labelContentsType.Size = new System.Drawing.Size(100, 12);
            this.labelContentsType.TabIndex = 19;
            this.labelContentsType.Text = "コンテンツの種類(&T):";
            // 
            // comboBoxContentsType
            // 
            this.comboBoxContentsType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxContentsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentsType.Enabled = false;
            this.comboBoxContentsType.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxContentsType.FormattingEnabled = true;
            this.comboBoxContentsType.Items.AddRange(new object[] {
            "その他",
            "歌詞",
            "テキスト",
            "楽章",
            "イベント",
            "コード",
            "その他の情報",
            "Web ページ",
            "イメージ"});
            this.comboBoxContentsType.Location = new System.Drawing.Point(426, 111);
            this.comboBoxContentsType.Name = "comboBoxContentsType";
            this.comboBoxContentsType.Size = new System.Drawing.Size(100, 20);
            this.comboBoxContentsType.TabIndex = 20;
            this.comboBoxContentsType.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentsType_SelectedIndexChanged);
            // 
            // labelIndexNumber
            // 
            this.labelIndexNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIndexNumber.AutoSize = true;
            this.labelIndexNumber.Enabled = false;
            this.labelIndexNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelIndexNumber.Location = new System.Drawing.Point(314, 65);
            this.labelIndexNumber.Name = "labelIndexNumber";
            this.labelIndexNumber.Size = new System.Drawing.Size(104, 12);
            this.labelIndexNumber.TabIndex = 14;
            this.labelIndexNumber.Text = "インデックスの選択(&I):";
            this.labelIndexNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxLyricIndex
            // 
            this.comboBoxLyricIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLyricIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLyricIndex.Enabled = false;
            this.comboBoxLyricIndex.FormattingEnabled = true;
            this.comboBoxLyricIndex.Location = new System.Drawing.Point(426, 61);
            this.comboBoxLyricIndex.Name = "comboBoxLyricIndex";
            this.comboBoxLyricIndex.Size = new System.Drawing.Size(114, 20);
            this.comboBoxLyricIndex.TabIndex = 15;
            this.toolTipWMAMagicSLyric.SetToolTip(this.comboBoxLyricIndex, "表示する歌詞のインデックスを選択します\r\nカッコ内はコンテンツの種類の省略形です\r\nO: その他 / L: 歌詞 / T:" +
                    " テキスト / P: 楽章 / E: イベント / \r\nC: コード / F: その他の情報 / W: Web ページ / I: イメージ");
            this.comboBoxLyricIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxLyricIndex_SelectedIndexChanged);
            // 
            // buttonChangeLyricIndex
            // 
            this.buttonChangeLyricIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeLyricIndex.Enabled = false;
            this.buttonChangeLyricIndex.Location = new System.Drawing.Point(546, 59);
            this.buttonChangeLyricIndex.Name = "buttonChangeLyricIndex";
            this.buttonChangeLyricIndex.Size = new System.Drawing.Size(66, 24);
            this.buttonChangeLyricIndex.TabIndex = 16;
            this.buttonChangeLyricIndex.Text = "変更(&X)";
            this.toolTipWMAMagicSLyric.SetToolTip(this.buttonChangeLyricIndex, "指定したインデックスの歌詞に切り替えます");
            this.buttonChangeLyricIndex.UseVisualStyleBackColor = true;
            this.buttonChangeLyricIndex.Click += new System.EventHandler(this.buttonChangeLyricIndex_Click);
            // 
            // labelCurrentIndex
            // 
            this.labelCurrentIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrentIndex.AutoSize = true;
            this.labelCurrentIndex.Enabled = false;
            this.labelCurrentIndex.Location = new System.Drawing.Point(325, 92);
            this.labelCurrentIndex.Name = "labelCurrentIndex";
            this.labelCurrentIndex.Size = new System.Drawing.Size(93, 12);
            this.labelCurrentIndex.TabIndex = 17;
            this.labelCurrentIndex.Text = "現在のインデックス:";
            // 
            // labelCurrentIndexNumber
            // 
            this.labelCurrentIndexNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrentIndexNumber.AutoSize = true;
            this.labelCurrentIndexNumber.Enabled = false;
            this.labelCurrentIndexNumber.Location = new System.Drawing.Point(424, 92);
            this.labelCurrentIndexNumber.Name = "labelCurrentIndexNumber";
            this.labelCurrentIndexNumber.Size = new System.Drawing.Size(0, 12);
            this.labelCurrentIndexNumber.TabIndex = 18;
            // 
            // WMASyncLyric
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 563);
            this.Controls.Add(this.labelCurrentIndexNumber);
            this.Controls.Add(this.labelCurrentIndex);
            this.Controls.Add(this.buttonChangeLyricIndex);
            this.Controls.Add(this.comboBoxLyricIndex);
            this.Controls.Add(this.labelIndexNumber);
            this.Controls.Add(this.comboBoxContentsType);
            this.Controls.Add(this.labelContentsType);
            this.Controls.Add(this.labelCopyType);
            this.Controls.Add(this.comboBoxCopyType);
            this.Controls.Add(this.textBoxComposer);
            this.Controls.Add(this.labelComposer);
            this.Controls.Add(this.textBoxWriter);
            this.Controls.Add(this.labelWriter);
            this.Controls.Add(this.labelDPlayTime);
            this.Controls.Add(this.labelPlayDuration);
            this.Controls.Add(this.textBoxArtist);
            this.Controls.Add(this.labelArtist);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonPlayWMA);
            this.Controls.Add(this.buttonCopytoClipBourd);
            this.Controls.Add(this.labelCopyRight);
            this.Controls.Add(this.buttonWriteSyncLyric);
            this.Controls.Add(this.buttonSelectFileWMA);
            this.Controls.Add(this.textBoxDesc);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.labelLyric);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.textFileName);
            this.Controls.Add(this.textLyric);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "WMASyncLyric";
            this.Text = "WMA まじっく 同期した歌詞の設定";
            this.Load += new System.EventHandler(this.WMASyncLyric_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WMASyncLyric_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.WMASyncLyric_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WMASyncLyric_FormClosing);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        // コントロール変数定義
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textFileName;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Label labelLyric;
        private System.Windows.Forms.OpenFileDialog openFileDialogWMAFile;
        /// <summary>
        /// The multi-line editing area, one timed entry per row. Its MaxLength limits both loading
        /// and the size check during writing.
        /// </summary>
        private System.Windows.Forms.TextBox textLyric;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.TextBox textBoxDesc;
        private System.Windows.Forms.Button buttonSelectFileWMA;
        private System.Windows.Forms.Button buttonWriteSyncLyric;
        private System.Windows.Forms.Label labelCopyRight;
        private System.Windows.Forms.Button buttonCopytoClipBourd;
        /// <summary>
        /// The startup timer. It opens and closes the window in which aug may run.
        /// </summary>
        private System.Windows.Forms.Timer timerLoad;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemWriteLyric;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemWriteLyricAndQuit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemQuit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEtc;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAbout;
        private System.Windows.Forms.Button buttonPlayWMA;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPlay;
        /// <summary>
        /// The timer that raises the form again after Windows Media Player starts a .WMA file.
        /// </summary>
        private System.Windows.Forms.Timer timerFormActivate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelArtist;
        private System.Windows.Forms.TextBox textBoxArtist;
        private System.Windows.Forms.Label labelPlayDuration;
        private System.Windows.Forms.Label labelDPlayTime;
        private System.Windows.Forms.Label labelWriter;
        private System.Windows.Forms.TextBox textBoxWriter;
        private System.Windows.Forms.Label labelComposer;
        private System.Windows.Forms.TextBox textBoxComposer;
        private System.Windows.Forms.ComboBox comboBoxCopyType;
        private System.Windows.Forms.Label labelCopyType;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToClipBourd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToClipBourdMS000;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToClipBourdS000;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToClipBourdMMSS00;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToClipBourdS000Tab;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToClipBourdMSS000Tab;
        private System.Windows.Forms.Label labelContentsType;
        private System.Windows.Forms.ComboBox comboBoxContentsType;
        private System.Windows.Forms.Label labelIndexNumber;
        /// <summary>
        /// The list of entries in the file, one item per address in sLyricAdrList, in the same
        /// order.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLyricIndex;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEditSyncLyric;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNewSyncLyric;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteSyncLyric;
        private System.Windows.Forms.Button buttonChangeLyricIndex;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolTip toolTipWMAMagicSLyric;

        private Label labelCurrentIndex;
        /// <summary>
        /// Shows the 1-based number of the entry being edited, or "(New)".
        /// </summary>
        private Label labelCurrentIndexNumber;
    }
}
