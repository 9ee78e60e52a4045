/*
 * Ends the session through UnitConnect.Logout and returns its boolean outcome. The args parameter
 * is never read, so any value, including null, is accepted.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts
{
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
    using Jp.Co.Talvolia.Alpha.CallHistories.UnitConnect;

    /// <summary>
    /// ログアウトコマンドパーサクラスです。
    /// </summary>
    public class LogoutCommandParser : BaseCommandParser
    {
        #region メソッド

        /// <summary>
        /// ログアウトコマンドパーサの実行メソッドです。
        /// </summary>
        /// <param name="args">ログアウトコマンドの引数を設定します。</param>
        /// <returns>ログアウトコマンドの結果を返却します。</returns>
        public override ICommandResult Execute(ICommandArgs args)
        {
            return new DefaultCommandResult(UnitConnect.Logout());
        }

        #endregion メソッド
    }
}
