using System;

namespace WMAMagic
{
    /// <summary>
    /// 同期した歌詞の一行 (歌詞と時間)
    /// </summary>
    public class lyricList : IComparable<lyricList>
    {
        /// <summary>
        /// 歌詞
        /// </summary>
        public string lyricS;

        /// <summary>
        /// 時間 (msec)
        /// </summary>
        public uint lTime;

        /// <summary>
        /// 元の歌詞テキストでの行の位置
        /// </summary>
        public int orginalLineAddress;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public lyricList(string lyricS, uint lTime, int orginalLineAddress)
        {
            this.lyricS = lyricS;
            this.lTime = lTime;
            this.orginalLineAddress = orginalLineAddress;
        }

        /// <summary>
        /// 時間順、同じ時間なら元の行の順
        /// </summary>
        public int CompareTo(lyricList other)
        {
            int ret = lTime.CompareTo(other.lTime);
            if (ret == 0)
            {
                ret = orginalLineAddress.CompareTo(other.orginalLineAddress);
            }
            return ret;
        }
    }
}
