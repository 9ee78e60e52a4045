using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using System;
using System.Collections.Generic;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.Dao
{
    /// <summary>
    /// Dao interface
    /// </summary>
    internal interface IDao
    {
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="dbFileName">DBファイル名(フルパスで)</param>
        void Initialize(string dbFileName);

        /// <summary>
        /// Terminate
        /// </summary>
        void Terminate();

        /// <summary>
        /// Count(DB)
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>着信履歴の件数</returns>
        int Count(DateTime fromTime, DateTime toTime);

        /// <summary>
        /// Count(DB) - 全件, 先頭/末尾のDateTime
        /// </summary>
        /// <returns>着信履歴の件数, 先頭/末尾のDateTime</returns>
        (int count, DateTime firstTime, DateTime lastTime) CountFirstLast();

        /// <summary>
        /// Select(DB)
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>着信履歴情報リストリスト</returns>
        IEnumerable<IHistoryInformation> Select(DateTime fromTime, DateTime toTime);

        /// <summary>
        /// Insert(DB)
        /// </summary>
        /// <param name="value">着信履歴情報リストリスト</param>
        void Insert(IEnumerable<IHistoryInformation> value, int max, int deleteCount);

        /// <summary>
        /// Delete(DB)
        /// </summary>
        /// <param name="fromTime">削除【From】日時</param>
        /// <param name="toTime">削除【To】日時</param>
        void Delete(DateTime fromTime, DateTime toTime);
    }
}
