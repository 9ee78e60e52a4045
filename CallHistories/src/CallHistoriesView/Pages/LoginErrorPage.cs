/*
 * Static page that only displays a fixed connection-failure message.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class LoginErrorPage : System.Windows.Forms.UserControl
    {
        public LoginErrorPage()
        {
            InitializeComponent();
        }
    }
}
