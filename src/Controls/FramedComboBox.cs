/*
 * Draws a border around a combo box: the base control paints first, then on each paint message a
 * rectangle is drawn over the client area in one color shared by all instances, using the
 * instance's style, and None skips it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Emu4RemoteMonitor.Controls
{
    /// <summary>
    /// 枠線を描くコンボボックス
    /// </summary>
    public class FramedComboBox : ComboBox
    {
        #region Field

        /// <summary>描画メッセージ</summary>
        private const int WM_PAINT = 0x000F;

        /// <summary>枠線の色</summary>
        private static Color _borderColor = SystemColors.ControlDark;

        /// <summary>枠線のスタイル</summary>
        private ButtonBorderStyle _borderStyle = ButtonBorderStyle.Solid;

        #endregion Field

        #region Property

        /// <summary>枠線のスタイル</summary>
        public ButtonBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                // Invalidate forces a repaint, so a new style shows at once instead of waiting for
                // the next paint.
                Invalidate();
            }
        }

        #endregion Property

        #region Overridable Method

        /// <summary>
        /// 描画の後に枠線を描く
        /// </summary>
        /// <param name="m">ウィンドウメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Base painting must run first, because a border drawn earlier would be painted over.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && _borderStyle != ButtonBorderStyle.None)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    ControlPaint.DrawBorder(g, ClientRectangle, _borderColor, _borderStyle);
                }
            }
        }

        #endregion Overridable Method
    }
}
