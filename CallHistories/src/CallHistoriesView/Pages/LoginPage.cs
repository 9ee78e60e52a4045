/*
 * Login form: checks that the IP address is well formed and the password is ASCII, then disables
 * the header and this page while the shared Controller runs the asynchronous login. Both are
 * enabled again only when the returned result is false. Cancel enables the header and asks the
 * Controller to show the blank page.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Utils;
using System;
using System.Windows.Forms;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class LoginPage : UserControl
    {
        public LoginPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the login button's Click event; either validation failure shows a warning and
        /// returns before anything is disabled.
        /// </summary>
        private async void LoginButton_ClickAsync(object sender, EventArgs e)
        {
            // IPアドレスの形式をチェックする
            if (ValidateCommon.CheckIpAddress(IPAddressTextBox.Text) != true)
            {
                MessageBox.Show(this, Texts.MES_INVALID_IP_ADDRESS, Texts.MESSAGE_BOX_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 入力パスワードはASCII文字である必要がある
            if (ValidateCommon.IsAscii(PasswordTextBox.Text) != true)
            {
                MessageBox.Show(this, Texts.MES_INVALID_PASSWORD, Texts.MESSAGE_BOX_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Controller.Instance.EnableHeader(false);    // ヘッダー表示を無効にする
            // Disabling the whole page also disables its text boxes and buttons, so the login
            // cannot be clicked again while the await is pending.
            Enabled = false;                            // 無効にして触れなくする
            
            var args = new LoginCommandArgs
            {
                RemoteName = IPAddressTextBox.Text,
                Password = PasswordTextBox.Text,
            };
            var res = await Controller.Instance.Login(args);
            // After a successful login, this page is left disabled.
            if (!res.Result)                            // ログインに失敗した場合は制御を戻す
            {
                Enabled = true;
                Controller.Instance.EnableHeader(true);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Controller.Instance.EnableHeader(true);     // ヘッダー表示を有効にする
            Controller.Instance.ShowBlankPage();
        }
    }
}
