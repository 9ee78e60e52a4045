/*
 * Starts the Windows Forms message loop on an STA thread with MainForm as the main window; Run
 * returns once that form has closed.
 */
using System;
using System.Windows.Forms;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;

namespace Jp.Co.Talvolia.Alpha.CallHistories
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
