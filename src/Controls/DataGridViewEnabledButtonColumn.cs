/*
 * Button column whose template is the enabled-aware cell, so every row the grid adds gets a clone
 * of DataGridViewEnabledButtonCell with its own Enabled value.
 */
using System.Windows.Forms;

namespace Emu4RemoteMonitor.Controls
{
    /// <summary>
    /// Enabledプロパティをもつ「ボタンセル」の列
    /// </summary>
    public class DataGridViewEnabledButtonColumn : DataGridViewButtonColumn
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataGridViewEnabledButtonColumn()
        {
            this.CellTemplate = new DataGridViewEnabledButtonCell();
        }
    }
}
