/*
 * Turns one history record into one comma-separated line. ToCsv picks a builder by the record's
 * HistoriesId, and each builder appends fields through the nested CsvBuilder, which puts commas
 * between values and can add runs of empty fields. Every builder writes the same five leading
 * fields (a dummy 0, receive time, id, serial number and a time) and pads its tail so that each
 * non-empty row has sixteen fields. This lets the four record kinds share one column layout in the
 * file.
 */
using System;
using System.Linq;
using System.Text;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Formatter;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.Formatter
{
    /// <summary>
    /// 履歴情報データ出力用クラス
    /// </summary>
    public static class HistoryCsvFormatter
    {
        #region メソッド

        /// <summary>
        /// CSV化文字列取得
        /// </summary>
        /// <param name="history"></param>
        /// <returns></returns>
        public static string ToCsv(IHistoryInformation history)
        {
            // An id other than O, I, R or M produces an empty string. So does a record whose
            // runtime type does not match its id, because the as cast then gives null.
            switch (history.HistoriesId)
            {
                case "O":
                    return MakeOutgoingCsv(history as OutgoingInformation);

                case "I":
                    return MakeIncomingCsv(history as IncomingInformation);

                case "R":
                    return MakeAbsenseCsv(history as AbsenseInformation);

                case "M":
                    return MakeMasterCsv(history as MasterMachineInfomation);

                default:
                    return string.Empty;
            }
        }

        #region 外線発信用
        /// <summary>
        /// 外線発信用CSV化
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private static string MakeOutgoingCsv(OutgoingInformation o)
        {
            if (o == null)
            {
                return string.Empty;
            }

            // When StartTalkTime equals DateTime.MinValue, the time is formatted from Raw
            // characters 16 to 27 instead. Substring throws if Raw is shorter than that.
            CsvBuilder ret = new CsvBuilder();

            ret.Append("0"); //ダミー
            ret.Append(HistoriesStyle.DateTimeToString(o.ReceiveTime));
            ret.Append(o.HistoriesId);
            ret.Append(o.SerialNumber);
            ret.Append(o.StartTalkTime == DateTime.MinValue ? HistoriesStyle.DateTimeFormat(o.Raw.Substring(16, 12)) : HistoriesStyle.DateTimeToString(o.StartTalkTime));
            ret.Append(o.ChargerId);
            ret.Append(o.ChargerManageNumber);
            ret.Append(o.ChargerGroupNumber);
            ret.Append(o.CallerManageId);
            ret.Append(o.CallerNumber);

            // Only CallerManageId "T" fills the extension and sending-number columns. Any other
            // value writes two empty fields so that the later columns keep their positions.
            if (o.CallerManageId == "T")
            {
                ret.Append(o.CallerExtensionNumber);
                ret.Append(o.CallerSendingNumber);
            }
            else
            {
                ret.AppendNoData(2);
            }

            ret.Append(o.OutgoingNumber);
            // Talk time falls back to the six characters of Raw starting at index 101 when
            // TalkTime equals TimeSpan.MinValue. With sixteen fields in this row, no padding
            // follows.
            ret.Append(o.TalkTime == TimeSpan.MinValue ? HistoriesStyle.TimeSpanFormat(o.Raw.Substring(101, 6)) : HistoriesStyle.TimeSpanToString(o.TalkTime));
            ret.Append(o.ExternalNumber);
            ret.Append(o.Carrier);

            return ret.ToString();
        }
        #endregion

        #region 外線着信用
        /// <summary>
        /// 外線着信用CSV化
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static string MakeIncomingCsv(IncomingInformation i)
        {
            if (i == null)
            {
                return string.Empty;
            }

            CsvBuilder ret = new CsvBuilder();

            ret.Append("0"); //ダミー
            ret.Append(HistoriesStyle.DateTimeToString(i.ReceiveTime));
            ret.Append(i.HistoriesId);
            ret.Append(i.SerialNumber);
            ret.Append(i.StartTalkTime == DateTime.MinValue ? HistoriesStyle.DateTimeFormat(i.Raw.Substring(16, 12)) : HistoriesStyle.DateTimeToString(i.StartTalkTime));
            ret.Append(i.CalleeManageId);
            ret.Append(i.CalleeNumber);

            // Here only one extension column depends on the manage id, and the raw fallback for
            // talk time starts at index 93.
            if (i.CalleeManageId == "T")
            {
                ret.Append(i.CalleeExtensionNumber);
            }
            else
            {
                ret.AppendNoData(1);
            }

            ret.Append(i.Opposite);
            ret.Append(i.TalkTime == TimeSpan.MinValue ? HistoriesStyle.TimeSpanFormat(i.Raw.Substring(93, 6)) : HistoriesStyle.TimeSpanToString(i.TalkTime));
            ret.Append(i.ExternalNumber);
            ret.Append(i.IncomingNumber);
            // Twelve fields so far; four empty ones pad the row to sixteen.
            ret.AppendNoData(4);

            return ret.ToString();
        }
        #endregion

        #region 着信不応用
        /// <summary>
        /// 着信不応用CSV化
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private static string MakeAbsenseCsv(AbsenseInformation r)
        {
            if (r == null)
            {
                return string.Empty;
            }

            CsvBuilder ret = new CsvBuilder();

            ret.Append("0"); //ダミー
            ret.Append(HistoriesStyle.DateTimeToString(r.ReceiveTime));
            ret.Append(r.HistoriesId);
            ret.Append(r.SerialNumber);
            ret.Append(r.IncomingTime == DateTime.MinValue ? HistoriesStyle.DateTimeFormat(r.Raw.Substring(16, 12)) : HistoriesStyle.DateTimeToString(r.IncomingTime));
            ret.Append(r.CalleeManageId);
            ret.Append(r.CalleeNumber);

            // Same conditional extension column as the incoming row. The ringer-time fallback also
            // reads Raw from index 93.
            if (r.CalleeManageId == "T")
            {
                ret.Append(r.CalleeExtensionNumber);
            }
            else
            {
                ret.AppendNoData(1);
            }

            ret.Append(r.Opposite);
            ret.Append(r.RingerTime == TimeSpan.MinValue ? HistoriesStyle.TimeSpanFormat(r.Raw.Substring(93, 6)) : HistoriesStyle.TimeSpanToString(r.RingerTime));
            ret.Append(r.ExternalNumber);
            ret.Append(r.IncomingNumber);
            ret.Append(r.DiscardReason);
            // Thirteen fields so far, including the discard reason; three empty ones pad the row
            // to sixteen.
            ret.AppendNoData(3);

            return ret.ToString();
        }
        #endregion

        #region 装置管理用
        /// <summary>
        /// 装置管理用CSV化
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private static string MakeMasterCsv(MasterMachineInfomation m)
        {
            if (m == null)
            {
                return string.Empty;
            }

            CsvBuilder ret = new CsvBuilder();

            ret.Append("0"); //ダミー
            ret.Append(HistoriesStyle.DateTimeToString(m.ReceiveTime));
            ret.Append(m.HistoriesId);
            ret.Append(m.SerialNumber);
            ret.Append(m.Time == DateTime.MinValue ? HistoriesStyle.DateTimeFormat(m.Raw.Substring(16, 12)) : HistoriesStyle.DateTimeToString(m.Time));
            ret.Append(m.ReasonId);

            // Only ReasonId "03" fills the before-time column, with its own raw fallback at
            // characters 30 to 41. Any other reason leaves that column empty.
            if (m.ReasonId == "03")
            {
                ret.Append(m.BeforeTime == DateTime.MinValue ? HistoriesStyle.DateTimeFormat(m.Raw.Substring(30, 12)) : HistoriesStyle.DateTimeToString(m.BeforeTime));
            }
            else
            {
                ret.AppendNoData(1);
            }

            // Seven fields so far; nine empty ones pad the row to sixteen.
            ret.AppendNoData(9);

            return ret.ToString();
        }
        #endregion

        #region 文字列取得用クラス定義
        /// <summary>
        /// Builds one line by joining fields with commas, deciding whether to add a separator from
        /// whether anything has been written yet.
        /// </summary>
        private class CsvBuilder
        {
            private StringBuilder _sb = new StringBuilder();

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CsvBuilder()
            {

            }

            /// <summary>
            /// 文字列追加
            /// </summary>
            /// <param name="data"></param>
            public void Append(string data)
            {
                // The first Append adds no comma. Each builder starts with "0", so the buffer is
                // never empty after that. A null value appends nothing and so gives an empty
                // field.
                if (_sb.Length != 0)
                {
                    _sb.Append(",");
                }
                _sb.Append(data);
            }

            /// <summary>
            /// 空白を指定個数追加
            /// </summary>
            /// <param name="count"></param>
            public void AppendNoData(int count)
            {

                // Appends count commas, each opening one empty field after the current content.
                // For example, "a" then AppendNoData(2) then Append("b") gives "a,,,b", which is
                // the fields a, empty, empty, b. A count of zero or less adds nothing.
                if (0 <= count)
                {
                    _sb.Append(new string(',', count));
                }
            }

            /// <summary>
            /// 文字列設定
            /// </summary>
            /// <returns></returns>

            public override string ToString()
            {
                return _sb.ToString();
            }
        }
        #endregion

        #endregion
    }
}
