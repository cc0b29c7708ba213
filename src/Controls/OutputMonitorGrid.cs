/*
 * Shows each terminal's outputs in a grid as a block of four rows (DY1, DY2, DY3, AY) and raises
 * an event when a row's manual control button is clicked. SetTerminalOutputList must be called
 * first: it keeps the terminal list, builds the rows and fills their values. UpdateOutputValues
 * later finds a terminal's block from its position in that same list. The painting handler and the
 * click handler rely on the same four-rows-per-terminal layout to draw borders and to map a row
 * back to a terminal and output point.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor.Controls
{
    public partial class OutputMonitorGrid : UserControl
    {
        // 1ターミナルあたりの出力レジスタ数
        static int OutputPointsOfTerminal = 4;

        /// <summary>
        /// Holds the list passed to SetTerminalOutputList by reference, not a copy, so its order
        /// decides the row blocks. It stays null until that call, and UpdateOutputValues does
        /// nothing until then.
        /// </summary>
        List<TerminalData> _terminalList;

        /// <summary>
        /// グリッドのカラム
        /// </summary>
        private enum GridColumnEnum
        {
            /// <summary>
            /// ターミナルID
            /// </summary>
            TerminalID = 0,
            /// <summary>
            /// 出力接点
            /// </summary>
            OutputPoint = 1,
            /// <summary>
            /// 出力値
            /// </summary>
            OutputValue = 2,
            /// <summary>
            /// 手動制御
            /// </summary>
            ManualControl = 3,
        }

        /// <summary>
        /// 手動制御ボタンクリック時に発生するイベントハンドラデリゲート
        /// </summary>
        /// <param name="terminal">手動制御ボタンがクリックされた行のターミナル</param>
        /// <param name="outputPoint">手動制御ボタンがクリックされた行の出力ポイント</param>
        public delegate void ManualControlClickEventHandler(TerminalData terminal, OutputPointEnum outputPoint);

        /// <summary>
        /// ManualControlClickEventHandlerでハンドリングするイベント
        /// </summary>
        public event ManualControlClickEventHandler ManualControlClicked;

        /// <summary>
        /// Colors for DY cells that are On or Off. Unknown values leave a cell's previous colors in
        /// place.
        /// </summary>
        Color _backColor_on = Color.FromArgb(220, 100, 100);
        Color _foreColor_on = Color.White;
        Color _backColor_off = Color.FromArgb(140, 210, 110);
        Color _foreColor_off = Color.White;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutputMonitorGrid()
        {
            InitializeComponent();

            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // to reduce flicker while values are updated often.
            grdTerminal.GetType().InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, grdTerminal, new object[] { true });

            grdTerminal.Columns[(int)GridColumnEnum.TerminalID].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTerminal.Columns[(int)GridColumnEnum.OutputPoint].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The AY row later overrides this with a right alignment on its own cell style.
            grdTerminal.Columns[(int)GridColumnEnum.OutputValue].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdTerminal.Columns[(int)GridColumnEnum.ManualControl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 手動制御ボタン表示情報更新
        /// </summary>
        public void SetManualControlEnabled(bool enabled)
        {
            foreach (DataGridViewRow row in grdTerminal.Rows)
            {
                // The cast needs every cell in the manual control column to be a
                // DataGridViewEnabledButtonCell.
                DataGridViewEnabledButtonCell cell = (DataGridViewEnabledButtonCell)row.Cells[(int)GridColumnEnum.ManualControl];
                cell.Enabled = enabled;
            }
            // Repaints the grid at once so the new button state is shown.
            grdTerminal.Refresh();
        }

        /// <summary>
        /// グリッドに表示する内容を設定
        /// </summary>
        /// <param name="terminalList">ターミナルデータリスト</param>
        public void SetTerminalOutputList(List<TerminalData> terminalList)
        {
            _terminalList = terminalList;

            grdTerminal.Rows.Clear();
            // All rows are added in one call, four per terminal. Rows.Add(int) rejects a count of
            // zero, so an empty list leaves the grid empty.
            if (terminalList.Count > 0) { grdTerminal.Rows.Add(terminalList.Count * OutputPointsOfTerminal); }
            DataGridViewRow row;
            int rowIndex = 0;
            foreach (TerminalData terminal in terminalList)
            {
                row = grdTerminal.Rows[rowIndex];
                row.Cells[(int)GridColumnEnum.TerminalID].Value = terminal.TerminalID;
                row.Cells[(int)GridColumnEnum.OutputPoint].Value = Config.OutputPointName.DY1;
                row.Cells[(int)GridColumnEnum.ManualControl].Value = Resource.OutputGrid.ManualControl;
                rowIndex++;

                row = grdTerminal.Rows[rowIndex];
                // Only the first row of a block shows the terminal ID. Its other three rows are
                // left blank so the ID appears once per terminal.
                row.Cells[(int)GridColumnEnum.TerminalID].Value = null;
                row.Cells[(int)GridColumnEnum.OutputPoint].Value = Config.OutputPointName.DY2;
                row.Cells[(int)GridColumnEnum.ManualControl].Value = Resource.OutputGrid.ManualControl;
                rowIndex++;

                row = grdTerminal.Rows[rowIndex];
                row.Cells[(int)GridColumnEnum.TerminalID].Value = null;
                row.Cells[(int)GridColumnEnum.OutputPoint].Value = Config.OutputPointName.DY3;
                row.Cells[(int)GridColumnEnum.ManualControl].Value = Resource.OutputGrid.ManualControl;
                rowIndex++;

                row = grdTerminal.Rows[rowIndex];
                row.Cells[(int)GridColumnEnum.TerminalID].Value = null;
                row.Cells[(int)GridColumnEnum.OutputPoint].Value = Config.OutputPointName.AY;
                row.Cells[(int)GridColumnEnum.ManualControl].Value = Resource.OutputGrid.ManualControl;
                rowIndex++;

                // This needs _terminalList to have been set above, because UpdateOutputValues
                // finds the block through that list.
                UpdateOutputValues(terminal);
            }
        }
        
        /// <summary>
        /// ターミナルの出力レジスタ情報を更新
        /// </summary>
        /// <param name="terminal"></param>
        public void UpdateOutputValues(TerminalData terminal)
        {
            if (_terminalList == null) return;

            // FindIndex returns the first match, so if two terminals share an ID, the first one's
            // block is updated.
            int terminalBaseRowIndex = _terminalList.FindIndex(x => x.TerminalID == terminal.TerminalID);
            if (terminalBaseRowIndex < 0)
            {
                // 存在しないターミナルID
                return;
            }

            // 行インデックスはターミナル毎に1行目のインデックスを計算
            terminalBaseRowIndex *= OutputPointsOfTerminal;

            // ターミナル最後の行インデックスがグリッドの行数を超える
            if ((terminalBaseRowIndex + OutputPointsOfTerminal - 1) > (grdTerminal.Rows.Count - 1))
            {
                // グリッド表示を更新する前にターミナルリストの状態が変更された
                return;
            }

            int rowIndex = terminalBaseRowIndex;

            // 個別データを更新
            UpdateContactOutputValue(rowIndex, terminal.DY1Value);
            rowIndex++;

            UpdateContactOutputValue(rowIndex, terminal.DY2Value);
            rowIndex++;

            UpdateContactOutputValue(rowIndex, terminal.DY3Value);
            rowIndex++;

            var targetCell = grdTerminal.Rows[rowIndex].Cells[(int)GridColumnEnum.OutputValue];
            // The AY value is followed directly by the unit text for its AY type, with no space
            // between them.
            targetCell.Value = string.Format("{0}{1}", terminal.AYValue, Config.AYTypeName.UnitOf(terminal.AYType));
            targetCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// 接点出力値を更新
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="dyValue">接点出力値</param>
        void UpdateContactOutputValue(int rowIndex, DYValueEnum dyValue)
        {
            var targetCell = grdTerminal.Rows[rowIndex].Cells[(int)GridColumnEnum.OutputValue];
            targetCell.Value = Config.DYName.StringOf(dyValue);
            if (dyValue == DYValueEnum.On)
            {
                // The selection colors are set to match the normal colors, so a selected cell
                // keeps its On or Off coloring.
                targetCell.Style.SelectionBackColor = targetCell.Style.BackColor = _backColor_on;
                targetCell.Style.SelectionForeColor = targetCell.Style.ForeColor = _foreColor_on;
            }
            else if (dyValue == DYValueEnum.Off)
            {
                targetCell.Style.SelectionBackColor = targetCell.Style.BackColor = _backColor_off;
                targetCell.Style.SelectionForeColor = targetCell.Style.ForeColor = _foreColor_off;
            }
        }

        /// <summary>
        /// セル毎の描画前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTerminal_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == (int)GridColumnEnum.TerminalID)
            {
                // IDカラムの場合
                if (e.RowIndex < 0 || e.RowIndex > this.grdTerminal.Rows.Count - 1)
                {
                    // ヘッダ行か行外の場合は描画実施タイミングの制御無し
                    return;
                }

                // For example, row 3 gives (3+1)%4 == 0 and keeps its bottom border, while rows 0
                // to 2 lose theirs. The ID column therefore draws one box around each four-row
                // block.
                if (((e.RowIndex + 1) % OutputPointsOfTerminal) == 0)
                {
                    // 1ターミナル最後の行 = ターミナルを囲む罫線を描画するためデフォルトの描画処理を実施
                    return;
                }
                else
                {
                    // 1ターミナル最後以外の行
                    // デフォルト描画の下側の罫線を描画せずにスキップ
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                }
            }
            else
            {
                // デフォルトの描画処理を実施
                return;
            }
        }

        /// <summary>
        /// セルクリック
        /// </summary>
        private void grdTerminal_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)GridColumnEnum.ManualControl)
            {
                // 手動制御カラム
                if (((DataGridViewEnabledButtonCell)grdTerminal.Rows[e.RowIndex].Cells[e.ColumnIndex]).Enabled)
                {
                    // For example, row 6 gives terminal index 1 and point index 2, which is DY3 of
                    // the second terminal. This matches the row order built in
                    // SetTerminalOutputList.
                    int terminalIndex = e.RowIndex / OutputPointsOfTerminal;
                    int outputPointIndex = e.RowIndex % OutputPointsOfTerminal;
                    var outputPoint = OutputPointEnum.Unknown;
                    switch (outputPointIndex)
                    {
                        case 0:
                            outputPoint = OutputPointEnum.DY1;
                            break;
                        case 1:
                            outputPoint = OutputPointEnum.DY2;
                            break;
                        case 2:
                            outputPoint = OutputPointEnum.DY3;
                            break;
                        case 3:
                            outputPoint = OutputPointEnum.AY;
                            break;
                    }
                    // If there are no subscribers, the click does nothing.
                    ManualControlClicked?.Invoke(_terminalList[terminalIndex], outputPoint);
                }
            }
        }
    }
}
