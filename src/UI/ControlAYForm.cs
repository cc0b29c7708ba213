/*
 * Dialog that writes one analog output value to a remote terminal. The constructor looks up the
 * allowed minimum and maximum for the terminal's AY type, and the Load handler shows the terminal
 * ID, the output point name and that range. Execute first validates the typed value: it must not
 * be empty, must parse as a number, must lie in the range and must not have too many decimal
 * places. It then reads the terminal's control mode, asks the user before switching any non-Stop
 * mode to Stop, and writes the value. The form closes with OK only when every remote call
 * succeeds; after a refusal or an error it stays open and returns to Ready.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Emu4RemoteMonitor.Resource;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// AY遠隔制御画面
    /// </summary>
    public partial class ControlAYForm : Form
    {
        #region 定数/列挙型

        /// <summary>
        /// 画面状態列挙型
        /// </summary>
        private enum FormStatusEnum
        {
            /// <summary>
            /// Ready enables the input panel and hides the progress panel; Communicating does the
            /// reverse while the remote calls run.
            /// </summary>
            Ready,                      // 待機中
            Communicating,              // 通信中
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 画面状態
        /// </summary>
        private FormStatusEnum _status;

        /// <summary>
        /// 遠隔アクセスパラメータ
        /// </summary>
        private RemoteAccessParams _raParams;

        /// <summary>
        /// 最小出力値
        /// </summary>
        private Decimal _minAYValue;

        /// <summary>
        /// 最大出力値
        /// </summary>
        private Decimal _maxAYValue;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="raParams">遠隔アクセスパラメータ</param>        
        public ControlAYForm(RemoteAccessParams raParams)
        {
            this.InitializeComponent();

            _raParams = raParams;
            // The bounds are computed once and shared by the range label in InitForm and the range
            // check in CheckInputData, so the shown range and the accepted range come from the
            // same values.
            _minAYValue = Config.AYRange.MinValueOf(_raParams.Terminal.AYType);
            _maxAYValue = Config.AYRange.MaxValueOf(_raParams.Terminal.AYType);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロードイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void ControlAYForm_Load(object sender, EventArgs e)
        {
            this.InitForm();
        }

        /// <summary>
        /// 実行ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (!this.CheckInputData())
            {
                // Validation has already shown a warning and focused the box, so nothing is sent
                // and the panel is still enabled.
                return;
            }

            // 通信中状態
            this.SetFormStatus(FormStatusEnum.Communicating);

            // The remote calls run synchronously on the UI thread, and CheckInputData has already
            // accepted the text with TryParse, so the Decimal.Parse below gets text known to
            // parse.
            try
            {
                // 遠隔アクセスオブジェクト
                RemoteAccess remoteAccess = new RemoteAccess();
 
                // 制御動作種別を読み取る
                remoteAccess.ReadControlMode(_raParams);

                // Writing goes ahead directly only in Stop mode; any other mode needs the user's
                // consent, with No as the default button.
                if (_raParams.ControlMode != ControlModeEnum.Stop)
                {
                    // Stopモードに切り替えて制御しても良いか
                    if (AppMessage.Show(Resource.Application.Msg_SwithToStopMode, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        // The finally block also runs on this return, so the form ends in Ready
                        // either way and DialogResult stays unset.
                        this.SetFormStatus(FormStatusEnum.Ready);

                        return;
                    }
                    else
                    {
                        // Stopモードに切り替えて制御する
                        _raParams.ControlMode = ControlModeEnum.Stop;

                        // The mode is written before the value, so a failure here leaves the value
                        // unwritten.
                        remoteAccess.WriteControlMode(_raParams);
                    }
                }

                // AY値
                _raParams.Terminal.AYValue = Decimal.Parse(txtOutputValue.Text);

                // AY値を書き込む
                remoteAccess.WriteAY(_raParams);
            }
            catch (Exception ex)
            {
                // Errors from any of the remote calls land here; the form stays open with the
                // entered text so the user can retry.
                AppMessage.ShowError(ex);

                return;
            }
            finally
            {
                this.SetFormStatus(FormStatusEnum.Ready);
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 画面を初期化する
        /// </summary>
        private void InitForm()
        {
            // 端末ID
            lblTerminalID.Text = _raParams.Terminal.TerminalID.ToString();

            // 出力点名称
            lblOutputPoint.Text = Config.OutputPointName.StringOf(_raParams.Terminal.Write_OutputPoint);

            // 出力値範囲
            lblOutputRange.Text = string.Format("({0}-{1}{2})", _minAYValue, _maxAYValue, Config.AYTypeName.UnitOf(_raParams.Terminal.AYType));

            // 待機中状態
            this.SetFormStatus(FormStatusEnum.Ready);
        }

        /// <summary>
        /// 入力データをチェックする
        /// </summary>
        /// <returns>true:正常;false:異常</returns>
        private bool CheckInputData()
        {
            // Empty text gets its own message; whitespace-only text passes this check and then
            // fails TryParse below.
            if (txtOutputValue.Text.Length == 0)
            {
                AppMessage.ShowWarning(Resource.ControlAYForm.Msg_OutputValue_Empty);

                txtOutputValue.Select();

                return false;
            }

            // 出力値
            Decimal outputValue;

            if(!Decimal.TryParse(txtOutputValue.Text, out outputValue))
            {
                AppMessage.ShowWarning(Resource.ControlAYForm.Msg_OutputValue_Invalid);

                txtOutputValue.Select();
                // Selecting the whole text lets the user type straight over the rejected value.
                txtOutputValue.SelectAll();

                return false;
            }

            // 出力範囲
            if (outputValue < _minAYValue || outputValue > _maxAYValue)
            {
                // Both bounds are inclusive: with a range of 0 to 100, 100 passes and 100.1 is
                // rejected.
                AppMessage.ShowWarning(Resource.ControlAYForm.Msg_OutputValue_OutOfRange);
                txtOutputValue.Select();
                txtOutputValue.SelectAll();

                return false;
            }

            // 小数点以下桁数チェック
            string strOutputValue = outputValue.ToString();
            // The decimal keeps the scale that was typed, so trailing zeros count: with
            // Config.AYRange.Decimals at 2, "1.50" passes while "1.500" and "12.345" are rejected.
            string[] outputValues = strOutputValue.Split('.');
            // A whole number has no fraction part and skips the digit count.
            if (outputValues.Length > 1)
            {
                int decimals = outputValues[1].Length;
                if (decimals > Config.AYRange.Decimals)
                {
                    // Too many decimal places reuses the out-of-range message.
                    AppMessage.ShowWarning(Resource.ControlAYForm.Msg_OutputValue_OutOfRange);
                    txtOutputValue.Select();
                    txtOutputValue.SelectAll();

                    return false;
                }
            }

            // OK
            return true;
        }

        /// <summary>
        /// 画面状態を設定する
        /// </summary>
        /// <param name="status">画面状態</param>
        private void SetFormStatus(FormStatusEnum status)
        {
            _status = status;

            switch (status)
            {
                case FormStatusEnum.Ready:
                    pnlMain.Enabled = true;
                    pnlProgress.Visible = false;
                    break;

                case FormStatusEnum.Communicating:
                    pnlMain.Enabled = false;
                    pnlProgress.Visible = true;
                    break;
            }

            // The remote calls block the message loop, so Refresh repaints at once; without it the
            // disabled panel and the progress panel would not appear until the call returned.
            this.Refresh();
        }
        #endregion
    }
}
