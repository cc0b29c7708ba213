/*
 * Asks for the device's maintenance password and checks it on the device through CommandService.
 * Only when the device reports a match is the password stored in the ESData passed in and the
 * dialog closed with DialogResult.OK. A communication failure or a wrong password leaves the
 * dialog open so the user can try again.
 */
using System;
using System.Windows.Forms;
using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.Web;

namespace Emu4RemoteMonitor.UI
{
    /// <summary>
    /// メンテナンスパスワード確認画面
    /// </summary>
    public partial class VerifyPasswordForm : Form
    {
        /// <summary>ES端末の情報</summary>
        private ESData _es;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="es">ES端末の情報</param>
        public VerifyPasswordForm(ESData es)
        {
            InitializeComponent();
            _es = es;
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string password = this.txtPassword.Text;
            bool isMatch;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                CommandService com = new CommandService(_es.IPAddress, _es.CommandServiceCodePage);
                // A false return means the request itself failed. That is distinct from isMatch
                // being false, which means the device answered that the password differs.
                if (!com.VerifyMaintenancePassword(password, out isMatch))
                {
                    throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.VerifyPassword, com.ResponseErrorCode, com.CommunicationErrorCode);
                }
            }
            catch (RemoteAccessException ex)
            {
                AppMessage.ShowError(ex);
                return;
            }
            catch (Exception ex)
            {
                // Wrapped so that both failure paths report the same VerifyPassword error kind.
                AppMessage.ShowError(new RemoteAccessException(RemoteAccessException.ErrorKindEnum.VerifyPassword, ex));
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Reached only when verification completed, since both catch blocks return, so isMatch
            // has been assigned.
            if (!isMatch)
            {
                AppMessage.ShowWarning(Resource.VerifyPasswordForm.Msg_PasswordMismatch);
                this.txtPassword.Select();
                this.txtPassword.SelectAll();
                return;
            }

            // The verified password is kept on the ESData for the caller to use after
            // DialogResult.OK.
            _es.MaintenancePassword = password;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
