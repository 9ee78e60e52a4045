/*
 * Exports stored call histories within a time range to a file, with an option to delete them
 * afterwards. Execute first sets the range, then selects records through DataAccess and rebuilds
 * each one with HistoryAnalyzer. It hands the non-null rebuilt records to DataOutput.Write.
 * Deletion runs only after a successful write, and the store's count and first and last times are
 * read last, so the result shows the state after any deletion.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Histories;
    using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
    using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;
    using DataOutput = Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.DataOutput;

    /// <summary>
    /// ファイル出力実行コマンドパーサクラスです。
    /// </summary>
    public class ExecuteOutputCommandParser : BaseCommandParser
    {
        #region メソッド

        /// <summary>
        /// ファイル出力実行コマンドパーサの実行メソッドです。
        /// </summary>
        /// <param name="args">ファイル出力コマンドの引数を設定します。</param>
        /// <returns>ファイル出力コマンドの結果を返却します。</returns>
        public override ICommandResult Execute(ICommandArgs args)
        {
            // Any other argument type gets a failed DataOutputCommandResult with a reason, and
            // nothing is read, written or deleted.
            if (args is not DataOutputCommandArgs dataOutputArgs)
            {
                return new DataOutputCommandResult(false, "ファイル出力実行コマンドの引数情報が不正です。");
            }

            // 設定された出力対象の時刻情報を取得
            DateTime fromTime = dataOutputArgs.FromFirst ? DateTime.MinValue : dataOutputArgs.FromTime;
            // A set flag replaces the given time with the widest value DateTime allows. For
            // example, FromFirst true and ToLast false ignores FromTime and selects everything up
            // to ToTime.
            DateTime toTime = dataOutputArgs.ToLast ? DateTime.MaxValue : dataOutputArgs.ToTime;

            // 対象の履歴情報を取得
            IEnumerable<IHistoryInformation> storedHistories = DataAccess.Select(fromTime, toTime);

            // ファイル出力用の通話履歴情報を作成
            List<IHistoryInformation> historiesForFile = new(storedHistories.Count());
            foreach (IHistoryInformation storedHistory in storedHistories)
            {
                // Each record is rebuilt from its Raw data, keeping its stored ReceiveTime; the
                // second argument is passed as false.
                var historyForFile = HistoryAnalyzer.AnalyzeHistoryInformation(storedHistory.Raw, false, storedHistory.ReceiveTime);
                // A null result leaves the record out of the file, so OutputCount can be smaller
                // than the number of records selected.
                if (historyForFile != null)
                {
                    historiesForFile.Add(historyForFile);
                }
            }

            // 履歴の出力を実施
            bool result = DataOutput.Write(dataOutputArgs.FileName, historiesForFile);

            // 書き込みが成功し、出力後削除が設定されている場合はデータを削除
            if (result && dataOutputArgs.DeleteAfter)
            {
                // Deletion reuses the exact range used for Select, so it covers the same span that
                // was exported.
                DataAccess.Delete(fromTime, toTime);
            }

            // 処理終了時点の状態を取得
            var tuple = DataAccess.CountFirstLast();

            // A failed write gives a failed result and OutputCount -1 (nothing written).
            return new DataOutputCommandResult(result)
            {
                OutputCount = result ? historiesForFile.Count : -1,
                HistoriesCount = tuple.Count,
                FirstDateTime = tuple.FirstTime,
                LastDateTime = tuple.LastTime
            };
        }

        #endregion メソッド
    }
}
