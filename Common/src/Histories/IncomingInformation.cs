/*
 * Holds an external incoming call record with the same callee and number fields as
 * AbsenseInformation, but with StartTalkTime and TalkTime in place of ring and discard data.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 外線着信の通話履歴情報です。
    /// </summary>
    public class IncomingInformation : HistoryInformation
    {
        public string SerialNumber { get; set; }
        public DateTime StartTalkTime { get; set; }
        public string CalleeManageId { get; set; }
        public string CalleeNumber { get; set; }
        public string CalleeExtensionNumber { get; set; }
        public string Opposite { get; set; }
        public TimeSpan TalkTime { get; set; }
        public string ExternalNumber { get; set; }
        public string IncomingNumber { get; set; }
    }
}
