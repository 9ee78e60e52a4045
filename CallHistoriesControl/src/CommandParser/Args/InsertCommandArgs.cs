namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args
{
    using System.Collections.Generic;
    using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;

    /// <summary>
    /// insertコマンドの引数クラスです。
    /// </summary>
    public class InsertCommandArgs : ICommandArgs
    {
        #region プロパティ

        /// <summary>
        /// 通話履歴情報を取得・設定します。
        /// </summary>
        public IEnumerable<IHistoryInformation>? Histories { get; set; }

        #endregion プロパティ
    }
}
