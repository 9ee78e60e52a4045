namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result
{
    using System;

    /// <summary>
    /// 通話履歴情報保存コマンドのパース結果クラスです。
    /// </summary>
    public class InsertCommandResult : DefaultCommandResult
    {
        #region プロパティ

        /// <summary>
        /// 通話履歴件数を取得・設定します。
        /// </summary>
        public int HistoriesCount { get; set; }

        /// <summary>
        /// 通話履歴日時の最初の日時を取得・設定します。
        /// </summary>
        public DateTime FirstDateTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 通話履歴日時の最後の日時を取得・設定します。
        /// </summary>
        public DateTime LastDateTime { get; set; } = DateTime.MaxValue;

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public InsertCommandResult(bool result, string errorReason = null) : base(result, errorReason)
        {
        }

        #endregion コンストラクタ
    }
}
