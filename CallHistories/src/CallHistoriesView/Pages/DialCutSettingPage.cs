/*
 * Shows a dial cut on/off choice and sends it through the shared Controller when the start button
 * is clicked. It then switches to a read-only confirmation view with an OK button. The page has
 * two states: Setting, entered from the constructor, and Confirm, entered only when
 * FinishedSetting is called from outside. OK and Cancel both re-enable the header and hand
 * navigation back to the Controller.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using System.Windows.Forms;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class DialCutSettingPage : UserControl
    {
        private enum Status
        {
            Setting,
            Confirm,
        }
        private Status _status;

        /// <summary>
        /// Write-only. It sets both radio buttons so that exactly one is checked, with true
        /// checking EnableRadioButton.
        /// </summary>
        public bool DialCut
        {
            set
            {
                EnableRadioButton.Checked = value;
                DisableRadioButton.Checked = !value;
            }
        }

        public DialCutSettingPage()
        {
            InitializeComponent();
            ChangeStatus(Status.Setting);
        }

        /// <summary>
        /// The header is off while the command runs. It comes back here only on failure; otherwise
        /// it stays off until OK or Cancel is clicked. Start and cancel are off from the click on, so
        /// the command is sent once and the page stays until it ends.
        /// </summary>
        private async void SettingButton_ClickAsync(object sender, System.EventArgs e)
        {
            Controller.Instance.EnableHeader(false);
            SettingButton.Enabled = false;
            CancelButton.Enabled = false;
            bool success = (await Controller.Instance.SetDialCut(new SetDialCutCommandArgs
            {
                Enable = EnableRadioButton.Checked,
                Preference = Controller.Instance.Preference,
            })).Result;
            if (!success)
            {
                Controller.Instance.EnableHeader(true);
            }
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            Controller.Instance.EnableHeader(true);
            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            Controller.Instance.EnableHeader(true);
            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        /// <summary>
        /// ChangeStatus marshals to the UI thread, so this can be called from a non-UI thread.
        /// </summary>
        public void FinishedSetting()
        {
            ChangeStatus(Status.Confirm);
        }

        private void ChangeStatus(Status status)
        {
            // The updates go through Invoke when called off the UI thread, because WinForms
            // controls may only be touched on the thread that created them.
            System.Action action = () =>
            {
                _status = status;
                switch (status)
                {
                    // Runs at construction. It only hides the confirm-mode controls and does not
                    // undo what Confirm disables.
                    case Status.Setting:
                        OkButton.Visible = false;
                        EnableLabel.Visible = false;
                        DisableLabel.Visible = false;
                        break;

                    // OkButton shares SettingButton's location, so hiding the start and cancel
                    // buttons leaves OK in the same spot. The grey labels sit over the disabled
                    // radio buttons' text.
                    case Status.Confirm:
                        DialCutTitleLabel.Enabled = false;
                        EnableRadioButton.Enabled = false;
                        DisableRadioButton.Enabled = false;
                        EnableLabel.Visible = true;
                        DisableLabel.Visible = true;
                        SettingButton.Visible = false;
                        CancelButton.Visible = false;
                        OkButton.Visible = true;
                        break;
                }
            };

            if (InvokeRequired) { Invoke(action); }
            else { action(); }
        }
    }
}
