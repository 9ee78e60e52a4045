/*
 * Holds a device-management event; its ReasonId codes are labelled by Texts.VIEW_MASTER_01 to 05,
 * and BeforeTime stays default(DateTime) unless the code is 03.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 装置管理の履歴情報です。
    /// </summary>
    public class MasterMachineInfomation : HistoryInformation
    {
        public string SerialNumber { get; set; }
        public DateTime Time { get; set; }
        public string ReasonId { get; set; }

        /// <summary>
        /// 理由"03"のときだけ設定される変更前の日時です。
        /// </summary>
        public DateTime BeforeTime { get; set; }
    }
}
