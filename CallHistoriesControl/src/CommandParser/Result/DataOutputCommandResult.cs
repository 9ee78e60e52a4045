namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result
{
    using System;

    /// <summary>
    /// ファイル出力実行コマンドのパース結果クラスです。
    /// </summary>
    public class DataOutputCommandResult : DefaultCommandResult
    {
        #region プロパティ

        /// <summary>
        /// 通話履歴件数を取得・設定します。
        /// </summary>
        public int HistoriesCount { get; set; }

        /// <summary>
        /// 出力した通話履歴件数を取得・設定します。
        /// </summary>
        /// <remarks>未出力の場合は-1を返します。</remarks>
        public int OutputCount { get; set; } = -1;

        /// <summary>
        /// 出力した通話履歴日時の最初の日時を取得・設定します。
        /// </summary>
        public DateTime FirstDateTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 出力した通話履歴日時の最後の日時を取得・設定します。
        /// </summary>
        public DateTime LastDateTime { get; set; } = DateTime.MaxValue;

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DataOutputCommandResult(bool result, string errorReason = null) : base(result, errorReason)
        {
        }

        #endregion コンストラクタ
    }
}
