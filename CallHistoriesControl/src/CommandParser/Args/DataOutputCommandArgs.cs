namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args
{
    using System;

    /// <summary>
    /// dataコマンドの引数クラスです。
    /// </summary>
    public class DataOutputCommandArgs : ICommandArgs
    {
        #region プロパティ

        /// <summary>
        /// 出力先ファイル名を取得・設定します。
        /// </summary>
        public string? FileName { get; set; }

        /// <summary>
        /// 出力対象開始日時を取得・設定します。
        /// </summary>
        public DateTime FromTime { get; set; }

        /// <summary>
        /// 出力対象終了日時を取得・設定します。
        /// </summary>
        public DateTime ToTime { get; set; }

        /// <summary>
        /// 出力対象の開始日時が最初が設定されているかを取得・設定します。
        /// </summary>
        public bool FromFirst { get; set; }

        /// <summary>
        /// 出力対象の終了日時が最後が設定されているかを取得・設定します。
        /// </summary>
        public bool ToLast { get; set; }

        /// <summary>
        /// 出力後削除する場合はtrueを取得・設定します。
        /// </summary>
        public bool DeleteAfter { get; set; }
        #endregion プロパティ
    }
}
