/*
 * Holds a ring-no-answer record. It shares its callee and number fields with IncomingInformation,
 * but has RingerTime where that class has talk fields, and adds DiscardReason.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 着信不応の通話履歴情報です。
    /// </summary>
    public class AbsenseInformation : HistoryInformation
    {
        public string SerialNumber { get; set; }
        public DateTime IncomingTime { get; set; }
        public string CalleeManageId { get; set; }
        public string CalleeNumber { get; set; }
        public string CalleeExtensionNumber { get; set; }
        public string Opposite { get; set; }
        public TimeSpan RingerTime { get; set; }
        public string ExternalNumber { get; set; }
        public string IncomingNumber { get; set; }
        public string DiscardReason { get; set; }
    }
}
