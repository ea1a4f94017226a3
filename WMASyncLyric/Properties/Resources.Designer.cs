namespace WMASyncLyric.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WMASyncLyric.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AlbumArtist {
            get {
                return ResourceManager.GetString("AlbumArtist", resourceCulture);
            }
        }
        
        internal static string AlbumTitle {
            get {
                return ResourceManager.GetString("AlbumTitle", resourceCulture);
            }
        }
        
        internal static string CannotContinue {
            get {
                return ResourceManager.GetString("CannotContinue", resourceCulture);
            }
        }
        
        internal static string CannotSelectMMSS00 {
            get {
                return ResourceManager.GetString("CannotSelectMMSS00", resourceCulture);
            }
        }
        
        internal static string CannotStartPlayer {
            get {
                return ResourceManager.GetString("CannotStartPlayer", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteLyricOne {
            get {
                return ResourceManager.GetString("ConfirmDeleteLyricOne", resourceCulture);
            }
        }
        
        internal static string ConfirmEraseLyricALL {
            get {
                return ResourceManager.GetString("ConfirmEraseLyricALL", resourceCulture);
            }
        }
        
        internal static string ConfirmWithoutSave {
            get {
                return ResourceManager.GetString("ConfirmWithoutSave", resourceCulture);
            }
        }
        
        internal static string ErrorUnknown {
            get {
                return ResourceManager.GetString("ErrorUnknown", resourceCulture);
            }
        }
        
        internal static string FaultCheckDLL {
            get {
                return ResourceManager.GetString("FaultCheckDLL", resourceCulture);
            }
        }
        
        internal static string FaultCopyString {
            get {
                return ResourceManager.GetString("FaultCopyString", resourceCulture);
            }
        }
        
        internal static string FaultCopyToClipBourd {
            get {
                return ResourceManager.GetString("FaultCopyToClipBourd", resourceCulture);
            }
        }
        
        internal static string FaultDeleteLylic {
            get {
                return ResourceManager.GetString("FaultDeleteLylic", resourceCulture);
            }
        }
        
        internal static string FaultEraseLylic {
            get {
                return ResourceManager.GetString("FaultEraseLylic", resourceCulture);
            }
        }
        
        internal static string FaultFileOpen {
            get {
                return ResourceManager.GetString("FaultFileOpen", resourceCulture);
            }
        }
        
        internal static string FaultFileReOpen {
            get {
                return ResourceManager.GetString("FaultFileReOpen", resourceCulture);
            }
        }
        
        internal static string FaultFileWrite {
            get {
                return ResourceManager.GetString("FaultFileWrite", resourceCulture);
            }
        }
        
        internal static string FaultInit {
            get {
                return ResourceManager.GetString("FaultInit", resourceCulture);
            }
        }
        
        internal static string FaultSetLyric {
            get {
                return ResourceManager.GetString("FaultSetLyric", resourceCulture);
            }
        }
        
        internal static string FileNameIsEmpty {
            get {
                return ResourceManager.GetString("FileNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string FileNameWrong {
            get {
                return ResourceManager.GetString("FileNameWrong", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string IllegalWMAMagicDLLVer {
            get {
                return ResourceManager.GetString("IllegalWMAMagicDLLVer", resourceCulture);
            }
        }
        
        internal static string InternalError {
            get {
                return ResourceManager.GetString("InternalError", resourceCulture);
            }
        }
        
        internal static string InvalidTimeInterval {
            get {
                return ResourceManager.GetString("InvalidTimeInterval", resourceCulture);
            }
        }
        
        internal static string InvalidTimeMax {
            get {
                return ResourceManager.GetString("InvalidTimeMax", resourceCulture);
            }
        }
        
        internal static string LabelInputLyric {
            get {
                return ResourceManager.GetString("LabelInputLyric", resourceCulture);
            }
        }
        
        internal static string LineToLong {
            get {
                return ResourceManager.GetString("LineToLong", resourceCulture);
            }
        }
        
        internal static string LyricDescToLong {
            get {
                return ResourceManager.GetString("LyricDescToLong", resourceCulture);
            }
        }
        
        internal static string LyricNotExist {
            get {
                return ResourceManager.GetString("LyricNotExist", resourceCulture);
            }
        }
        
        internal static string LyricOfComboCopyType {
            get {
                return ResourceManager.GetString("LyricOfComboCopyType", resourceCulture);
            }
        }
        
        internal static string LyricTextToBig {
            get {
                return ResourceManager.GetString("LyricTextToBig", resourceCulture);
            }
        }
        
        internal static string LyricToBigForWrite {
            get {
                return ResourceManager.GetString("LyricToBigForWrite", resourceCulture);
            }
        }
        
        internal static string MediaNotLyric {
            get {
                return ResourceManager.GetString("MediaNotLyric", resourceCulture);
            }
        }
        
        internal static string notuseAfterEraseLyric {
            get {
                return ResourceManager.GetString("notuseAfterEraseLyric", resourceCulture);
            }
        }
        
        internal static string NotWindowsMedia {
            get {
                return ResourceManager.GetString("NotWindowsMedia", resourceCulture);
            }
        }
        
        internal static string SizeToBig {
            get {
                return ResourceManager.GetString("SizeToBig", resourceCulture);
            }
        }
        
        internal static string SubTitle {
            get {
                return ResourceManager.GetString("SubTitle", resourceCulture);
            }
        }
        
        internal static string SuccessEraseLyric {
            get {
                return ResourceManager.GetString("SuccessEraseLyric", resourceCulture);
            }
        }
        
        internal static string TimeFormatNotSupport {
            get {
                return ResourceManager.GetString("TimeFormatNotSupport", resourceCulture);
            }
        }
        
        internal static string TimeIntervalZero {
            get {
                return ResourceManager.GetString("TimeIntervalZero", resourceCulture);
            }
        }
        
        internal static string TimeOverRange {
            get {
                return ResourceManager.GetString("TimeOverRange", resourceCulture);
            }
        }
        
        internal static string TimeStringInvalid {
            get {
                return ResourceManager.GetString("TimeStringInvalid", resourceCulture);
            }
        }
        
        internal static string TimeStringNothing {
            get {
                return ResourceManager.GetString("TimeStringNothing", resourceCulture);
            }
        }
        
        internal static string TooMenyDropFiles {
            get {
                return ResourceManager.GetString("TooMenyDropFiles", resourceCulture);
            }
        }
    }
}
