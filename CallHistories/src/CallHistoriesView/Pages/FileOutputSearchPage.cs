/*
 * Collects a file name and an optional date range, validates them, and passes them to the
 * controller's SearchOutput as a DataOutputCommandArgs. Checking "from first" or "to last"
 * disables the matching date boxes and skips their parsing, so that bound keeps DateTime.MinValue
 * or DateTime.MaxValue. The header is disabled while the output runs and is re-enabled here only
 * when the returned Result is false. Cancelling re-enables the header and returns to the history
 * view.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using System;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Utils;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class FileOutputSearchPage : System.Windows.Forms.UserControl
    {
        public FileOutputSearchPage()
        {
            InitializeComponent();
            // The default name is the current local time to the minute in yyyyMMdd-HHmm form,
            // followed by .csv.
            this.FileNameTextBox.Text = DateTime.Now.ToString("yyyyMMdd-HHmm") + ".csv";
        }

        private async void SearchButton_Click(object sender, EventArgs e)
        {
            // Invalid input has already been reported in a message box, so the handler just
            // returns and the header stays enabled.
            if (!CheckAndGetInput(out DateTime fromDateTime, out DateTime toDateTime))
            {
                return;
            }

            Controller.Instance.EnableHeader(false);

            // When the returned Result is true, the header stays disabled here.
            if (!(await Controller.Instance.SearchOutput(new DataOutputCommandArgs
            {
                FileName = this.FileNameTextBox.Text,
                FromTime = fromDateTime,
                ToTime = toDateTime,
                FromFirst = this.FromFirstCheckBox.Checked,
                ToLast = this.ToLastCheckBox.Checked,
                DeleteAfter = false
            })).Result)
            {
                Controller.Instance.EnableHeader(true);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Controller.Instance.EnableHeader(true);

            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        private void FromFirstCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.FromDateTimeBoxes.Enabled = !FromFirstCheckBox.Checked;
        }

        private void ToLastCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ToDateTimeBoxes.Enabled = !ToLastCheckBox.Checked;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing its message and returning
        /// false. The out values start as MinValue and MaxValue and are overwritten only by the
        /// date boxes that are actually parsed.
        /// </summary>
        private bool CheckAndGetInput(out DateTime fromDateTime, out DateTime toDateTime)
        {
            fromDateTime = DateTime.MinValue;
            toDateTime = DateTime.MaxValue;

            string fileName = FileNameTextBox.Text;

            if (fileName.Length == 0)
            {
                ShowError(Texts.MES_NO_INPUT_FILE_NAME);
                return false;
            }

            // The limit checked here is 256, but the text box itself stops typing at 240
            // characters.
            if (!ValidateCommon.IsValidCountCharacter(fileName, 256))
            {
                ShowError(Texts.MES_TOO_LONG_FILE_NAME);
                return false;
            }

            if (!ValidateCommon.IsValidFileName(fileName))
            {
                ShowError(Texts.MES_INVALID_CHAR_FILE_NAME);
                return false;
            }

            string errorMessage;

            // Because of the && short-circuit, a checked box skips TryToDateTime entirely. The
            // error text shown comes from the date boxes themselves.
            if (!FromFirstCheckBox.Checked && !FromDateTimeBoxes.TryToDateTime(out fromDateTime, out errorMessage))
            {
                ShowError(errorMessage);
                return false;
            }

            if (!ToLastCheckBox.Checked && !ToDateTimeBoxes.TryToDateTime(out toDateTime, out errorMessage))
            {
                ShowError(errorMessage);
                return false;
            }

            // Ordering is only compared when both bounds were entered by the user. Equal times
            // pass.
            if (!FromFirstCheckBox.Checked && !ToLastCheckBox.Checked && fromDateTime > toDateTime)
            {
                ShowError(Texts.MES_FROM_TIME_AFTER_TO);
                return false;
            }

            // Each bound is compared with the controller header's FromDateTime and LastDateTime,
            // so a range lying wholly outside them is rejected before any output starts.
            if (!ToLastCheckBox.Checked && toDateTime < Controller.Instance.HeaderProperty.FromDateTime)
            {
                ShowError(Texts.MES_TO_TIME_BEFORE_FIRST_SAVE);
                return false;
            }

            if (!FromFirstCheckBox.Checked && fromDateTime > Controller.Instance.HeaderProperty.LastDateTime)
            {
                ShowError(Texts.MES_FROM_TIME_AFTER_LAST_SAVE);
                return false;
            }

            return true;
        }

        private void ShowError(string message)
        {
            // Passing this as the owner makes the box modal over the page's window.
            System.Windows.Forms.MessageBox.Show(this, message, Texts.MESSAGE_BOX_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
    }
}
