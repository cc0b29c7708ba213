/*
 * Event handlers of the DY dialog, which writes an Off or On value to a digital output of a remote
 * terminal. Load builds the screen through InitForm. Execute sends the item chosen in the combo
 * box without further checks, since its drop-down list style allows only the listed items. The
 * remote steps are to read the control mode, ask before switching a non-Stop mode to Stop, write
 * the mode, and then write the value, closing with OK only if all of them succeed.
 */
using System;
using System.Windows.Forms;
using Emu4RemoteMonitor.Resource;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// DY遠隔制御画面
    /// </summary>
    public partial class ControlDYForm : Form
    {
        #region 定数/列挙型
      
        /// <summary>
        /// 画面状態列挙型
        /// </summary>
        private enum FormStatusEnum
        {
            Ready,                      // 待機中
            Communicating,              // 通信中
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロードイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void ControlDYForm_Load(object sender, EventArgs e)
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
            // 通信中状態
            this.SetFormStatus(FormStatusEnum.Communicating);

            try
            {
                // 遠隔アクセスオブジェクト
                RemoteAccess remoteAccess = new RemoteAccess();

                // 制御動作種別を読み取る
                remoteAccess.ReadControlMode(_raParams);

                // Any mode other than Stop needs the user's consent; No is the default button.
                if (_raParams.ControlMode != ControlModeEnum.Stop)
                {
                    // Stopモードに切り替えて制御しても良いか
                    if (AppMessage.Show(Resource.Application.Msg_SwithToStopMode, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        this.SetFormStatus(FormStatusEnum.Ready);

                        // The finally block also runs on this return, so the panel is re-enabled
                        // and the dialog stays open without a result.
                        return;
                    }
                    else
                    {
                        // Stopモードに切り替えて制御する
                        _raParams.ControlMode = ControlModeEnum.Stop;

                        remoteAccess.WriteControlMode(_raParams);
                    }
                }

                // DY値
                _raParams.Terminal.Write_DYValue = (DYValueEnum)cmbOutputValue.SelectedValue;

                // DY値を書き込む
                remoteAccess.WriteDY(_raParams);
            }
            catch (Exception ex)
            {
                // The selection is kept and the form stays open, so Execute can be pressed again.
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
    }
}
