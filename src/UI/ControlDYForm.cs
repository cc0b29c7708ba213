/*
 * Holds the DY dialog's state and its screen setup. This covers the remote access parameters
 * passed in by the caller, the Off/On choice list bound to the combo box, and the switch between
 * Ready and Communicating. The Load handler in the other part of the class calls InitForm, which
 * fills the labels, binds the list and starts in Ready. The Execute handler calls SetFormStatus
 * around its remote calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Emu4RemoteMonitor.Resource;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// DY遠隔制御画面
    /// </summary>
    public partial class ControlDYForm : Form
    {
        #region フィールド

        /// <summary>
        /// 画面状態
        /// </summary>
        private FormStatusEnum _status;

        /// <summary>
        /// 出力値選択リスト
        /// </summary>
        private List<ComboSelection> _outputValueSelectionList;

        /// <summary>
        /// 遠隔アクセスパラメータ
        /// </summary>
        private RemoteAccessParams _raParams;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="raParams">遠隔アクセスパラメータ</param>
        public ControlDYForm(RemoteAccessParams raParams)
        {
            InitializeComponent();

            // The labels are filled later, in Load, so the parameters only need storing here.
            _raParams = raParams;
        }

        #endregion

        #region Privateメソッド

        /// <summary>
        /// 画面を初期化する
        /// </summary>
        private void InitForm()
        {
            // 端末ID
            this.lblTerminalID.Text = _raParams.Terminal.TerminalID.ToString();

            // 出力点名称
            this.lblOutputPoint.Text = Config.OutputPointName.StringOf(_raParams.Terminal.Write_OutputPoint);

            // DY値選択リスト
            this.SetOutputValueSelection();

            // 待機中状態
            this.SetFormStatus(FormStatusEnum.Ready);
        }

        /// <summary>
        /// DY値選択リストを設定する
        /// </summary>
        private void SetOutputValueSelection()
        {
            _outputValueSelectionList = new List<ComboSelection>();

            // DY値選択リストにリストを追加
            _outputValueSelectionList.Add(new ComboSelection((int)DYValueEnum.Off, Config.DYName.Off));
            // Each entry pairs the enum value cast to int with its configured display name, and
            // the order of adding sets the drop-down order.
            _outputValueSelectionList.Add(new ComboSelection((int)DYValueEnum.On, Config.DYName.On));


            // リストの設定
            this.cmbOutputValue.ValueMember = "Value";
            this.cmbOutputValue.DisplayMember = "Name";
            // ValueMember and DisplayMember are set before DataSource so the binding uses Value
            // and Name from the start; SelectedValue then yields the stored value, which the
            // Execute handler casts back to DYValueEnum.
            this.cmbOutputValue.DataSource = _outputValueSelectionList;

            // リストの初期選択設定
            if (cmbOutputValue.Items.Count > 0)
            {
                // Off is added first, so the dialog opens with Off selected.
                cmbOutputValue.SelectedIndex = 0;
            }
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

            // Forces an immediate repaint, since the Execute handler's remote calls block the UI
            // thread until they finish.
            this.Refresh();
        }
        #endregion
    }
}
