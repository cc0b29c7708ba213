/*
 * Shows a splash picture from a configured file if one loads, sizes the window to fit it, and lets
 * the caller keep it up for DisplayMSec milliseconds. CloseAfterDisplayTime handles pending
 * messages until that time has passed since the form loaded, then closes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// スプラッシュ画面(言語フォルダのSplash.pngがあれば表示する)
    /// </summary>
    public partial class SplashForm : Form
    {
        /// <summary>表示を開始した時刻</summary>
        private DateTime _shownTime;

        /// <summary>スプラッシュ画像を読み込めたか</summary>
        public bool SplashImageEnable { get; private set; }

        /// <summary>表示時間(ミリ秒)</summary>
        public int DisplayMSec { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SplashForm()
        {
            InitializeComponent();
            _shownTime = DateTime.Now;
            try
            {
                string filePath = Config.SplashImageFile.FilePath;
                if (File.Exists(filePath))
                {
                    this.pctSplash.Image = Image.FromFile(filePath);
                    this.ClientSize = this.pctSplash.Image.Size;
                    this.SplashImageEnable = true;
                }
            }
            catch
            {
                // 画像が無いか読めなければ表示しない
                this.SplashImageEnable = false;
            }
        }

        /// <summary>
        /// 表示開始時
        /// </summary>
        private void SplashForm_Load(object sender, EventArgs e)
        {
            // Restarts the clock at load, so the wait counts from when the form appears rather
            // than from construction.
            _shownTime = DateTime.Now;
        }

        /// <summary>
        /// 表示時間の残りを待ってから閉じる
        /// </summary>
        public void CloseAfterDisplayTime()
        {
            // 画像が描かれるように、メッセージを処理しながら待つ
            while ((DateTime.Now - _shownTime).TotalMilliseconds < this.DisplayMSec)
            {
                // DoEvents lets the picture paint while this loop blocks the UI thread; if
                // DisplayMSec is zero or less, the loop is skipped and the form closes at once.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            this.Close();
        }
    }
}
