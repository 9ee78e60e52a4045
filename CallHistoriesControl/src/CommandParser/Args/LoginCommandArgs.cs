namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args
{
    /// <summary>
    /// loginコマンドの引数クラスです。
    /// </summary>
    public class LoginCommandArgs : ICommandArgs
    {
        #region プロパティ

        /// <summary>
        /// ログイン時に通信先となる装置名を取得・設定します。
        /// </summary>
        public string? RemoteName { get; set; }

        /// <summary>
        /// ログイン時に設定するパスワードを取得設定します。
        /// </summary>
        public string? Password { get; set; }

        #endregion プロパティ
    }
}
