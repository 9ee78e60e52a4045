/*
 * Runs the main window: a fixed header of buttons and status labels sits above PagePanel, which
 * holds at most one page at a time. The constructor subscribes to events on Controller.Instance,
 * and the handlers refresh the header labels, enable or disable the header buttons, swap the page,
 * or show warnings. The label, button, page-swap and message-box helpers move their work onto the
 * UI thread with Invoke when called from another thread. Pages are built from _pageTable by
 * GeneratePage, and GetPage finds them again so that output and dial-cut results reach the page
 * already on screen. Closing is refused while logged in and is put off until the controller
 * reports that it has finished.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages;

namespace Jp.Co.Talvolia.Alpha.CallHistories
{
    public partial class MainForm : Form
    {
        #region メンバ変数
        /// <summary>
        /// Maps each view to the UserControl type shown for it. GeneratePage creates instances from
        /// this table and GetPage compares against it by exact type, so a view missing here is
        /// generated as null and must not be passed to GetPage.
        /// </summary>
        private static IDictionary<Constant.ViewType, Type> _pageTable =
            new Dictionary<Constant.ViewType, Type>
            {
                { Constant.ViewType.Login, typeof(LoginPage) },
                { Constant.ViewType.LoginError, typeof(LoginErrorPage) },
                { Constant.ViewType.Histories, typeof(HistoriesViewPage) },
                { Constant.ViewType.FileOutputSearch, typeof(FileOutputSearchPage) },
                { Constant.ViewType.FileOutputExecute, typeof(FileOutputExecutePage) },
                { Constant.ViewType.FileOutputFinish, typeof(FileOutputFinishPage) },
                { Constant.ViewType.DialCutSetting, typeof(DialCutSettingPage) }
            };
        /// <summary>
        /// Holds the login state last reported through OnChangeLoginStatus. It starts false, and it
        /// decides both what the login button does and whether the form may close.
        /// </summary>
        private bool _isLogin;
        #endregion

        #region コンストラクタ
        public MainForm()
        {
            InitializeComponent();
            Logger.Info("startup CallHistories");

            // Subscribing and then calling the handler once fills the header from the controller's
            // current values, so the designer's placeholder texts are not left showing until the
            // first event.
            Controller.Instance.UpdateHistoriesInformation += OnUpdateHistoriesInformation;
            OnUpdateHistoriesInformation();
            Controller.Instance.OccurredError += OnOccurredError;
            Controller.Instance.RequestEnableHeader += OnRequestEnableHeader;
            Controller.Instance.ChangePage += OnChangePage;
            Controller.Instance.ChangeLoginStatus += OnChangeLoginStatus;
            // _isLogin is still false here, so this sets the button to the login text and clears
            // the listening label.
            OnChangeLoginStatus(_isLogin);
            Controller.Instance.FinishedSearchOutput += OnFinishedSearchOutput;
            Controller.Instance.FinishedExecuteOutput += OnFinishedExecuteOutput;
            Controller.Instance.FinishedSetDialCut += OnFinishedSetDialCut;
            Controller.Instance.CompleteClosing += OnCompleteClosing;
        }

        /// <summary>
        /// Runs after the window is first displayed, so the warning box has a visible owner. If the
        /// controller failed to initialize, the form closes itself.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (!Controller.Instance.HasInitialized)
            {
                // Only a database failure shows a message; any other init error closes the form
                // without one.
                if (Controller.Instance.InitError == Controller.InitErrorType.Database)
                {
                    MessageBox.Show(this, Texts.MES_ERROR_CANNOT_ACCESS_DATABASE, Texts.MESSAGE_BOX_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Close();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isLogin)
            {
                e.Cancel = true;
                MessageBox.Show(this, Texts.MES_FORM_CLOSING_IN_LOGIN, Texts.MESSAGE_BOX_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Logger.Info("finishing CallHistories");

            // A false return cancels this close. Later the controller raises CompleteClosing, and
            // OnCompleteClosing calls Close again, which runs this handler once more.
            if (!Controller.Instance.RequestClose())
            {
                e.Cancel = true;
                Logger.Info("but wait for Controller closing...");
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Logger.Info("finished CallHistories");
        }
        #endregion

        #region イベント

        #region ヘッダボタン押下
        /// <summary>
        /// While logged in the button logs out; otherwise it opens the login page.
        /// </summary>
        private async void LoginButton_Click(object sender, EventArgs e)
        {
            if (_isLogin)
            {
                SetEnableHeader(false);
                // ConfigureAwait(true) resumes on the UI thread. This method re-enables the header
                // only when logout fails, so after a successful logout the buttons stay disabled
                // here.
                if (!(await Controller.Instance.Logout().ConfigureAwait(true)).Result)
                {
                    SetEnableHeader(true);
                }
                return;
            }

            ChangePage(Constant.ViewType.Login);
        }

        private void FileOutputButton_Click(object sender, EventArgs e)
        {
            ChangePage(Constant.ViewType.FileOutputSearch);
        }

        private void DialCutSettingButton_Click(object sender, EventArgs e)
        {
            ChangePage(Constant.ViewType.DialCutSetting);
        }
        #endregion

        #region Controllerからのイベント
        private void OnUpdateHistoriesInformation()
        {
            var process = new Action(() =>
            {
                CountValueLabel.Text = Controller.Instance.HeaderProperty.HistoriesCount;
                StartValueLabel.Text = Controller.Instance.HeaderProperty.FormattedFromDateTime;
                // The warning appears only when Count is strictly greater than the threshold; a
                // count equal to it clears the text.
                WarnOverflowLabel.Text = Controller.Instance.HeaderProperty.Count > Constant.ThresholdOverflowHistories ?
                    Texts.MES_WARN_OVERFLOW : string.Empty;
            });
            // Invoke is synchronous, so a background caller waits until the labels are updated.
            if (InvokeRequired) Invoke(process);
            else process();
        }

        private void OnOccurredError(string message)
        {
            ShowError(message);
        }

        private void OnChangeLoginStatus(bool isLogin)
        {
            _isLogin = isLogin;
            var process = new Action(() =>
            {
                LoginButton.Text = _isLogin ? Texts.MES_LOGOUT : Texts.MES_LOGIN;

                ListenStatusLabel.Text = _isLogin ? Texts.MES_LISTENING : string.Empty;
            });
            if (InvokeRequired) Invoke(process);
            else process();
        }

        private void OnRequestEnableHeader(bool enable)
        {
            SetEnableHeader(enable);
        }

        private void OnChangePage(Constant.ViewType view)
        {
            ChangePage(view);
        }

        /// <summary>
        /// On success the execute page already on screen receives the count, and if that page has
        /// been replaced, GetPage returns null and the count is dropped. On failure the header is
        /// re-enabled and the controller chooses the page to return to.
        /// </summary>
        private void OnFinishedSearchOutput(bool result, int count)
        {
            if (result)
            {
                var page = GetPage(Constant.ViewType.FileOutputExecute) as FileOutputExecutePage;
                if (page == null) return;
                page.SetCount(count);
                return;
            }

            ShowError(Texts.MES_FILE_OUTPUT_FAILURE);

            SetEnableHeader(true);
            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        private void OnFinishedExecuteOutput(bool result, int count)
        {
            if (result)
            {
                // Unlike the search result, success here replaces the current page with a new
                // finish page and passes it the count.
                var page = ChangePage(Constant.ViewType.FileOutputFinish) as FileOutputFinishPage;
                if (page == null) return;
                page.SetCount(count);
                return;
            }

            ShowError(Texts.MES_FILE_OUTPUT_FAILURE);

            SetEnableHeader(true);
            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        private void OnFinishedSetDialCut(bool result)
        {
            if (result)
            {
                // Tells the dial-cut page still on screen that saving finished; nothing happens if
                // another page has replaced it.
                var page = GetPage(Constant.ViewType.DialCutSetting) as DialCutSettingPage;
                if (page == null) return;
                page.FinishedSetting();
                return;
            }

            ShowError(Texts.MES_DIAL_CUT_SETTING_FAILURE);

            SetEnableHeader(true);
            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        /// <summary>
        /// Called when the controller has finished shutting down; closing from here goes through
        /// MainForm_FormClosing again.
        /// </summary>
        private void OnCompleteClosing()
        {
            var process = new Action(() =>
            {
                Close();
            }
            );
            if (InvokeRequired) Invoke(process);
            else process();
        }
        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// Enables or disables all three header buttons together.
        /// </summary>
        private void SetEnableHeader(bool enable)
        {
            var process = new Action(() =>
            {
                LoginButton.Enabled = enable;
                FileOutputButton.Enabled = enable;
                DialCutSettingButton.Enabled = enable;
            });
            if (InvokeRequired) Invoke(process);
            else process();
        }

        /// <summary>
        /// Returns the page placed in the panel, or null when the view has no entry in _pageTable;
        /// in that case the panel is left empty.
        /// </summary>
        private UserControl ChangePage(Constant.ViewType type)
        {
            // The page is created on the calling thread, and only the panel swap is marshalled.
            // Old pages are removed from the panel and disposed.
            var page = GeneratePage(type);

            var process = new Action(() =>
            {
                // The children are copied first because Clear only detaches them. The copy keeps
                // references so each one can be disposed afterwards.
                var oldPages = new Control[PagePanel.Controls.Count];
                PagePanel.Controls.CopyTo(oldPages, 0);
                PagePanel.Controls.Clear();
                foreach (var oldPage in oldPages) oldPage.Dispose();
                if (page != null)
                {
                    PagePanel.Controls.Add(page);
                    page.Focus();
                }
            });
            if (InvokeRequired) Invoke(process);
            else process();

            return page;
        }

        /// <summary>
        /// Creates a new page through its parameterless constructor on every call, so a page is
        /// never reused across navigations.
        /// </summary>
        private UserControl GeneratePage(Constant.ViewType view)
        {
            UserControl result;
            if (_pageTable.TryGetValue(view, out Type page))
            {
                result = Activator.CreateInstance(page) as UserControl;
                switch (view)
                {
                    // Only the histories page is docked to fill the panel; other pages keep their
                    // own size.
                    case Constant.ViewType.Histories:
                        result.Dock = DockStyle.Fill;
                        break;
                    // The dial-cut page is given the stored preference before it is shown.
                    case Constant.ViewType.DialCutSetting:
                        (result as DialCutSettingPage).DialCut = Controller.Instance.Preference.DialCut;
                        break;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Finds the page in PagePanel whose type exactly matches the view's mapped type. The table
        /// indexer requires type to be a key in _pageTable.
        /// </summary>
        private UserControl GetPage(Constant.ViewType type)
        {
            foreach (var page in PagePanel.Controls)
            {
                if (page.GetType() == _pageTable[type]) return page as UserControl;
            }
            return null;
        }
        #region ウィンドウ表示
        /// <summary>
        /// Shows a modal warning owned by this form; a background caller stays blocked in Invoke
        /// until the user closes it.
        /// </summary>
        private void ShowError(string message)
        {
            var process = new Action(() =>
            {
                MessageBox.Show(this, message, Texts.MESSAGE_BOX_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
            if (InvokeRequired) Invoke(process);
            else process();
        }
        #endregion
        #endregion
    }
}
