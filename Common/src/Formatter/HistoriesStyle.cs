using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Formatter
{
    /// <summary>
    /// Display text for times in the view and the CSV. Each ...ToString prints a parsed value and
    /// each ...Format prints the raw digits the same way, so both give the same text.
    /// </summary>
    public static class HistoriesStyle
    {
        /// <summary>
        /// 2024-03-15 09:30:00 gives "2024/03/15 09:30:00".
        /// </summary>
        public static string DateTimeToString(DateTime time)
        {
            return time.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// "240315093000" (yyMMddHHmmss) gives "2024/03/15 09:30:00".
        /// </summary>
        public static string DateTimeFormat(string text)
        {
            return $"20{text.Substring(0, 2)}/{text.Substring(2, 2)}/{text.Substring(4, 2)} {TimeSpanFormat(text.Substring(6, 6))}";
        }

        /// <summary>
        /// Hours run past 24: 1.01:30:15 gives "25:30:15".
        /// </summary>
        public static string TimeSpanToString(TimeSpan time)
        {
            return $"{(int)time.TotalHours:00}:{time.Minutes:00}:{time.Seconds:00}";
        }

        /// <summary>
        /// "253015" (HHmmss) gives "25:30:15".
        /// </summary>
        public static string TimeSpanFormat(string text)
        {
            return $"{text.Substring(0, 2)}:{text.Substring(2, 2)}:{text.Substring(4, 2)}";
        }
    }
}
