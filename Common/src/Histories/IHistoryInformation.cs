using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 通話履歴情報のインターフェースです。
    /// </summary>
    public interface IHistoryInformation
    {
        /// <summary>
        /// 受信日時を取得・設定します。
        /// </summary>
        DateTime ReceiveTime { get; set; }

        /// <summary>
        /// 履歴種別(O, I, R, M, X)を取得・設定します。
        /// </summary>
        string HistoriesId { get; set; }

        /// <summary>
        /// 受信した電文をそのまま取得・設定します。
        /// </summary>
        string Raw { get; set; }
    }
}
