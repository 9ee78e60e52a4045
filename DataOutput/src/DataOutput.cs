/*
 * Static entry point that creates one CSVDao on first use, with the shared output encoding and CSV
 * header lines. Every later Write call goes to that same instance.
 */
using System.Collections.Generic;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.Dao;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataOutput
{
    /// <summary>
    /// データ出力ライブラリクラス(外部module用)
    /// </summary>
    public static class DataOutput
    {
        /// <summary>
        /// DAOクラス
        /// </summary>
        private static CSVDao _dao = null;

        /// <summary>
        /// CSV書込処理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="value"></param>
        public static bool Write(string fileName, IEnumerable<IHistoryInformation> value)
        {
            // The encoding and header lines are captured only on the first call and kept by the
            // cached writer for all later calls.
            if (_dao == null)
            {
                _dao = new CSVDao(Constant.OutputFileEncoding, Texts.CSV_HEADER_LINES);
            }
            return _dao.Write(fileName, value);
        }
    }
}
