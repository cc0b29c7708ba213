/*
 * Lets the user reach an ES device by IP address, either typed in or picked from a list of recent
 * connections, and opens the remote control and monitoring dialog for it. Connect reads the
 * device's model, version and project name through ReadESData and stops with a warning if the
 * model is not supported. Otherwise it records the address and project name at the front of the
 * recent-connections file, shows ControlMonitorForm modally, and then saves the same RecentData
 * again and rebuilds the list. The list is read from the file when the form loads and again after
 * each connection. Each entry becomes a link whose Tag carries its IP address for
 * lnkRecent_LinkClicked. Choosing a new language sets Reload and closes the form, so whoever
 * opened it can check that property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Emu4RemoteMonitor.Controls;
using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.Util;
using Emu4RemoteMonitor.Web;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// トップ画面(ES端末への接続、直近の接続、言語、バージョン)
    /// </summary>
    public partial class TopForm : Form
    {
        /// <summary>言語が変更されたので画面を作り直すか</summary>
        public bool Reload { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopForm()
        {
            InitializeComponent();
            // Reload becomes true only when the language dialog reports a change.
            Reload = false;
        }

        /// <summary>
        /// ES端末の情報(機種名、バージョン、プロジェクト名)を読み込む
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>ES端末の情報</returns>
        public static ESData ReadESData(string ipAddress)
        {
            ESData es = new ESData(ipAddress);
            try
            {
                // This first request runs with the code page ESData gives while ModelName is still
                // unset; the property is read again below once the model is known.
                CommandService com = new CommandService(ipAddress, es.CommandServiceCodePage);
                com.ReadAppInformation(out string modelName, out string version);
                es.ModelName = modelName;
                es.Version = version;

                // 機種のコードページで読む
                com.CodePage = es.CommandServiceCodePage;
                // ReadProjectName signals failure by returning false rather than throwing, so the
                // service's response and communication error codes are wrapped into a
                // RemoteAccessException here.
                if (!com.ReadProjectName(out string projectName))
                {
                    throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadESData, com.ResponseErrorCode, com.CommunicationErrorCode);
                }
                es.ProjectName = projectName;
            }
            catch (RemoteAccessException)
            {
                // Rethrown unchanged so that the error kind and codes built above are not wrapped
                // a second time by the general handler below.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception from the block is wrapped with the ReadESData kind, so
                // callers of this method see failures only as RemoteAccessException.
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadESData, ex);
            }
            return es;
        }

        /// <summary>
        /// フォームのロード時
        /// </summary>
        private void TopForm_Load(object sender, EventArgs e)
        {
            this.SetRecentList();
        }

        /// <summary>
        /// 接続ボタンクリック時
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // An empty box is checked before parsing so the user gets its own message, and focus
            // returns to the box.
            if (this.txtIPAddress.Text.Length == 0)
            {
                AppMessage.ShowWarning(Resource.ControlMonitorForm.Msg_IPAddress_Empty);
                this.txtIPAddress.Select();
                return;
            }

            // A null result is how this method tells that the text is not an address.
            IPAddress ipAddr = NetUtil.ToIPAddress(this.txtIPAddress.Text);
            if (ipAddr == null)
            {
                AppMessage.ShowWarning(Resource.ControlMonitorForm.Msg_IPAddress_Invalid);
                this.txtIPAddress.Select();
                this.txtIPAddress.SelectAll();
                return;
            }

            // The box is rewritten with the parsed address's string form, and that same string is
            // used for the connection. The lookup in Connect compares strings exactly, so one
            // spelling per address keeps it matching the stored entry.
            this.txtIPAddress.Text = ipAddr.ToString();
            this.Connect(ipAddr.ToString());
        }

        /// <summary>
        /// 直近の接続のクリック時
        /// </summary>
        private void lnkRecent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Tag was set to the entry's address string in SetRecentList, and that string is used
            // as stored, without the checks done for typed input.
            string ipAddress = (string)((CommonLinkLabel)sender).Tag;
            this.txtIPAddress.Text = ipAddress;
            this.Connect(ipAddress);
        }

        /// <summary>
        /// 言語のクリック時
        /// </summary>
        private void lnkLanguage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A true result is taken to mean the language changed; the form then closes with
            // Reload set instead of relabelling its controls.
            if (Program.ShowLanguageForm())
            {
                this.Reload = true;
                this.Close();
            }
        }

        /// <summary>
        /// バージョンのクリック時
        /// </summary>
        private void lnkVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppMessage.Show(string.Format(Resource.TopForm.VersionInfo, VerUtil.ProductName, VerUtil.ProductVersion, VerUtil.Copyright));
        }

        /// <summary>
        /// ES端末に接続して、リモート制御・モニタリング画面を開く
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        private void Connect(string ipAddress)
        {
            try
            {
                // The wait cursor covers the network reads in ReadESData. It is reset here and
                // again in finally, so neither an exception nor the early return for an
                // unsupported model leaves it on.
                this.Cursor = Cursors.WaitCursor;
                ESData es = ReadESData(ipAddress);
                this.Cursor = Cursors.Default;
                if (!es.Supported)
                {
                    AppMessage.ShowWarning(string.Format(Resource.TopForm.Msg_UnsupportedModel, es.ModelName));
                    return;
                }

                // An existing entry for the same address is reused, so the settings it already
                // holds reach the dialog. The file is read afresh on each connection.
                RecentData recent = ReadRecentList().Find(x => x.IPAddress == es.IPAddress);
                if (recent == null)
                {
                    recent = new RecentData();
                    recent.IPAddress = es.IPAddress;
                }
                // The project name is refreshed from the device before the entry is moved to the
                // front of the file.
                recent.ProjectName = es.ProjectName;
                SaveRecent(recent);

                // ShowDialog blocks until the dialog closes, and a form shown modally is not
                // disposed by closing, hence the using block.
                using (ControlMonitorForm form = new ControlMonitorForm(es, recent))
                {
                    form.ShowDialog(this);
                }

                // 画面で変更されたネットワーク設定を保存
                SaveRecent(recent);
                // Rebuilt so the list shows the new order and any changed project name.
                this.SetRecentList();
            }
            catch (Exception ex)
            {
                // Any failure, whether a RemoteAccessException from ReadESData or a file error
                // from the recent list, is shown in a message box instead of leaving the click
                // handler.
                AppMessage.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 直近の接続を読み込む(ファイルが無ければ空)
        /// </summary>
        private static List<RecentData> ReadRecentList()
        {
            // A missing file means no history; other read errors reach the caller.
            if (!File.Exists(Config.RecentFile.FilePath))
            {
                return new List<RecentData>();
            }
            return new RecentFile().Read(Config.RecentFile.FilePath);
        }

        /// <summary>
        /// 直近の接続の先頭に保存する(ファイルが無ければ作る)
        /// </summary>
        private static void SaveRecent(RecentData recent)
        {
            RecentFile file = new RecentFile();
            if (!File.Exists(Config.RecentFile.FilePath))
            {
                // An empty list is written first so that Add always works on an existing file.
                file.Write(Config.RecentFile.FilePath, new List<RecentData>());
            }
            file.Add(Config.RecentFile.FilePath, recent);
        }

        /// <summary>
        /// 直近の接続を表示する
        /// </summary>
        private void SetRecentList()
        {
            // The panel is cleared before reading, so a read error leaves it empty rather than
            // showing stale links.
            this.pnlRecent.Controls.Clear();
            List<RecentData> recentList;
            try
            {
                recentList = ReadRecentList();
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(ex);
                return;
            }

            // Only the first MaxRecentCount entries are shown, even if the file holds more.
            foreach (RecentData recent in recentList.Take(Config.MaxRecentCount))
            {
                CommonLinkLabel lnkRecent = new CommonLinkLabel();
                lnkRecent.AutoSize = true;
                lnkRecent.Margin = new Padding(3, 3, 3, 3);
                lnkRecent.Text = string.Format("{0}  {1}", recent.IPAddress, recent.ProjectName);
                // Only the address goes in Tag; the click handler casts it back to a string.
                lnkRecent.Tag = recent.IPAddress;
                lnkRecent.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRecent_LinkClicked);
                this.pnlRecent.Controls.Add(lnkRecent);
            }
        }
    }
}
