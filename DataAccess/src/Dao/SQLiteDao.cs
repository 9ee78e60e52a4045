/*
 * Stores and reads call-history records in one SQLite table through a single connection that
 * Initialize opens and Terminate closes. Initialize must succeed before the query methods are
 * used. It creates the folder, file and table as needed and, if setup fails, deletes the file and
 * tries once more. Count, Select and Delete share MakeWhere, where DateTime.MinValue and
 * DateTime.MaxValue mean an open lower or upper bound, and each adds only the parameters its
 * clause names. Each data method holds _locker while it uses the connection and wraps any failure
 * in CallHistoriesBusinessException.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Exceptions;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.Dao
{
    /// <summary>
    /// SQLiteDAO
    /// </summary>
    internal class SQLiteDao : IDao
    {
        /// <summary>
        /// Serializes use of the one shared connection: Terminate, Count, CountFirstLast, Select,
        /// Insert and Delete each run their work inside a lock on this object.
        /// </summary>
        private object _locker = new object();

        /// <summary>
        /// Set by InitDBFile once the file opens, and set back to null when table setup fails or
        /// Terminate closes it.
        /// </summary>
        private SQLiteConnection _connection;

        /// <summary>
        /// Becomes true only after InitDBFile succeeds, on the first try or the retry. Terminate
        /// clears it, so the next Initialize opens a new connection.
        /// </summary>
        public bool HasInitialized { get; private set; }
        /// <summary>
        /// True only while a connection object exists and reports Open. A closed or null connection
        /// gives false.
        /// </summary>
        public bool IsConnect => !(_connection is null) && _connection.State == ConnectionState.Open;

        private static readonly string TableName = "CallHistories";
        private static readonly string ColumnId = "Id";
        private static readonly string ColumnTime = "Time";
        private static readonly string ColumnRaw = "Raw";
        private static readonly string ParamTime = "time";
        private static readonly string ParamRaw = "raw";
        private static readonly string ParamFromTime = "from_time";
        private static readonly string ParamToTime = "to_time";
        private static readonly string ParamDelCount = "del_count";
        /// <summary>
        /// Times are written as fixed-width text that sorts the same way as time order. This lets
        /// TEXT comparisons, BETWEEN, MIN, MAX and ORDER BY on Time work chronologically. Fractions
        /// of a second are dropped when a time is written.
        /// </summary>
        private static readonly string FormatDateTime = "yyyy-MM-dd HH:mm:ss";

        private static readonly string SqlGetVersion = @"SELECT sqlite_version();";
        /// <summary>
        /// Id grows on its own with each insert, so only Time and Raw are supplied by SqlInsert. IF
        /// NOT EXISTS keeps an existing table and its rows when a file is reopened.
        /// </summary>
        private static readonly string SqlCreateTable = @"CREATE TABLE IF NOT EXISTS " + TableName
            + @"(" + ColumnId + @" INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,"
            + ColumnTime + @" TEXT NOT NULL,"
            + ColumnRaw + @" TEXT NOT NULL);";
        private static readonly string SqlSelectCount = @"SELECT COUNT(*) FROM " + TableName;
        /// <summary>
        /// A single query gives the row count and the earliest and latest Time text. On an empty
        /// table, MIN and MAX are NULL, which CountFirstLast handles through its count check.
        /// </summary>
        private static readonly string SqlSelectCountFirstLast = @"SELECT COUNT(*), MIN(" + ColumnTime + "), MAX(" + ColumnTime + ") FROM " + TableName + ";";
        private static readonly string SqlSelectHead = @"SELECT * FROM " + TableName;
        /// <summary>
        /// Appended after the optional WHERE clause, so Select returns rows oldest first.
        /// </summary>
        private static readonly string SqlSelectTail = @" ORDER BY " + ColumnTime + " ASC;";
        private static readonly string SqlInsert = @"INSERT INTO " + TableName
            + @"(" + ColumnTime + "," + ColumnRaw + ") "
            + @"VALUES(@" + ParamTime + ",@" + ParamRaw + ");";
        /// <summary>
        /// Removes the del_count rows with the earliest Time. Selecting them by Id in a subquery
        /// lets the ORDER BY and LIMIT choose which rows go.
        /// </summary>
        private static readonly string SqlDeleteOld = @"DELETE FROM " + TableName + @" WHERE " + ColumnId + @" IN ("
                                                    + @"SELECT " + ColumnId + @" FROM " + TableName
                                                    + @" ORDER BY " + ColumnTime + " ASC LIMIT @" + ParamDelCount + ");";
        private static readonly string SqlDelete = @"DELETE FROM " + TableName;
        /// <summary>
        /// Used when only an upper bound is given, with fromTime left at DateTime.MinValue.
        /// </summary>
        private static readonly string SqlWhereFromFirst = @" WHERE " + ColumnTime + " <= @" + ParamToTime;
        /// <summary>
        /// Used when only a lower bound is given, with toTime left at DateTime.MaxValue.
        /// </summary>
        private static readonly string SqlWhereToLast = @" WHERE " + ColumnTime + " >= @" + ParamFromTime;
        /// <summary>
        /// BETWEEN includes both ends, so a row whose Time equals either bound matches.
        /// </summary>
        private static readonly string SqlWhereBetween = @" WHERE " + ColumnTime + " BETWEEN @" + ParamFromTime + " AND @" + ParamToTime;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="dbFileName">DBファイル名(フルパスで)</param>
        public void Initialize(string dbFileName)
        {
            // A second call before Terminate keeps the open connection.
            if (HasInitialized) return;

            Logger.Info("DB file: " + dbFileName);
            try
            {
                // The first attempt. A file that cannot be opened, is read-only, or rejects the
                // table query lands in the catch below.
                InitDBFile(dbFileName);
            }
            catch (Exception ex)
            {
                try
                {
                    Logger.Warn("DB file delete, because it is invalid.");
                    // The file is discarded so that the retry can create a fresh database. Any
                    // history it held is lost.
                    File.Delete(dbFileName);
                }
                catch (Exception)
                {
                    // When the file cannot even be deleted, the error from the first attempt is
                    // passed on instead of the delete error.
                    throw ex;
                }

                // 再トライ
                try
                {
                    // One retry only. A second failure goes to the caller, and HasInitialized
                    // stays false.
                    InitDBFile(dbFileName);
                }
                catch (Exception)
                {
                    // 初期化に失敗
                    throw;
                }
            }
            HasInitialized = true;
        }

        /// <summary>
        /// DB初期化
        /// </summary>
        /// <param name="dbFileName">DBファイル名</param>
        private void InitDBFile(string dbFileName)
        {
            // The connection string names only the data source, so every other setting keeps the
            // library default.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder()
            {
                DataSource = dbFileName
            };

            // 存在しない場合は作成
            if (!File.Exists(dbFileName))
            {
                Logger.Warn("DB File does not exist, create now.");
                try
                {
                    // The folder is created first because SQLiteConnection.CreateFile needs the
                    // parent folder to exist.
                    string dir = Path.GetDirectoryName(dbFileName);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // Makes an empty database file. The table itself is added after the connection
                    // opens.
                    SQLiteConnection.CreateFile(dbFileName);
                }
                catch (Exception ex)
                {
                    // Only the message of the IO error is kept in the new exception. Initialize
                    // then deletes the file and retries.
                    throw new CallHistoriesSystemException(ex.Message);
                }
            }

            // ファイルが読み取り専用だったら Exception
            if ((File.GetAttributes(dbFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                Logger.Error("DB File is readonly.");
                // The check comes before opening, so the connection is never opened on a read-only
                // file.
                throw new CallHistoriesSystemException("DBファイルが読み取り専用です。");
            }

            // Open
            _connection = new SQLiteConnection(builder.ToString());
            // _connection is assigned before Open. If Open throws, the field keeps this unopened
            // object, and IsConnect reports false.
            _connection.Open();
            Logger.Debug("DB connect opened.");

            // テーブル作成
            try
            {
                using (SQLiteCommand command = new SQLiteCommand(_connection))
                {
                    command.CommandText = SqlGetVersion;
                    // The returned version text is used only for the debug log.
                    object ret = command.ExecuteScalar();
                    Logger.Debug($"SQLite version: {ret}");

                    command.CommandText = SqlCreateTable;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // On failure the connection is closed and cleared, so a retry in Initialize starts
                // from nothing.
                _connection.Close();
                _connection = null;
                Logger.Debug("DB access failure.");
                throw new CallHistoriesSystemException(ex.Message);
            }
        }

        /// <summary>
        /// Terminate
        /// </summary>
        public void Terminate()
        {
            lock (_locker)
            {
                // Close
                if (_connection != null && _connection.State != ConnectionState.Closed)
                {
                    // The connection is closed and cleared only when it is not already closed. An
                    // already-closed object stays referenced in the field.
                    _connection.Close();
                    _connection = null;
                    Logger.Debug("DB connect closed.");
                }
                // Cleared in every case, so a later Initialize always runs setup again.
                HasInitialized = false;
            }
        }

        /// <summary>
        /// Count(DB)
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>着信履歴の件数</returns>
        public int Count(DateTime fromTime, DateTime toTime)
        {
            // 指定時刻のデータ取得件数。指定しない場合はデータベース内全件
            try
            {
                lock (_locker)
                {
                    using (SQLiteCommand command = new SQLiteCommand(_connection))
                    {
                        // MakeWhere picks the clause, and the two checks below must add exactly
                        // the parameters that clause names. For example, fromTime set with toTime
                        // at DateTime.MaxValue gives " WHERE Time >= @from_time", and only
                        // from_time is bound.
                        command.CommandText = SqlSelectCount + MakeWhere(fromTime, toTime) + @";";
                        if (fromTime != DateTime.MinValue)
                        {
                            command.Parameters.Add(ParamFromTime, DbType.String);
                            command.Parameters[ParamFromTime].Value = fromTime.ToString(FormatDateTime);
                        }
                        if (toTime != DateTime.MaxValue)
                        {
                            command.Parameters.Add(ParamToTime, DbType.String);
                            command.Parameters[ParamToTime].Value = toTime.ToString(FormatDateTime);
                        }
                        using (SQLiteDataReader result = command.ExecuteReader())
                        {
                            if (result.Read())
                            {
                                // COUNT(*) always returns one row, so this branch is the normal
                                // path. The else branch is a fallback.
                                return result.GetInt32(0);
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CallHistoriesBusinessException(ex.Message);
            }
        }

        /// <summary>
        /// Count(DB) - 全件, 先頭/末尾のDateTime
        /// </summary>
        /// <returns>着信履歴の件数, 先頭/末尾のDateTime</returns>
        public (int count, DateTime firstTime, DateTime lastTime) CountFirstLast()
        {
            // データベース内全件の件数と先頭/末尾の日時
            try
            {
                lock (_locker)
                {
                    using (SQLiteCommand command = new SQLiteCommand(_connection))
                    {
                        command.CommandText = SqlSelectCountFirstLast;
                        using (SQLiteDataReader result = command.ExecuteReader())
                        {
                            if (result.Read())
                            {
                                int count = result.GetInt32(0);   // 0: COUNT(*)
                                // An empty table returns the same open-bound pair MakeWhere uses.
                                // Passing it to Count or Select then covers the whole table.
                                if (count == 0)
                                {
                                    return (0, DateTime.MinValue, DateTime.MaxValue);
                                }
                                // The stored text is parsed back with DateTime.Parse. A Time value
                                // that fails to parse makes the whole call throw
                                // CallHistoriesBusinessException.
                                return (count,
                                        DateTime.Parse(result.GetString(1)),    // 1: MIN(Time)
                                        DateTime.Parse(result.GetString(2)));   // 2: MAX(Time)
                            }
                            else
                            {
                                return (0, DateTime.MinValue, DateTime.MaxValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CallHistoriesBusinessException(ex.Message);
            }
        }

        /// <summary>
        /// Select(DB)
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>着信履歴情報リストリスト</returns>
        public IEnumerable<IHistoryInformation> Select(DateTime fromTime, DateTime toTime)
        {
            // 指定時刻のデータ。指定しない場合はデータベース内全件
            List<IHistoryInformation> retList = new List<IHistoryInformation>();
            try
            {
                lock (_locker)
                {
                    using (SQLiteCommand command = new SQLiteCommand(_connection))
                    {
                        // Columns are read by name from SELECT *, so the column order in the table
                        // does not matter here.
                        command.CommandText = SqlSelectHead + MakeWhere(fromTime, toTime) + SqlSelectTail;
                        if (fromTime != DateTime.MinValue)
                        {
                            command.Parameters.Add(ParamFromTime, DbType.String);
                            command.Parameters[ParamFromTime].Value = fromTime.ToString(FormatDateTime);
                        }
                        if (toTime != DateTime.MaxValue)
                        {
                            command.Parameters.Add(ParamToTime, DbType.String);
                            command.Parameters[ParamToTime].Value = toTime.ToString(FormatDateTime);
                        }
                        using (SQLiteDataReader result = command.ExecuteReader())
                        {
                            while (result.Read())
                            {
                                try
                                {
                                    // Each row becomes an UnidentifiedInformation carrying its Id,
                                    // Time and Raw. A row that fails to parse is logged and
                                    // skipped, so the list can be shorter than Count reports.
                                    retList.Add(new UnidentifiedInformation()
                                    {
                                        DbIndex = long.Parse(result[ColumnId].ToString()),
                                        ReceiveTime = DateTime.Parse(result[ColumnTime].ToString()),
                                        Raw = result[ColumnRaw].ToString()
                                    });
                                }
                                catch (Exception ex)
                                {
                                    // ここでは例外をスローせず、警告を記録して継続する
                                    Logger.Warn("DB read error (SELECT): " + ex.Message);
                                }
                            }
                        }
                    }
                }
                Logger.Debug($"select call-hist: count {retList.Count}");
            }
            catch (Exception ex)
            {
                throw new CallHistoriesBusinessException(ex.Message);
            }

            // The list is filled while the lock is held and the reader is closed before returning,
            // so callers never see a live reader.
            return retList;
        }

        /// <summary>
        /// Insert(DB)
        /// </summary>
        /// <param name="value">着信履歴情報リストリスト</param>
        public void Insert(IEnumerable<IHistoryInformation> value, int max, int deleteCount)
        {
            // 指定データをデータベースに格納
            try
            {
                // insertCount sums the rows each INSERT affects, which is one per item. It is used
                // only for the log after the lock is released.
                int insertCount = 0;
                int deleteCountActual = 0;
                lock (_locker)
                {
                    using (SQLiteCommand command = new SQLiteCommand(_connection))
                    {
                        try
                        {
                            // All inserts and the trim of old rows share one transaction. A
                            // failure at any step rolls back every row added in this call.
                            command.Transaction = _connection.BeginTransaction();

                            // 挿入
                            command.CommandText = SqlInsert;
                            // The two parameters are added once and their values are replaced for
                            // each item, so a single prepared INSERT serves the whole sequence.
                            command.Parameters.Add(ParamTime, DbType.String);
                            command.Parameters.Add(ParamRaw, DbType.String);
                            foreach (var t in value)
                            {
                                command.Parameters[ParamTime].Value = t.ReceiveTime.ToString(FormatDateTime);
                                command.Parameters[ParamRaw].Value = t.Raw;
                                insertCount += command.ExecuteNonQuery();
                            }

                            // 件数取得
                            command.Parameters.Clear();
                            // The count includes the rows just inserted, because the query runs
                            // inside the same transaction.
                            command.CommandText = SqlSelectCount + ";";
                            int count = 0;
                            using (SQLiteDataReader result = command.ExecuteReader())
                            {
                                if (result.Read())
                                {
                                    count = result.GetInt32(0);
                                }
                            }

                            // 古いものを削除
                            if (count > max)
                            {
                                command.Parameters.Clear();
                                command.CommandText = SqlDeleteOld;
                                command.Parameters.Add(ParamDelCount, DbType.Int32);
                                command.Parameters[ParamDelCount].Value = deleteCount;
                                deleteCountActual += command.ExecuteNonQuery();
                            }

                            // Nothing is saved until this commit succeeds.
                            command.Transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback
                            command.Transaction?.Rollback();
                            throw ex;
                        }
                    }
                }

                Logger.Debug($"insert call-hist: count {insertCount}");
                if (deleteCountActual > 0)
                {
                    Logger.Debug($"... and delete call-hist: count {deleteCountActual}");
                }
            }
            catch (Exception ex)
            {
                throw new CallHistoriesBusinessException(ex.Message);
            }
        }

        /// <summary>
        /// Delete(DB)
        /// </summary>
        /// <param name="fromTime">削除【From】日時</param>
        /// <param name="toTime">削除【To】日時</param>
        public void Delete(DateTime fromTime, DateTime toTime)
        {
            // 指定データをデータベースから削除
            try
            {
                int count = 0;
                lock (_locker)
                {
                    using (SQLiteCommand command = new SQLiteCommand(_connection))
                    {
                        try
                        {
                            command.Transaction = _connection.BeginTransaction();
                            // With both bounds open, MakeWhere returns an empty string, and every
                            // row in the table is deleted.
                            command.CommandText = SqlDelete + MakeWhere(fromTime, toTime) + @";";
                            if (fromTime != DateTime.MinValue)
                            {
                                command.Parameters.Add(ParamFromTime, DbType.String);
                                command.Parameters[ParamFromTime].Value = fromTime.ToString(FormatDateTime);
                            }
                            if (toTime != DateTime.MaxValue)
                            {
                                command.Parameters.Add(ParamToTime, DbType.String);
                                command.Parameters[ParamToTime].Value = toTime.ToString(FormatDateTime);
                            }
                            // The number of rows removed is kept only for the debug log.
                            count = command.ExecuteNonQuery();
                            command.Transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback
                            command.Transaction?.Rollback();
                            throw ex;
                        }
                    }
                }
                Logger.Debug($"delete call-hist: count {count}");
            }
            catch (Exception ex)
            {
                throw new CallHistoriesBusinessException(ex.Message);
            }
        }

        /// <summary>
        /// SQL WHERE文作成
        /// </summary>
        /// <param name="fromTime">検索【From】日時</param>
        /// <param name="toTime">検索【To】日時</param>
        /// <returns>SQL WHERE文</returns>
        private string MakeWhere(DateTime fromTime, DateTime toTime)
        {
            // "WHERE Time BETWEEN @FROM_TIME AND @TO_TIME"
            if (fromTime == DateTime.MinValue && toTime == DateTime.MaxValue)
            {
                // Both bounds are open, so no filter is applied. For example, CountFirstLast's
                // empty result of MinValue and MaxValue leads here.
                return string.Empty;
            }
            else if (fromTime == DateTime.MinValue)
            {
                // Only toTime is bounded, so the query keeps rows at or before it.
                return SqlWhereFromFirst;
            }
            else if (toTime == DateTime.MaxValue)
            {
                // Only fromTime is bounded, so the query keeps rows at or after it.
                return SqlWhereToLast;
            }
            else
            {
                // Both bounds are set. The order of the bounds is not checked, and with fromTime
                // later than toTime, BETWEEN matches nothing.
                return SqlWhereBetween;
            }
        }
    }
}
