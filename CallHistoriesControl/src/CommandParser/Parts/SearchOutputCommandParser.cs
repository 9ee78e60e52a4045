/*
 * Counts stored histories in a requested time range without reading their contents, writing a file
 * or deleting anything. The range is set just as ExecuteOutputCommandParser sets it, so the count
 * matches the records that export would select.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts
{
    using System;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
    using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;

    /// <summary>
    /// ファイル出力時検索コマンドパーサクラスです。
    /// </summary>
    public class SearchOutputCommandParser : BaseCommandParser
    {
        #region メソッド

        /// <summary>
        /// ファイル出力時検索コマンドパーサの実行メソッドです。
        /// </summary>
        /// <param name="args">ファイル出力時検索コマンドの引数を設定します。</param>
        /// <returns>ファイル出力時検索コマンドの結果を返却します。</returns>
        public override ICommandResult Execute(ICommandArgs args)
        {
            // A wrong argument type returns a failed result whose OutputCount keeps its default of
            // -1.
            if (args is not DataOutputCommandArgs dataOutputArgs)
            {
                return new DataOutputCommandResult(false, "ファイル出力時検索コマンドの引数情報が不正です。");
            }

            // 設定された出力対象の時刻情報を取得
            DateTime fromTime = dataOutputArgs.FromFirst ? DateTime.MinValue : dataOutputArgs.FromTime;
            DateTime toTime = dataOutputArgs.ToLast ? DateTime.MaxValue : dataOutputArgs.ToTime;

            // The store is queried for the number of records only.
            int count = DataAccess.Count(fromTime, toTime);

            // Only OutputCount is filled. HistoriesCount stays 0, FirstDateTime stays
            // DateTime.MinValue and LastDateTime stays DateTime.MaxValue, so callers should read
            // only the count.
            return new DataOutputCommandResult(true)
            {
                OutputCount = count
            };
        }

        #endregion メソッド
    }
}
