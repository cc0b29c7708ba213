/*
 * A button cell that can be shown as disabled: when Enabled is false, Paint draws the background,
 * border, a disabled-style button and gray text itself instead of calling the base painter.
 * Enabled defaults to true and is carried over by Clone, which the grid uses when it copies the
 * column's template cell into rows. Enabled changes only painting here; nothing in this class
 * stops a click on the cell.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace Emu4RemoteMonitor.Controls
{
    /// <summary>
    /// Enabledプロパティをもつ「ボタンセル」クラス
    /// </summary>
    public class DataGridViewEnabledButtonCell:DataGridViewButtonCell
    {
        #region プロパティ

        /// <summary>ボタンが押下可能であるか</summary>
        public bool Enabled { get; set; }

        #endregion Property

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataGridViewEnabledButtonCell()
            :base()
        {
            Enabled = true;
        }

        #endregion Constructor

        #region オーバーライドメソッド

        /// <summary>
        /// 他のセルと区別するため、Cloneメソッドをオーバーライドしてユーザー定義のプロパティ値をコピーします。
        /// </summary>
        /// <returns>コピー結果</returns>
        public override object Clone()
        {
            DataGridViewEnabledButtonCell cloned
                = (DataGridViewEnabledButtonCell)base.Clone();

            // Without this copy a cloned cell would fall back to the constructor's true and paint
            // as enabled.
            cloned.Enabled = this.Enabled;

            return cloned;
        }

        /// <summary>
        /// セルを描く
        /// </summary>
        /// <param name="g">グラフィックオブジェクト</param>
        /// <param name="rect">出力範囲の矩形</param>
        /// <param name="cellRect">セル全体の矩形</param>
        /// <param name="rowIdx">行インデックス</param>
        /// <param name="es">セルの状態</param>
        /// <param name="cellValue">書式設定前の現在の値</param>
        /// <param name="fmtValue">表示用の書式設定済の値</param>
        /// <param name="errText">エラーテキスト</param>
        /// <param name="cs">セルスタイル</param>
        /// <param name="bs">セルに隣接する境界線</param>
        /// <param name="pp">描画する箇所</param>
        protected override void Paint(
            Graphics g, Rectangle rect, Rectangle cellRect, int rowIdx,
            DataGridViewElementStates es, object cellValue, object fmtValue,
            string errText, DataGridViewCellStyle cs,
            DataGridViewAdvancedBorderStyle bs, DataGridViewPaintParts pp)
        {
            //押下可能
            if (Enabled)
            {
                //通常通りの表示
                base.Paint(g, rect, cellRect, rowIdx, es, cellValue, fmtValue,
                    errText, cs, bs, pp);
            }
            else
            {
                //押下不可

                //セルの背景を描く
                if ((pp & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    SolidBrush cellBackground = new SolidBrush(cs.BackColor);
                    g.FillRectangle(cellBackground, cellRect);
                    // The brush is disposed right after the fill, since a new one is created on
                    // every paint.
                    cellBackground.Dispose();
                }

                //罫線を描く
                if ((pp & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    PaintBorder(g, rect, cellRect, cs, bs);
                }

                //ボタン描画領域
                Rectangle buttonArea = cellRect;
                // BorderWidths packs the left, top, right and bottom widths into X, Y, Width and
                // Height; for example, a 100x22 cell with only 1-pixel right and bottom borders
                // gives a 99x21 button area at the same origin.
                Rectangle buttonAdjustment = BorderWidths(bs);
                buttonArea.X += buttonAdjustment.X;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width;

                //テキストの色
                Color foreColor = SystemColors.GrayText;

                //ボタンの表示を押下不可にする
                ButtonRenderer.DrawButton(g, buttonArea, PushButtonState.Disabled);
                //現在値の文字列を描く
                TextRenderer.DrawText(g, (string)FormattedValue, DataGridView.Font, buttonArea, foreColor);
            }
        }

        #endregion オーバーライドメソッド
    }
}
