using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TagLib.Asf;

namespace WMAMagic
{
    /// <summary>
    /// Windows Media ファイルのヘッダ (タグと同期した歌詞 WM/Lyrics_Synchronised) を読み書きする。
    /// ASF ヘッダの読み書きは TagLibSharp で行う。同期した歌詞のアドレスは、Metadata Library
    /// オブジェクトにある歌詞のセットのファイル内での順番。
    /// </summary>
    public class WMAMagicFuncs
    {
        /// <summary>
        /// WMASyncLyric が使うエラー値 (値は enumErrorCPP の対応する値)
        /// </summary>
        public enum enumError
        {
            NoProblem = enumErrorCPP.NoProblem,

            LyricNotExist = enumErrorCPP.SLyricNotExist,

            LyricEqualZero = enumErrorCPP.SLyricSizeZero,

            FaultSetLyric = enumErrorCPP.FaultSetAttribute,

            NotWindowsMedia = enumErrorCPP.FileNotWMA,

            /// <summary>
            /// 時間の形式がフレーム (歌詞は返す)
            /// </summary>
            IsNotTimestampFormatException = 43
        }

        /// <summary>
        /// 同期した歌詞の属性名
        /// </summary>
        private const string syncLyricName = "WM/Lyrics_Synchronised";

        /// <summary>
        /// 時間の形式: ミリ秒
        /// </summary>
        private const byte timeStampFormatMsec = 2;

        /// <summary>
        /// 時間の形式: フレーム
        /// </summary>
        private const byte timeStampFormatFrames = 1;

        /// <summary>
        /// コンテンツの種類の最大 (URLs to images)
        /// </summary>
        private const byte contentsTypeMax = 8;

        /// <summary>
        /// ファイル名
        /// </summary>
        private string fileName;

        /// <summary>
        /// fOpen したかどうか
        /// </summary>
        private bool opened;

        /// <summary>
        /// ファイルが ASF ヘッダ オブジェクトから始まるかどうか
        /// </summary>
        private bool wma;

        /// <summary>
        /// 読み込んだヘッダ (null: まだ読んでいない)
        /// </summary>
        private TagLib.Asf.File asf;



        /// <summary>
        /// 主バージョン
        /// </summary>
        public static int WMAMagicMajorVersion()
        {
            return 1;
        }



        /// <summary>
        /// 副バージョン
        /// </summary>
        public static int WMAMagicMinorVersion()
        {
            return 3;
        }



        /// <summary>
        /// マイクロ バージョン
        /// </summary>
        public static int WMAMagicMicroVersion()
        {
            return 1;
        }



        /// <summary>
        /// 作成年
        /// </summary>
        public static int DateYear()
        {
            return 2009;
        }



        /// <summary>
        /// 作成月
        /// </summary>
        public static int DateMonth()
        {
            return 4;
        }



        /// <summary>
        /// 作成日
        /// </summary>
        public static int DateDay()
        {
            return 23;
        }



        /// <summary>
        /// 作成時
        /// </summary>
        public static int TimeHour()
        {
            return 23;
        }



        /// <summary>
        /// 作成分
        /// </summary>
        public static int TimeMinute()
        {
            return 13;
        }



        /// <summary>
        /// 64 bit 専用のビルドなら 1 (AnyCPU でビルドするので 0)
        /// </summary>
        public static int Win64()
        {
            return 0;
        }



        /// <summary>
        /// Debug 構成でビルドしたなら 1
        /// </summary>
        public static int IsDebug()
        {
#if DEBUG
            return 1;
#else
            return 0;
#endif
        }



        /// <summary>
        /// 旧バージョン番号 (主バージョン * 100 + 副バージョン)
        /// </summary>
        public int WMAMagicVer()
        {
            return WMAMagicMajorVersion() * 100 + WMAMagicMinorVersion();
        }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WMAMagicFuncs() : this("")
        {
        }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName"> 操作するファイル名 </param>
        public WMAMagicFuncs(string fileName)
        {
            this.fileName = fileName;
        }



        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <returns> 0: 成功 / AlreadyOpen / FaultFileOpen </returns>
        public int fOpen()
        {
            if (opened)
            {
                return (int)enumErrorCPP.AlreadyOpen;
            }
            byte[] head = new byte[16];
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    wma = fs.Read(head, 0, head.Length) == head.Length && new System.Guid(head) == TagLib.Asf.Guid.AsfHeaderObject;
                }
            }
            catch
            {
                return (int)enumErrorCPP.FaultFileOpen;
            }
            opened = true;
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// ファイルを閉じる (閉じていれば何もしない)
        /// </summary>
        public void fClose()
        {
            asf = null;
            opened = false;
        }



        /// <summary>
        /// 開いたファイルが Windows Media (ASF) かどうか
        /// </summary>
        public bool isWMA()
        {
            return opened && wma;
        }



        /// <summary>
        /// 開いたファイルのヘッダを読み込む (読み込み済みならそのまま)
        /// </summary>
        private int readHeader()
        {
            if (!opened)
            {
                return (int)enumErrorCPP.FileNotOpen;
            }
            if (!wma)
            {
                return (int)enumError.NotWindowsMedia;
            }
            if (asf == null)
            {
                try
                {
                    asf = new TagLib.Asf.File(fileName);
                }
                catch
                {
                    return (int)enumErrorCPP.FaultIWMHeaderInfo;
                }
            }
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// 文字列の属性を得る (ないときは "")
        /// </summary>
        /// <param name="name"> 属性名 (Title と Author は Content Description オブジェクト) </param>
        private int getAttributeString(string name, ref string value)
        {
            value = "";
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            TagLib.Asf.Tag tag = (TagLib.Asf.Tag)asf.Tag;
            string str;
            if (name == "Title")
            {
                str = tag.ContentDescriptionObject.Title;
            }
            else if (name == "Author")
            {
                str = tag.ContentDescriptionObject.Author;
            }
            else
            {
                str = tag.GetDescriptorString(name);
            }
            if (str == null)
            {
                return (int)enumErrorCPP.RequestAttributeNotExist;
            }
            value = str;
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// タイトル
        /// </summary>
        public int getTitle(ref string title)
        {
            return getAttributeString("Title", ref title);
        }



        /// <summary>
        /// アーティスト
        /// </summary>
        public int getArtist(ref string artist)
        {
            return getAttributeString("Author", ref artist);
        }



        /// <summary>
        /// 作詞者
        /// </summary>
        public int getWriter(ref string writer)
        {
            return getAttributeString("WM/Writer", ref writer);
        }



        /// <summary>
        /// 作曲者
        /// </summary>
        public int getComposer(ref string composer)
        {
            return getAttributeString("WM/Composer", ref composer);
        }



        /// <summary>
        /// サブタイトル
        /// </summary>
        public int getSubTitle(ref string subTitle)
        {
            return getAttributeString("WM/SubTitle", ref subTitle);
        }



        /// <summary>
        /// アルバム タイトル
        /// </summary>
        public int getAlbumTitle(ref string albumTitle)
        {
            return getAttributeString("WM/AlbumTitle", ref albumTitle);
        }



        /// <summary>
        /// アルバム アーティスト
        /// </summary>
        public int getAlbumArtist(ref string albumArtist)
        {
            return getAttributeString("WM/AlbumArtist", ref albumArtist);
        }



        /// <summary>
        /// 再生時間 (100 ns 単位、プリロールを除く)
        /// </summary>
        public int getDuration(ref ulong duration)
        {
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            duration = (ulong)asf.Properties.Duration.Ticks;
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// ファイルにある同期した歌詞のセット (ファイル内の順)
        /// </summary>
        private List<DescriptionRecord> syncLyricRecords()
        {
            return new List<DescriptionRecord>(((TagLib.Asf.Tag)asf.Tag).MetadataLibraryObject.GetRecords(0, 0, syncLyricName));
        }



        /// <summary>
        /// 同期した歌詞のセットを置き換えて保存する
        /// </summary>
        private int saveSyncLyrics(List<DescriptionRecord> records)
        {
            ((TagLib.Asf.Tag)asf.Tag).MetadataLibraryObject.SetRecords(0, 0, syncLyricName, records.ToArray());
            try
            {
                asf.Save();
                updateFileSize();
            }
            catch
            {
                // 保存できなかった変更は捨て、次はファイルから読み直す
                asf = null;
                return (int)enumErrorCPP.WriteError;
            }
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// File Properties オブジェクトのファイル サイズを今のファイルの大きさにする
        /// (TagLibSharp はヘッダの大きさが変わってもここを書き換えない)
        /// </summary>
        private void updateFileSize()
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite))
            {
                BinaryReader br = new BinaryReader(fs);
                // ヘッダ オブジェクト: GUID (16), サイズ (8), 子の数 (4), 予約 (2)
                fs.Position = 24;
                uint count = br.ReadUInt32();
                long start = 30;
                for (uint i = 0; i < count; i++)
                {
                    fs.Position = start;
                    System.Guid guid = new System.Guid(br.ReadBytes(16));
                    long size = br.ReadInt64();
                    if (guid == TagLib.Asf.Guid.AsfFilePropertiesObject)
                    {
                        // GUID (16), サイズ (8), ファイル ID (16) の後
                        fs.Position = start + 40;
                        new BinaryWriter(fs).Write(fs.Length);
                        return;
                    }
                    start += size;
                }
            }
        }



        /// <summary>
        /// 同期した歌詞のアドレスのリストを得る
        /// </summary>
        public int getSyncLyricAddressList(List<ushort> sLyricAdrList)
        {
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            int cnt = syncLyricRecords().Count;
            for (int i = 0; i < cnt; i++)
            {
                sLyricAdrList.Add((ushort)i);
            }
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// 同期した歌詞があるかどうか
        /// </summary>
        public bool existSyncLyric()
        {
            return readHeader() == (int)enumError.NoProblem && syncLyricRecords().Count > 0;
        }



        /// <summary>
        /// 同期した歌詞を得る
        /// </summary>
        /// <param name="address"> 歌詞のアドレス </param>
        /// <param name="lList"> [o] 歌詞の行 </param>
        /// <param name="desc"> [o] 説明 </param>
        /// <param name="contentsType"> [o] コンテンツの種類 </param>
        public int getSyncLyricByIndexNumber(ushort address, List<lyricList> lList, ref string desc, ref byte contentsType)
        {
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            List<DescriptionRecord> records = syncLyricRecords();
            if (address >= records.Count)
            {
                return (int)enumErrorCPP.IllegalIndexAddress;
            }
            byte[] data = records[address].ToByteVector().Data;

            // 時間の形式 (1 byte), コンテンツの種類 (1 byte), 歌詞の長さ (4 byte), 説明, 歌詞
            if (data.Length < 6)
            {
                return (int)enumErrorCPP.IllegalBufferSize;
            }
            int lyricLen = BitConverter.ToInt32(data, 2);
            int pos = 6;
            desc = readString(data, ref pos, data.Length);
            if (desc == null || lyricLen < 0 || lyricLen > data.Length - pos)
            {
                desc = "";
                return (int)enumErrorCPP.IllegalBufferSize;
            }
            contentsType = data[1];
            if (data[0] != timeStampFormatMsec && data[0] != timeStampFormatFrames)
            {
                return (int)enumErrorCPP.NotSupportTimeFormat;
            }
            if (lyricLen == 0)
            {
                return (int)enumError.LyricEqualZero;
            }

            // 各行: 歌詞 (0 で終わる), 時間 (4 byte)
            int end = pos + lyricLen;
            while (pos < end)
            {
                string lyric = readString(data, ref pos, end);
                if (lyric == null || end - pos < 4)
                {
                    return (int)enumErrorCPP.IllegalBufferSize;
                }
                lList.Add(new lyricList(lyric, BitConverter.ToUInt32(data, pos), lList.Count));
                pos += 4;
            }
            if (data[0] == timeStampFormatFrames)
            {
                return (int)enumError.IsNotTimestampFormatException;
            }
            return (int)enumError.NoProblem;
        }



        /// <summary>
        /// 同期した歌詞の説明とコンテンツの種類を得る
        /// </summary>
        public int getSyncLyricByIndexNumber(ushort address, ref string desc, ref byte contentsType)
        {
            return getSyncLyricByIndexNumber(address, new List<lyricList>(), ref desc, ref contentsType);
        }



        /// <summary>
        /// UTF-16LE の 0 で終わる文字列を読む
        /// </summary>
        /// <returns> 文字列 (null: 終わりがない) </returns>
        private static string readString(byte[] data, ref int pos, int end)
        {
            for (int i = pos; i + 1 < end; i += 2)
            {
                if (data[i] == 0 && data[i + 1] == 0)
                {
                    string str = Encoding.Unicode.GetString(data, pos, i - pos);
                    pos = i + 2;
                    return str;
                }
            }
            return null;
        }



        /// <summary>
        /// UTF-16LE の 0 で終わる文字列を書く
        /// </summary>
        private static void writeString(MemoryStream ms, string str)
        {
            byte[] b = Encoding.Unicode.GetBytes(str + "\0");
            ms.Write(b, 0, b.Length);
        }



        /// <summary>
        /// 同期した歌詞を設定して保存する
        /// </summary>
        /// <param name="address"> [i/o] 歌詞のアドレス (-1: 追加して、追加したアドレスを返す) </param>
        /// <param name="lList"> 歌詞の行 </param>
        /// <param name="desc"> 説明 </param>
        /// <param name="contentsType"> コンテンツの種類 </param>
        public int setSyncLyricByIndexNumber(ref int address, List<lyricList> lList, string desc, byte contentsType)
        {
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            if (lList.Count == 0)
            {
                return (int)enumError.LyricEqualZero;
            }
            if (contentsType > contentsTypeMax)
            {
                return (int)enumErrorCPP.NotSupportContentsType;
            }
            List<DescriptionRecord> records = syncLyricRecords();
            if (address != -1 && (address < 0 || address >= records.Count))
            {
                return (int)enumErrorCPP.IllegalIndexAddress;
            }

            MemoryStream lyrics = new MemoryStream();
            foreach (lyricList l in lList)
            {
                writeString(lyrics, l.lyricS);
                lyrics.Write(BitConverter.GetBytes(l.lTime), 0, 4);
            }
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(timeStampFormatMsec);
            ms.WriteByte(contentsType);
            ms.Write(BitConverter.GetBytes((uint)lyrics.Length), 0, 4);
            writeString(ms, desc);
            lyrics.WriteTo(ms);

            DescriptionRecord record = new DescriptionRecord(0, 0, syncLyricName, new TagLib.ByteVector(ms.ToArray()));
            if (address == -1)
            {
                records.Add(record);
                address = records.Count - 1;
            }
            else
            {
                records[address] = record;
            }
            return saveSyncLyrics(records);
        }



        /// <summary>
        /// 同期した歌詞を削除して保存する
        /// </summary>
        public int deleteSyncLyricByIndexNumber(ushort address)
        {
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            List<DescriptionRecord> records = syncLyricRecords();
            if (address >= records.Count)
            {
                return (int)enumErrorCPP.IllegalIndexAddress;
            }
            records.RemoveAt(address);
            return saveSyncLyrics(records);
        }



        /// <summary>
        /// 同期した歌詞をすべて削除して保存する
        /// </summary>
        /// <returns> 0: 削除した / LyricNotExist: 歌詞がない / エラー値 </returns>
        public int eraseAllSyncLyrics()
        {
            int retVal = readHeader();
            if (retVal != (int)enumError.NoProblem)
            {
                return retVal;
            }
            if (syncLyricRecords().Count == 0)
            {
                return (int)enumError.LyricNotExist;
            }
            return saveSyncLyrics(new List<DescriptionRecord>());
        }
    }
}
