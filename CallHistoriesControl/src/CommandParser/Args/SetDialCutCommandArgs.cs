namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args
{
    using Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences;

    /// <summary>
    /// dialcutコマンドの引数クラスです。
    /// </summary>
    public class SetDialCutCommandArgs : ICommandArgs
    {
        #region プロパティ

        /// <summary>
        /// ダイヤルカットを有効（true:有効、false:無効）にする場合は、trueを指定します。
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// ソフトウェアの設定情報を取得・設定します。
        /// </summary>
        public Preference Preference { get; set; }

        /// <summary>
        /// 設定ファイルのファイル名を取得・設定します。
        /// </summary>
        public string FileName { get; set; }

        #endregion プロパティ
    }
}
