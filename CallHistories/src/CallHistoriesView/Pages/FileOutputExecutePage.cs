/*
 * Runs the file-output step as a small state machine. It opens in Searching, with a marquee bar
 * running and every input disabled. SetCount shows the count and moves to Searched. Only in
 * Searched do the output and cancel buttons act. Output may ask for confirmation, then moves to
 * Writing and sends the command through the Controller. Cancel moves to Canceling and returns to
 * the histories or blank page. No code in this class leaves Writing or Canceling.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using System.Windows.Forms;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class FileOutputExecutePage : UserControl
    {
        private enum Status
        {
            Searching,
            Searched,
            Writing,
            Canceling,
        }
        private Status _status;

        public FileOutputExecutePage()
        {
            InitializeComponent();
            ChangeStatus(Status.Searching);
        }

        private async void OutputButton_Click(object sender, System.EventArgs e)
        {
            // A click in any other state does nothing.
            if (_status == Status.Searched)
            {
                // Confirmation is asked only when deletion is checked. Any answer other than OK
                // leaves the page in Searched, so the user can change the choice.
                if (DeleteCheckBox.Checked && MessageBox.Show(this, Texts.MES_CONFIRM_DELETE_DATA, Texts.MES_CONFIRM_DELETE_DATA, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    return;
                }
                // The state changes before the await, so both buttons are already disabled while
                // the command runs and a second output can't start.
                ChangeStatus(Status.Writing);
                await Controller.Instance.ExecuteOutput(new DataOutputCommandArgs
                {
                    DeleteAfter = DeleteCheckBox.Checked,
                });
            }
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            if (_status == Status.Searched)
            {
                Controller.Instance.EnableHeader(true);
                ChangeStatus(Status.Canceling);
                Controller.Instance.ShowHistoriesOrBlankPage();
            }
        }

        /// <summary>
        /// The two updates marshal to the UI thread separately, so the label shows the count before
        /// the buttons are enabled. A count of 0 still moves to Searched.
        /// </summary>
        public void SetCount(int count)
        {
            System.Action action = () =>
            {
                CountLabel.Text = count.ToString();
            };
            if (InvokeRequired) { Invoke(action); }
            else { action(); }

            ChangeStatus(Status.Searched);
        }

        private void ChangeStatus(Status status)
        {
            System.Action action = () =>
            {
                _status = status;
                switch (status)
                {
                    case Status.Searching:
                        SearchingLabel.Visible = true;
                        CountLabel.Visible = false;
                        UnitLabel.Visible = false;
                        DoingProgressBar.Visible = true;
                        DeleteCheckBox.Enabled = false;
                        // DeleteLabel is a grey copy of the check box text drawn over it, and it
                        // is shown whenever the check box is disabled.
                        DeleteLabel.Visible = true;
                        OutputButton.Enabled = false;
                        CancelButton.Enabled = false;
                        break;

                    case Status.Searched:
                        SearchingLabel.Visible = true;
                        CountLabel.Visible = true;
                        UnitLabel.Visible = true;
                        DoingProgressBar.Visible = false;
                        DeleteCheckBox.Enabled = true;
                        DeleteLabel.Visible = false;
                        OutputButton.Enabled = true;
                        CancelButton.Enabled = true;
                        break;

                    case Status.Writing:
                    // Writing and Canceling look the same: the bar runs and every input is
                    // disabled.
                    case Status.Canceling:
                        SearchingLabel.Visible = true;
                        CountLabel.Visible = true;
                        UnitLabel.Visible = true;
                        DoingProgressBar.Visible = true;
                        DeleteCheckBox.Enabled = false;
                        DeleteLabel.Visible = true;
                        OutputButton.Enabled = false;
                        CancelButton.Enabled = false;
                        break;
                }
            };

            if (InvokeRequired) { Invoke(action); }
            else { action(); }
        }
    }
}
