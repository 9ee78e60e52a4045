namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser
{
    /// <summary>
    /// コマンド解析結果クラスのインターフェースです。
    /// </summary>
    public interface ICommandResult
    {
        #region プロパティ

        /// <summary>
        /// コマンドの実行結果を取得・設定します。
        /// </summary>
        bool Result { get; set; }

        /// <summary>
        /// 失敗した場合のエラー理由を取得・設定します。
        /// </summary>
        string? ErrorReason { get; set; }

        #endregion プロパティ
    }
}
