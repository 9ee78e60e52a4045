/*
 * Common base of every record kind; it adds CommunicationId to the members that
 * IHistoryInformation requires.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 通話履歴情報の共通項目です。
    /// </summary>
    public abstract class HistoryInformation : IHistoryInformation
    {
        public DateTime ReceiveTime { get; set; }
        public string HistoriesId { get; set; }
        public string Raw { get; set; }
        public string CommunicationId { get; set; }
    }
}
