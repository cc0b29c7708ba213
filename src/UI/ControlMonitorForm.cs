/*
 * Provides the screen that polls one device's control mode and outputs over a chosen network and
 * lets the user switch that device between run and stop or operate single outputs. Starting
 * monitoring checks the inputs, copies them into the shared RemoteAccessParams, builds the
 * terminal list and saves the inputs to the recent-values object, then MonitorAsync repeats its
 * reads until a CancellationTokenSource is cancelled. Every phase goes through SetFormStatus,
 * which enables or disables the inputs, the Run/Stop buttons and manual control. The Run, Stop and
 * manual-control actions read and write synchronously on the UI thread and need a successful
 * monitoring cycle to have been enabled.
 */
using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// リモート制御・モニタリング画面
    /// </summary>
    public partial class ControlMonitorForm : Form
    {
        /// <summary>フォーム状態</summary>
        enum FormStatusEnum
        {
            /// <summary>準備完了</summary>
            Ready = 0,
            /// <summary>モニタリング中</summary>
            Monitoring = 1,
            /// <summary>モニタリング停止中</summary>
            MonitorStopped = 2,
            /// <summary>EcoServer通信中</summary>
            Communicating = 3
        }

        /// <summary>モニタリング中フラグ</summary>
        bool _monitoring = false;

        /// <summary>モニタリング成功フラグ</summary>
        bool _monitorSuccess = false;

        /// <summary>フォーム状態</summary>
        FormStatusEnum _status;

        /// <summary>キャンセルトークン</summary>
        CancellationTokenSource _tokenSource;

        /// <summary>ネットワーク種別の選択肢一覧</summary>
        List<ComboSelection> _networkTypeSelectionList;

        /// <summary>端末情報一覧</summary>
        List<TerminalData> _terminalList;

        /// <summary>リモートアクセスパラメータ</summary>
        RemoteAccessParams _raParams;

        /// <summary>最近値一覧</summary>
        RecentData _recent;

        /// <summary>選択されているネットワーク種別</summary>
        NetworkTypeEnum SelectedNetworkType
        {
            get
            {
                // SelectedValue is null while the combo has no items, which happens when the ES
                // supports no network, so callers get Unknown instead of a failed cast.
                if (this.cmbNetwork.SelectedValue == null) { return NetworkTypeEnum.Unknown; }
                return (NetworkTypeEnum)this.cmbNetwork.SelectedValue;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlMonitorForm(ESData es, RecentData recent)
        {
            // _status is not assigned here and so starts at Ready (0), which makes
            // InputValueChanged return at once while InitForm loads recent values.
            InitializeComponent();
            _raParams = new RemoteAccessParams();
            _raParams.ES = es;
            _recent = recent;
        }

        /// <summary>
        /// フォームのロード完了時に呼ばれる
        /// </summary>
        private void ControlMonitorForm_Load(object sender, EventArgs e)
        {
            this.InitForm();
            // Width is fixed by setting the minimum and maximum widths to the same value. Height
            // may grow only up to the primary screen's working-area height.
            this.MinimumSize = new Size(this.Width, this.Height);
            this.MaximumSize = new Size(this.Width, Screen.PrimaryScreen.WorkingArea.Height);
            this.SetFormStatus(FormStatusEnum.Ready);
        }

        /// <summary>
        /// 画面を初期化する
        /// </summary>
        private void InitForm()
        {
            this.SetPasswordLock();

            this.lblIPAddressValue.Text = _raParams.ES.IPAddress;
            this.lblProjectNameValue.Text = _raParams.ES.ProjectName;

            this.SetNetworkTypeSelection();
            // NumericUpDown rejects a Value outside Minimum..Maximum, so a recent value is
            // restored only when it fits the control's range. For example, a stored station number
            // of 0 leaves nudCCStationNo at its designer value of 1.
            if (_recent.BnetAddress_Main >= this.nudBNAddress_Main.Minimum && _recent.BnetAddress_Main <= this.nudBNAddress_Main.Maximum)
            {
                this.nudBNAddress_Main.Value = _recent.BnetAddress_Main;
            }
            if (_recent.BnetAddress_Sub >= this.nudBNAddress_Sub.Minimum && _recent.BnetAddress_Sub <= this.nudBNAddress_Sub.Maximum)
            {
                this.nudBNAddress_Sub.Value = _recent.BnetAddress_Sub;
            }
            if (_recent.CCLinkStationNo >= this.nudCCStationNo.Minimum && _recent.CCLinkStationNo <= this.nudCCStationNo.Maximum)
            {
                this.nudCCStationNo.Value = _recent.CCLinkStationNo;
            }
            // From and To are restored only as a pair, so a valid From is never combined with a To
            // that was not restored. The Modbus port number is not restored here and keeps its
            // designer value.
            if (_recent.TerminalID_Fm >= this.nudTerminalID_Fm.Minimum && _recent.TerminalID_Fm <= this.nudTerminalID_Fm.Maximum
                && _recent.TerminalID_To >= this.nudTerminalID_To.Minimum && _recent.TerminalID_To <= this.nudTerminalID_To.Maximum)
            {
                this.nudTerminalID_Fm.Value = _recent.TerminalID_Fm;
                this.nudTerminalID_To.Value = _recent.TerminalID_To;
            }
            this.txtMBIPAddress.Text = _recent.ModbusIPAddress;
            if (_recent.ModbusAddress >= this.nudMBSlaveAddress.Minimum && _recent.ModbusAddress <= this.nudMBSlaveAddress.Maximum)
            {
                this.nudMBSlaveAddress.Value = _recent.ModbusAddress;
            }

            this.lblControlModeValue.Text = Config.ControlModeName.Unknown;
            this.lblMonitorResult.Text = string.Empty;
        }

        /// <summary>
        /// パスワードロック状態を設定する
        /// </summary>
        private void SetPasswordLock()
        {
            if (_raParams.ES.PasswordVerified)
            {
                this.pctLock.BackgroundImage = global::Emu4RemoteMonitor.Properties.Resources.Unlock;
            }
            else
            {
                this.pctLock.BackgroundImage = global::Emu4RemoteMonitor.Properties.Resources.Lock;
            }
        }

        /// <summary>
        /// ネットワーク種別の選択肢を作る
        /// </summary>
        private void SetNetworkTypeSelection()
        {
            // Options are added only for the networks the ES reports. The order is Bnet, then
            // CCLink, then Modbus, so index 0 is the first of these that is supported.
            _networkTypeSelectionList = new List<ComboSelection>();
            if (_raParams.ES.Bnet)
            {
                _networkTypeSelectionList.Add(new ComboSelection((int)NetworkTypeEnum.Bnet, Config.NetworkTypeName.Bnet));
            }
            if (_raParams.ES.CCLink)
            {
                _networkTypeSelectionList.Add(new ComboSelection((int)NetworkTypeEnum.CCLink, Config.NetworkTypeName.CCLink));
            }
            if (_raParams.ES.Modbus)
            {
                _networkTypeSelectionList.Add(new ComboSelection((int)NetworkTypeEnum.ModbusRtu, Config.NetworkTypeName.ModbusRtu));
            }

            this.cmbNetwork.ValueMember = "Value";
            this.cmbNetwork.DisplayMember = "Name";
            this.cmbNetwork.DataSource = _networkTypeSelectionList;
            // Selecting index 0 raises SelectedIndexChanged, which shows the matching input panel.
            // If the list is empty, no panel is switched.
            if (this.cmbNetwork.Items.Count > 0) { this.cmbNetwork.SelectedIndex = 0; }
        }

        /// <summary>
        /// ネットワーク種別が変更された
        /// </summary>
        private void cmbNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unknown is skipped so that an empty or unbound combo leaves the panels as they are.
            if (this.SelectedNetworkType == NetworkTypeEnum.Unknown) { return; }

            switch (this.SelectedNetworkType)
            {
                case NetworkTypeEnum.Bnet:
                    this.pnlBnet.Visible = true;
                    this.pnlCCLink.Visible = false;
                    this.pnlModbus.Visible = false;
                    // The terminal range applies to Bnet and CCLink. For Modbus it is hidden
                    // because SetTerminalList always monitors the single terminal 1 in that case.
                    this.pnlTerminal.Visible = true;
                    break;
                case NetworkTypeEnum.CCLink:
                    this.pnlBnet.Visible = false;
                    this.pnlCCLink.Visible = true;
                    this.pnlModbus.Visible = false;
                    this.pnlTerminal.Visible = true;
                    break;
                case NetworkTypeEnum.ModbusRtu:
                    this.pnlBnet.Visible = false;
                    this.pnlCCLink.Visible = false;
                    this.pnlModbus.Visible = true;
                    this.pnlTerminal.Visible = false;
                    break;
            }

            // Changing the network after a monitoring run returns the form to Ready, which
            // disables Run/Stop and manual control until monitoring is started again for the new
            // target.
            this.InputValueChanged();
        }

        /// <summary>
        /// モニタリング開始/停止ボタンクリック時の処理
        /// </summary>
        private void btnMonitoring_Click(object sender, EventArgs e)
        {
            if (_monitoring)
            {
                this.StopMonitor();
            }
            else
            {
                this.StartMonitor();
            }
        }

        /// <summary>
        /// モニタリングを停止する
        /// </summary>
        private void StopMonitor()
        {
            // Cancelling the source stops MonitorAsync either at its next token check or by waking
            // WaitMonitorAsync early. The source is then disposed and cleared so that the next
            // StartMonitor creates a fresh one.
            _monitoring = false;
            if (_tokenSource != null)
            {
                _tokenSource.Cancel();
                _tokenSource.Dispose();
                _tokenSource = null;
            }
            // MonitorStopped enables Run/Stop and manual control only if at least one cycle has
            // succeeded since monitoring last started.
            this.SetFormStatus(FormStatusEnum.MonitorStopped);
        }

        /// <summary>
        /// モニタリングを開始する
        /// </summary>
        private async void StartMonitor()
        {
            // CheckInputData may rewrite the inputs by swapping the terminal range or normalising
            // the IP text. Those edits fire the change handlers before the status becomes
            // Monitoring.
            if (!this.CheckInputData()) { return; }

            _monitoring = true;
            _monitorSuccess = false;
            _tokenSource = new CancellationTokenSource();
            // The status is set before the inputs are read so that the input panel is disabled
            // while they are copied. The later steps must follow CheckInputData because they
            // assume an ordered range and a valid IP address.
            this.SetFormStatus(FormStatusEnum.Monitoring);
            this.SetRemoteAccessParams();
            this.SetTerminalList();
            this.UpdateRecent();
            this.lblControlModeValue.Text = Config.ControlModeName.Unknown;
            this.lblMonitorResult.Text = string.Empty;
            this.grdOutput.SetTerminalOutputList(_terminalList);

            // Because this method is async void, the click handler returns at this await, and the
            // polling loop then continues on the UI thread between its background reads.
            await MonitorAsync(_tokenSource.Token);
        }

        /// <summary>
        /// 入力値をチェックする
        /// </summary>
        /// <returns>入力値にエラーが無い場合にtrueを返す</returns>
        private bool CheckInputData()
        {
            NetworkTypeEnum networkType = this.SelectedNetworkType;
            if (networkType == NetworkTypeEnum.Bnet || networkType == NetworkTypeEnum.CCLink)
            {
                // If From is greater than To, the two values are swapped instead of being
                // rejected. For example, From 5 and To 2 become From 2 and To 5, and
                // SetTerminalList then builds terminals 2 to 5.
                if (this.nudTerminalID_Fm.Value > this.nudTerminalID_To.Value)
                {
                    // from_to逆転を自動補正
                    decimal terminalID_Fm = this.nudTerminalID_Fm.Value;
                    this.nudTerminalID_Fm.Value = this.nudTerminalID_To.Value;
                    this.nudTerminalID_To.Value = terminalID_Fm;
                }
            }

            if (networkType == NetworkTypeEnum.ModbusRtu)
            {
                // IPアドレスチェック
                if (this.txtMBIPAddress.Text.Length == 0)
                {
                    AppMessage.ShowWarning(Resource.ControlMonitorForm.Msg_IPAddress_Empty);
                    this.txtMBIPAddress.Select();
                    return false;
                }

                // A null result means the text could not be parsed, in which case the whole text
                // is selected so the user can retype it.
                IPAddress ipAddr = NetUtil.ToIPAddress(this.txtMBIPAddress.Text);
                if (ipAddr == null)
                {
                    AppMessage.ShowWarning(Resource.ControlMonitorForm.Msg_IPAddress_Invalid);
                    this.txtMBIPAddress.Select();
                    this.txtMBIPAddress.SelectAll();
                    return false;
                }
                else
                {
                    // The parsed address is written back as text so that the value stored in the
                    // params and the recent values matches the address actually used.
                    this.txtMBIPAddress.Text = ipAddr.ToString();
                }
            }

            return true;
        }

        /// <summary>
        /// リモートアクセスの検索条件を設定する
        /// </summary>
        private void SetRemoteAccessParams()
        {
            _raParams.NetworkType = this.SelectedNetworkType;

            // Only the fields for the selected network are assigned. Fields for the other networks
            // keep whatever an earlier run left in _raParams.
            switch (_raParams.NetworkType)
            {
                case NetworkTypeEnum.Bnet:
                    _raParams.BnetAddress_Main = (int)this.nudBNAddress_Main.Value;
                    _raParams.BnetAddress_Sub = (int)this.nudBNAddress_Sub.Value;
                    break;
                case NetworkTypeEnum.CCLink:
                    _raParams.CCLinkStationNo = (int)this.nudCCStationNo.Value;
                    break;
                case NetworkTypeEnum.ModbusRtu:
                    _raParams.ModbusIPAddress = this.txtMBIPAddress.Text;
                    _raParams.ModbusPortNo = (int)this.nudMBPortNo.Value;
                    _raParams.ModbusAddress = (int)this.nudMBSlaveAddress.Value;
                    break;
            }
        }

        /// <summary>
        /// 端末リストを作る(モニタリング対象の端末を判定する)
        /// </summary>
        private void SetTerminalList()
        {
            _terminalList = new List<TerminalData>();
            if (this.SelectedNetworkType == NetworkTypeEnum.ModbusRtu)
            {
                TerminalData terminal = new TerminalData();
                terminal.TerminalID = 1;
                _terminalList.Add(terminal);
                return;
            }

            // The loop includes both ends and depends on CheckInputData having made From no
            // greater than To. For example, From 3 and To 5 give terminals 3, 4 and 5, and equal
            // values give one terminal.
            for (int terminalID = (int)this.nudTerminalID_Fm.Value; terminalID <= (int)this.nudTerminalID_To.Value; terminalID++)
            {
                TerminalData terminal = new TerminalData();
                terminal.TerminalID = terminalID;
                _terminalList.Add(terminal);
            }
        }

        /// <summary>
        /// 最近値を更新する
        /// </summary>
        private void UpdateRecent()
        {
            // Only the inputs of the selected network are saved. The Modbus port number is not
            // among them.
            switch (this.SelectedNetworkType)
            {
                case NetworkTypeEnum.Bnet:
                    _recent.BnetAddress_Main = (int)this.nudBNAddress_Main.Value;
                    _recent.BnetAddress_Sub = (int)this.nudBNAddress_Sub.Value;
                    _recent.TerminalID_Fm = (int)this.nudTerminalID_Fm.Value;
                    _recent.TerminalID_To = (int)this.nudTerminalID_To.Value;
                    break;
                case NetworkTypeEnum.CCLink:
                    _recent.CCLinkStationNo = (int)this.nudCCStationNo.Value;
                    _recent.TerminalID_Fm = (int)this.nudTerminalID_Fm.Value;
                    _recent.TerminalID_To = (int)this.nudTerminalID_To.Value;
                    break;
                case NetworkTypeEnum.ModbusRtu:
                    _recent.ModbusIPAddress = this.txtMBIPAddress.Text;
                    _recent.ModbusAddress = (int)this.nudMBSlaveAddress.Value;
                    break;
            }
        }

        /// <summary>
        /// モニタリングを行う
        /// </summary>
        private async Task MonitorAsync(CancellationToken token)
        {
            // A single RemoteAccess instance serves every cycle. Each call takes _raParams and
            // writes what it reads back into that object.
            RemoteAccess ra = new RemoteAccess();
            while (!token.IsCancellationRequested)
            {
                this.SetFormStatus(FormStatusEnum.Communicating);
                try
                {
                    // Reads run on the thread pool so the UI stays responsive. The code after each
                    // await runs on the UI thread again, which is why labels and the grid can be
                    // updated directly.
                    await Task.Run(() => { ra.ReadControlMode(_raParams); });
                    // The token is checked after every read because a read cannot be interrupted.
                    // A stop requested during a read therefore takes effect as soon as that read
                    // returns.
                    if (token.IsCancellationRequested) { break; }
                    this.lblControlModeValue.Text = Config.ControlModeName.StringOf(_raParams.ControlMode);
                    this.lblControlModeValue.Refresh();

                    foreach (TerminalData terminal in _terminalList)
                    {
                        // _raParams.Terminal selects which terminal the next three reads address.
                        // The reads run in the order AY type, then DY, then AY, and their results
                        // are shown together afterwards.
                        _raParams.Terminal = terminal;
                        await Task.Run(() => { ra.ReadAYType(_raParams); });
                        // This return leaves the whole loop, but the finally block still runs.
                        // Because the token is cancelled, that finally block does not restore the
                        // Monitoring status.
                        if (token.IsCancellationRequested) { return; }
                        await Task.Run(() => { ra.ReadDY(_raParams); });
                        if (token.IsCancellationRequested) { return; }
                        await Task.Run(() => { ra.ReadAY(_raParams); });
                        if (token.IsCancellationRequested) { return; }
                        this.grdOutput.UpdateOutputValues(terminal);
                        this.grdOutput.Refresh();
                    }

                    this.UpdateMonitorResult(true);
                    // A single successful cycle is enough to enable Run/Stop and manual control
                    // once monitoring is stopped.
                    _monitorSuccess = true;
                }
                catch (TaskCanceledException)
                {
                    // 停止時の処理
                    break;
                }
                catch (Exception ex)
                {
                    // A failed cycle is shown in the result label and the tooltip, and the loop
                    // keeps running, so monitoring continues through device errors until the user
                    // stops it.
                    this.UpdateMonitorResult(false, ex);
                }
                finally
                {
                    // After a stop, StopMonitor has already set MonitorStopped. Setting Monitoring
                    // here would disable the controls it just enabled, so the status is restored
                    // only while monitoring continues.
                    if (!token.IsCancellationRequested)
                    {
                        this.SetFormStatus(FormStatusEnum.Monitoring);
                    }
                }

                // 次の通信まで待機
                await WaitMonitorAsync(token);
            }
        }

        /// <summary>
        /// モニタリングの間隔をあける
        /// </summary>
        private async Task WaitMonitorAsync(CancellationToken token)
        {
            try
            {
                // The interval is converted from seconds to milliseconds. For example, 5 seconds
                // gives a 5000 ms delay.
                await Task.Delay(Config.MonitorIntervalSec * 1000, token);
            }
            catch (TaskCanceledException)
            {
                // 停止したときの処理(無視する)
            }
        }

        /// <summary>
        /// 手動制御「操作」ボタンがクリックされた時の処理
        /// </summary>
        private void grdOutput_ManualControlClicked(Data.TerminalData terminal, OutputPointEnum outputPoint)
        {
            // Password verification comes before any access to the device. Cancelling the password
            // dialog ends the operation without changing the params.
            if (!this.VerifyPassword()) { return; }
            // The terminal and its output point are placed on the shared params object, and the
            // control dialog receives that same object.
            _raParams.Terminal = terminal;
            _raParams.Terminal.Write_OutputPoint = outputPoint;

            DialogResult result;
            if (outputPoint == OutputPointEnum.AY)
            {
                // For AY, the current AY type is read before the dialog opens. If that read fails,
                // the error has already been shown and the dialog is not opened.
                if (!this.ReadAYType()) { return; }

                using (ControlAYForm form = new ControlAYForm(_raParams))
                {
                    result = form.ShowDialog(this);
                }
            }
            else
            {
                using (ControlDYForm form = new ControlDYForm(_raParams))
                {
                    result = form.ShowDialog(this);
                }
            }

            // リモート制御画面でOKボタンがクリックされたらモニタリング結果を更新する
            if (result == DialogResult.OK)
            {
                // Only the clicked terminal is re-read, through _raParams.Terminal, so the grid
                // reflects the value just written.
                this.MonitorTerminal();
            }

        }

        /// <summary>
        /// AYタイプを読み取る
        /// </summary>
        private bool ReadAYType()
        {
            // The previous status is saved and restored afterwards, so the MonitorStopped controls
            // come back once this synchronous read ends.
            FormStatusEnum orgStatus = _status;
            this.SetFormStatus(FormStatusEnum.Communicating);
            try
            {
                RemoteAccess ra = new RemoteAccess();
                // This read runs on the UI thread. The Refresh inside SetFormStatus is what lets
                // the progress panel appear before the UI blocks.
                ra.ReadAYType(_raParams);
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(ex);
                return false;
            }
            finally
            {
                this.SetFormStatus(orgStatus);
            }
            return true;
        }

        /// <summary>
        /// 端末のモニタリングを行う
        /// </summary>
        private bool MonitorTerminal()
        {
            // This performs one cycle of the polling loop synchronously for the single terminal in
            // _raParams.Terminal, and it keeps the caller's status as ReadAYType does.
            FormStatusEnum orgStatus = _status;
            this.SetFormStatus(FormStatusEnum.Communicating);
            try
            {
                RemoteAccess ra = new RemoteAccess();
                ra.ReadControlMode(_raParams);
                this.lblControlModeValue.Text = Config.ControlModeName.StringOf(_raParams.ControlMode);
                this.lblControlModeValue.Refresh();

                ra.ReadAYType(_raParams);
                ra.ReadDY(_raParams);
                ra.ReadAY(_raParams);

                this.grdOutput.UpdateOutputValues(_raParams.Terminal);
                this.grdOutput.Refresh();
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(ex);
                return false;
            }
            finally
            {
                this.SetFormStatus(orgStatus);
            }
            return true;
        }

        /// <summary>
        /// RUNボタンがクリックされた時の処理
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to its second button, so pressing Enter does not switch
            // the mode.
            if (AppMessage.Show(Resource.Application.Msg_SwithToRunMode, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            this.WriteControlMode(ControlModeEnum.Run);
        }

        /// <summary>
        /// STOPボタンがクリックされた時の処理
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (AppMessage.Show(Resource.Application.Msg_SwithToStopMode, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            this.WriteControlMode(ControlModeEnum.Stop);
        }

        /// <summary>
        /// 制御モードの書き込みを行う
        /// </summary>
        private bool WriteControlMode(ControlModeEnum controlMode)
        {
            this.SetFormStatus(FormStatusEnum.Communicating);
            try
            {
                // If the password dialog is cancelled here, this returns false and the finally
                // block still sets MonitorStopped.
                if (!this.VerifyPassword()) { return false; }
                _raParams.ControlMode = controlMode;

                RemoteAccess ra = new RemoteAccess();
                ra.WriteControlMode(_raParams);
                // The mode is read back after writing, so the label shows what the device reports
                // rather than the mode that was requested.
                ra.ReadControlMode(_raParams);
                this.lblControlModeValue.Text = Config.ControlModeName.StringOf(_raParams.ControlMode);
                this.lblControlModeValue.Refresh();
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(ex);
                return false;
            }
            finally
            {
                // Unlike ReadAYType and MonitorTerminal, this ends in MonitorStopped instead of
                // the saved status.
                this.SetFormStatus(FormStatusEnum.MonitorStopped);
            }
            return true;
        }

        /// <summary>
        /// パスワード確認を行う
        /// </summary>
        /// <returns>パスワード確認成功時にtrueを返す</returns>
        private bool VerifyPassword()
        {
            // Once the ES is verified, no further password dialog is shown.
            if (_raParams.ES.PasswordVerified) { return true; }
            using (VerifyPasswordForm verifyPasswordForm = new VerifyPasswordForm(_raParams.ES))
            {
                if (verifyPasswordForm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }
            // The lock icon is redrawn from ES.PasswordVerified after the dialog returns OK.
            this.SetPasswordLock();
            return true;
        }

        /// <summary>
        /// フォーム状態を設定する
        /// </summary>
        private void SetFormStatus(FormStatusEnum status)
        {
            _status = status;

            // Ready and Monitoring disable Run/Stop and manual control outright. Only
            // MonitorStopped enables them, and only after a successful cycle. Monitoring and
            // Communicating lock the inputs.
            switch (status)
            {
                case FormStatusEnum.Ready:
                    this.pnlInput.Enabled = true;
                    this.btnMonitoring.Text = Resource.ControlMonitorForm.StartMonitor;
                    this.btnMonitoring.Enabled = true;
                    this.btnRun.Enabled = false;
                    this.btnStop.Enabled = false;
                    this.grdOutput.SetManualControlEnabled(false);
                    this.pnlProgress.Visible = false;
                    break;
                case FormStatusEnum.Monitoring:
                    this.pnlInput.Enabled = false;
                    this.btnMonitoring.Text = Resource.ControlMonitorForm.StopMonitor;
                    this.btnMonitoring.Enabled = true;
                    this.btnRun.Enabled = false;
                    this.btnStop.Enabled = false;
                    this.grdOutput.SetManualControlEnabled(false);
                    this.pnlProgress.Visible = false;
                    break;
                case FormStatusEnum.MonitorStopped:
                    this.pnlInput.Enabled = true;
                    this.btnMonitoring.Text = Resource.ControlMonitorForm.StartMonitor;
                    this.btnMonitoring.Enabled = true;
                    this.btnRun.Enabled = _monitorSuccess;
                    this.btnStop.Enabled = _monitorSuccess;
                    this.grdOutput.SetManualControlEnabled(_monitorSuccess);
                    this.pnlProgress.Visible = false;
                    break;
                case FormStatusEnum.Communicating:
                    this.pnlInput.Enabled = false;
                    // The text of the monitoring button is left as it is and the button stays
                    // enabled, so the user can stop monitoring while a read is in progress.
                    this.btnMonitoring.Enabled = true;
                    this.btnRun.Enabled = false;
                    this.btnStop.Enabled = false;
                    this.grdOutput.SetManualControlEnabled(false);
                    this.pnlProgress.Visible = true;
                    break;
            }

            // The form is repainted at once so the new states and the progress panel show even
            // when a synchronous read blocks the UI thread right after this call.
            this.Refresh();
        }

        /// <summary>
        /// モニタリング結果を更新する
        /// </summary>
        private void UpdateMonitorResult(bool result)
        {
            this.UpdateMonitorResult(result, null);
        }

        /// <summary>
        /// モニタリング結果を更新する
        /// </summary>
        private void UpdateMonitorResult(bool result, Exception ex)
        {
            // The time uses a 24-hour clock without a leading zero on the hour. For example,
            // 9:05:07 is shown as "9:05:07 <updated text>".
            string timeStr = DateTime.Now.ToString("H:mm:ss");
            if (result)
            {
                this.lblMonitorResult.Text = string.Format("{0} {1}", timeStr, Resource.ControlMonitorForm.MonitorResult_Updated);
                // A successful update removes any error tooltip left by an earlier failure.
                this.tipMonitorResult.RemoveAll();
            }
            else
            {
                string errorCode = string.Empty;
                if (ex is RemoteAccessException)
                {
                    // An error code is shown only for RemoteAccessException. When the code is not
                    // empty it appears in parentheses, as in "9:05:07 <error text>(code)".
                    errorCode = ((RemoteAccessException)ex).ErrorCode;
                }

                if (!string.IsNullOrEmpty(errorCode))
                {
                    this.lblMonitorResult.Text = string.Format("{0} {1}({2})", timeStr, Resource.ControlMonitorForm.MonitorResult_Error, errorCode);
                }
                else
                {
                    this.lblMonitorResult.Text = string.Format("{0} {1}", timeStr, Resource.ControlMonitorForm.MonitorResult_Error);
                }

                if (ex != null)
                {
                    string tipMessage = ex.Message;
                    if (ex.InnerException != null)
                    {
                        // The inner exception's message goes on a second tooltip line beneath the
                        // outer message.
                        tipMessage = string.Format("{0}\n{1}", tipMessage, ex.InnerException.Message);
                    }
                    this.tipMonitorResult.SetToolTip(this.lblMonitorResult, tipMessage);
                }
            }
        }

        /* 入力値変更時の処理 */
        private void nudBNAddress_Main_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        /// <summary>
        /// Every input field routes here, so any edit made after monitoring resets the form to
        /// Ready.
        /// </summary>
        private void nudBNAddress_Sub_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        private void nudCCStationNo_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        private void nudTerminalID_Fm_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        private void nudTerminalID_To_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        private void nudMBSlaveAddress_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        private void txtMBIPAddress_TextChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        private void nudMBPortNo_ValueChanged(object sender, EventArgs e)
        { this.InputValueChanged(); }

        /// <summary>
        /// 入力値変更時の処理
        /// </summary>
        private void InputValueChanged()
        {
            // 準備完了状態なら何もしない
            if (_status == FormStatusEnum.Ready) { return; }

            // Ready disables Run/Stop and manual control, which would otherwise act on the
            // previous target parameters.
            this.SetFormStatus(FormStatusEnum.Ready);
        }

        /// <summary>
        /// 画面を閉じる時の処理
        /// </summary>
        private void ControlMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The loop is cancelled on close so that it stops updating the form's controls.
            if (_monitoring)
            {
                this.StopMonitor();
            }
        }
    }
}
