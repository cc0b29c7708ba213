/*
 * Wraps MessageBox so that every dialog shown through it has the product name from the resource
 * class as its caption. The one-argument helpers fix the buttons to OK and choose the icon by
 * severity. The exception overloads build one text from an exception and its chain of inner
 * exceptions.
 */
using System;
using System.Windows.Forms;
using Emu4RemoteMonitor.Resource;

namespace Emu4RemoteMonitor
{
    // メッセージボックス表示
    public static class AppMessage
    {
        #region パブリック メソッド

        public static DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return (MessageBox.Show(message, Resource.Application.ProductName, buttons, icon, defaultButton));
        }

        public static DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return (MessageBox.Show(message, Resource.Application.ProductName, buttons, icon));
        }

        /// <summary>
        /// Shows an information message; the DialogResult is dropped because OK is the only button.
        /// </summary>
        public static void Show(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void ShowWarning(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void ShowError(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Walks InnerException until null and puts each Message on a new line. For example,
        /// "Failed" with ex wrapping inner gives "Failed\n&lt;ex message&gt;\n&lt;inner
        /// message&gt;".
        /// </summary>
        public static void ShowError(string message, Exception ex)
        {
            for (Exception exCur = ex; exCur != null; exCur = exCur.InnerException)
            {
                message += ("\n" + exCur.Message);
            }
            ShowError(message);
        }

        /// <summary>
        /// With an inner exception, the outer message heads the text and the inner chain follows;
        /// otherwise only the outer message is shown.
        /// </summary>
        public static void ShowError(Exception ex)
        {
            if (ex.InnerException != null)
            {
                ShowError(ex.Message, ex.InnerException);
            }
            else
            {
                ShowError(ex.Message);
            }
        }
        #endregion
    }
}
