/*
 * Shows the lyric editor window and runs its message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace WMASyncLyric
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new WMASyncLyric());
        }
    }
}
