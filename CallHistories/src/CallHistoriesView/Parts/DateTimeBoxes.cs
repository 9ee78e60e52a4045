/*
 * Edits a date and time in five two-character boxes for year, month, day, hour and minute.
 * TryToDateTime turns them into a DateTime, using the Second property for the seconds. The checks
 * run in order: any empty box, then any non-digit, then whether the composed text parses. Each
 * check has its own error message.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Parts
{
    public partial class DateTimeBoxes : UserControl
    {
        /// <summary>
        /// Prefixed to the empty-input and invalid-value messages; the invalid-character message is
        /// used without it.
        /// </summary>
        [Browsable(true)]
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>
        /// Supplies the seconds, since there is no seconds box.
        /// </summary>
        [Browsable(true)]
        public int Second { get; set; } = 0;

        public DateTimeBoxes()
        {
            InitializeComponent();
        }

        public void Clear()
        {
            YearTextBox.Clear();
            MonthTextBox.Clear();
            DayTextBox.Clear();
            HourTextBox.Clear();
            MinuteTextBox.Clear();
        }

        public bool TryToDateTime(out DateTime result, out string errorMessage)
        {
            // 初期化
            result = DateTime.MinValue;
            errorMessage = string.Empty;

            // TextBoxに入力された値をリストに
            List<string> texts = new List<string>
            {
                YearTextBox.Text,
                MonthTextBox.Text,
                DayTextBox.Text,
                HourTextBox.Text,
                MinuteTextBox.Text,
            };

            // うち1つでも未入力があるとき
            if (texts.Any(s => s.Length == 0))
            {
                errorMessage = DisplayName + Texts.MES_NO_INPUT_DATETIME;
                return false;
            }

            // うち1つでも数値以外の文字があるとき
            if (texts.Any(s => !ValidateCommon.IsValidNumber(s)))
            {
                errorMessage = Texts.MES_INVALID_CHAR_DATETIME;
                return false;
            }

            // int型のリストに変換
            List<int> numbers = texts.ConvertAll(s => int.Parse(s));
            {
                // うち1つでもDateTimeとして不正な値があるとき
                string dateTimeText = $"20{numbers[0]:00}/{numbers[1]}/{numbers[2]} {numbers[3]}:{numbers[4]}:{Second}";
                // The year is padded to two digits and prefixed with 20. So year 5, month 2, day
                // 30 gives "2005/2/30 …", which fails to parse, while year 24 gives 2024.
                if (!DateTime.TryParse(dateTimeText, out result))
                {
                    errorMessage = DisplayName + Texts.MES_INVALID_VALUE_DATETIME;
                    return false;
                }
            }

            // 取得できたとき
            return true;
        }
    }
}
