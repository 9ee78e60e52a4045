/*
 * Stores incoming call histories and reports the state of the store afterwards. Execute passes the
 * histories to DataAccess.Insert together with Constant.HistoriesDBMax and
 * Constant.DeleteCountHistories. It then reads the total count and the first and last times
 * through DataAccess.CountFirstLast.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts
{
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
    using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
    using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;

    /// <summary>
    /// 通話履歴情報保存コマンドパーサクラスです。
    /// </summary>
    public class InsertCommandParser : BaseCommandParser
    {
        #region メソッド

        /// <summary>
        /// 通話履歴情報保存コマンドパーサの実行メソッドです。
        /// </summary>
        /// <param name="args">通話履歴情報保存コマンドの引数を設定します。</param>
        /// <returns>通話履歴情報保存コマンドの結果を返却します。</returns>
        public override ICommandResult Execute(ICommandArgs args)
        {
            // A wrong argument type returns a plain DefaultCommandResult, not an
            // InsertCommandResult, so callers must check the type before reading the counts.
            if (args is not InsertCommandArgs insertArgs)
            {
                return new DefaultCommandResult(false, "通話履歴情報保存保存コマンドの引数情報が不正です。");
            }

            // DBへデータを挿入する
            DataAccess.Insert(insertArgs.Histories, Constant.HistoriesDBMax, Constant.DeleteCountHistories);

            // 処理終了時点の状態を取得
            var tuple = DataAccess.CountFirstLast();

            // Success is reported as true whenever Insert returns. An exception from Insert or
            // CountFirstLast is not caught here and leaves Execute.
            return new InsertCommandResult(true)
            {
                HistoriesCount = tuple.Count,
                FirstDateTime = tuple.FirstTime,
                LastDateTime = tuple.LastTime,
            };
        }

        #endregion メソッド
    }
}
