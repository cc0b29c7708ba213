/*
 * Gives link labels one fixed look: the same color for unvisited and visited links, no underline,
 * and a second color while the mouse is over the label. The constructor sets the colors after
 * InitializeComponent. The mouse enter and leave overrides swap LinkColor between the two static
 * colors, so hover state lives only in LinkColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Emu4RemoteMonitor.Controls
{
    /// <summary>
    /// リンクラベル
    /// </summary>
    public class CommonLinkLabel : LinkLabel
    {
        #region Field

        /// <summary>平常時の色</summary>
        private static Color _linkColor = Color.FromArgb(0x1e, 0x50, 0xa2);

        /// <summary>カーソルオーバー時の色</summary>
        private static Color _activeLinkColor = Color.FromArgb(0x00, 0x95, 0xd9);

        /// <summary>コンポーネントのコンテナ</summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Field

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommonLinkLabel()
        {
            InitializeComponent();

            LinkColor = _linkColor;
            // Visited links use the normal color too, so clicking a link never leaves it in a
            // different color.
            VisitedLinkColor = _linkColor;

            ActiveLinkColor = _activeLinkColor;
            LinkBehavior = LinkBehavior.NeverUnderline;
        }

        #endregion Constructor

        #region Overridable Method

        /// <summary>
        /// マウスカーソルがこのコントロールの範囲に入ったときに発生するイベントを発生させる
        /// </summary>
        /// <param name="e">EventArgsクラスのインスタンス</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // The base call runs first, so MouseEnter handlers fire before the color changes.
            base.OnMouseEnter(e);

            //カーソルオーバー時の色に変える
            LinkColor = _activeLinkColor;
        }

        /// <summary>
        /// マウスカーソルがこのコントロールの範囲から出たときに発生するイベントを発生させる
        /// </summary>
        /// <param name="e">EventArgsクラスのインスタンス</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // 平常時の色に戻す
            LinkColor = _linkColor;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container is created in InitializeComponent and is disposed only on an
                // explicit Dispose, not from a finalizer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overridable Method

        #region Component Designer

        /// <summary>
        /// コンポーネントを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Component Designer
    }
}
