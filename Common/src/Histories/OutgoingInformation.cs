/*
 * Holds an external outgoing call record, the widest kind. Besides time and talk length it names
 * the placing side through its charger and caller fields, and it carries Carrier, which fills the
 * view's last column.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 外線発信の通話履歴情報です。
    /// </summary>
    public class OutgoingInformation : HistoryInformation
    {
        public string SerialNumber { get; set; }
        public DateTime StartTalkTime { get; set; }
        public string ChargerId { get; set; }
        public string ChargerManageNumber { get; set; }
        public string ChargerGroupNumber { get; set; }
        public string CallerManageId { get; set; }
        public string CallerNumber { get; set; }
        public string CallerExtensionNumber { get; set; }
        public string CallerSendingNumber { get; set; }
        public string OutgoingNumber { get; set; }
        public TimeSpan TalkTime { get; set; }
        public string ExternalNumber { get; set; }
        public string Carrier { get; set; }
    }
}
