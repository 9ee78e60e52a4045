/*
 * Writes a sequence of history records to a CSV file. Each record is first turned into one line by
 * HistoryCsvFormatter.ToCsv. The optional header lines and then the record lines are written, in
 * that order, to a file that is created or overwritten using the encoding given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.Formatter;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.Dao
{
    /// <summary>
    /// DAO CSV書き込みクラス
    /// </summary>
    internal class CSVDao : IDao
    {
        /// <summary>
        /// ヘッダ行データ
        /// </summary>
        private readonly IEnumerable<string> _headerLines = null;

        /// <summary>
        /// 書き込みフォーマット
        /// </summary>
        private readonly Encoding _encoding = Encoding.Default;

        /// <summary>
        /// CSV書き込みフォーマットメソッド
        /// </summary>
        internal CSVDao(Encoding encoding, IEnumerable<string> headerLines = default)
        {
            _encoding = encoding;
            // A null header list, the default, means Write emits only record lines.
            _headerLines = headerLines;
        }

        /// <summary>
        /// DAO CSV書き込み実施
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="value">書き込み情報</param>
        public bool Write(string fileName, IEnumerable<IHistoryInformation> value)
        {
            // All records are formatted before the file is opened, so an exception thrown while
            // formatting leaves any existing file untouched. value is enumerated twice here: once
            // by Count and once by the foreach.
            var stringList = new List<string>(value.Count());
            foreach (var data in value)
            {
                // A record whose type is not recognised yields an empty string, and so an empty
                // line in the output.
                stringList.Add(HistoryCsvFormatter.ToCsv(data));
            }

            // Passing false for append truncates an existing file. The writer is disposed at the
            // end of the block even if a write throws.
            using (StreamWriter writer = new StreamWriter(fileName, false, _encoding))
            {
                // ヘッダ行指定があれば出力
                _headerLines?.ToList().ForEach(headerLine =>
                {
                    writer.WriteLine(headerLine);
                });

                foreach (string text in stringList)
                {
                    writer.WriteLine(text);
                }
            }

            // Failures surface as exceptions, so the result is true whenever the method returns.
            return true;
        }
    }
}
