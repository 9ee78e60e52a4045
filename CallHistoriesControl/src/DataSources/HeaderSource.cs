/*
 * Holds the values shown in a histories header: the history count as text and the starting
 * date-time, formatted through patterns from Texts.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.DataSources
{
    public class HeaderSource
    {
        public string HistoriesCount
        {
            get
            {
                return this.Count.ToString();
            }
        }
        public int Count { get; set; } = 0;
        public DateTime FromDateTime { get; set; } = DateTime.MinValue;
        public string FormattedFromDateTime
        {
            get
            {
                // A zero count or an unset FromDateTime, still at its MinValue default, shows the
                // no-data label instead of a formatted date.
                if ((this.Count == 0) || (this.FromDateTime == DateTime.MinValue))
                {
                    return Texts.LABEL_NO_DATA_FROM_DATE;
                }
                return this.FromDateTime.ToString(Texts.FORMAT_HISTORIES_FROM_DATE);
            }
        }

        public DateTime LastDateTime { get; set; } = DateTime.MaxValue;
    }
}
