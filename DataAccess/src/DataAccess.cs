using Jp.Co.Talvolia.Alpha.CallHistories.Common.Exceptions;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.Dao;
using System;
using System.Collections.Generic;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataAccess
{
    /// <summary>
    /// DataAccess class(Public APIs)
    /// </summary>
    public static class DataAccess
    {
        /// <summary>
        /// Must be set before Initialize; while it stays empty, Initialize leaves _dao null and
        /// every public call falls back to its empty result.
        /// </summary>
        public static string DataBaseFileName { get; set; } = string.Empty;

        // SQLite Dao
        private static SQLiteDao _dao = null;

        /// <summary>
        /// Initialize
        /// </summary>
        public static void Initialize()
        {
            if (string.IsNullOrEmpty(DataBaseFileName))
            {
                // Leaving _dao null is how the API stays inert: Count returns 0, Select returns
                // null, Insert and Delete do nothing.
                return;
            }
            // A fresh dao is built on every call; the earlier one is terminated first.
            _dao?.Terminate();
            _dao = new SQLiteDao();
            _dao.Initialize(DataBaseFileName);
        }

        /// <summary>
        /// Terminate
        /// </summary>
        public static void Terminate()
        {
            _dao?.Terminate();
        }

        /// <summary>
        /// Count(DB)
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>着信履歴の件数</returns>
        public static int Count(DateTime fromTime, DateTime toTime)
        {
            // public APIs

            if (_dao == null)
            {
                // No database configured: report zero rather than throw.
                return 0;
            }

            return _dao.Count(fromTime, toTime);
        }

        /// <summary>
        /// Count(DB) - 全件, 先頭/末尾のDateTime
        /// </summary>
        /// <returns>着信履歴の件数, 先頭/末尾のDateTime</returns>
        public static (int Count, DateTime FirstTime, DateTime LastTime) CountFirstLast()
        {
            // public APIs

            if (_dao == null)
            {
                // Same sentinel pair the dao returns for an empty table, so callers can pass
                // firstTime/lastTime straight back as an unbounded range.
                return (0, DateTime.MinValue, DateTime.MaxValue);
            }

            return _dao.CountFirstLast();
        }

        /// <summary>
        /// Select(DB)
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>着信履歴情報リストリスト</returns>
        public static IEnumerable<IHistoryInformation> Select(DateTime fromTime, DateTime toTime)
        {
            // public APIs

            if (_dao == null)
            {
                // Callers must handle null here, distinct from the empty list an initialized dao
                // returns when nothing matches.
                return null;
            }

            return _dao.Select(fromTime, toTime);
        }

        /// <summary>
        /// Insert(DB)
        /// </summary>
        /// <param name="value">着信履歴情報リストリスト</param>
        public static void Insert(IEnumerable<IHistoryInformation> value, int max, int deleteCount)
        {
            // public APIs
            _dao?.Insert(value, max, deleteCount);
        }

        /// <summary>
        /// Delete(DB)
        /// </summary>
        /// <param name="fromTime">削除【From】日時</param>
        /// <param name="toTime">削除【To】日時</param>
        public static void Delete(DateTime fromTime, DateTime toTime)
        {
            // public APIs
            _dao?.Delete(fromTime, toTime);
        }
    }
}
