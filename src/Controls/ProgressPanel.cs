/*
 * A user control that only holds a white text label on a blue background.
 */
using System.Windows.Forms;

namespace Emu4RemoteMonitor.Controls
{
    /// <summary>
    /// 画面の下部左寄せに表示する通信進行状態の表示パネル
    /// </summary>
    public partial class ProgressPanel : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressPanel()
        {
            InitializeComponent();
        }
    }
}
