/*
 * Shows how many records a file output wrote and, when OK is pressed, re-enables the header and
 * returns to the history view.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class FileOutputFinishPage : System.Windows.Forms.UserControl
    {
        public FileOutputFinishPage()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Controller.Instance.EnableHeader(true);

            // A disabled button raises no further Click events, so a quick second press cannot
            // repeat the navigation.
            this.OkButton.Enabled = false;

            Controller.Instance.ShowHistoriesOrBlankPage();
        }

        public void SetCount(int count)
        {
            // The label update is wrapped in an action so it can run on the UI thread. Invoke
            // blocks a background caller until the update finishes.
            System.Action action = () => 
            {
                this.CountLabel.Text = count.ToString();
            };

            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
