/*
 * Checks the login arguments and forwards the remote name and password to UnitConnect.Login. Its
 * boolean outcome becomes the command result.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts
{
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
    using Jp.Co.Talvolia.Alpha.CallHistories.UnitConnect;

    /// <summary>
    /// ログインコマンドパーサクラスです。
    /// </summary>
    public class LoginCommandParser : BaseCommandParser
    {
        #region メソッド

        /// <summary>
        /// ログインコマンドパーサの実行メソッドです。
        /// </summary>
        /// <param name="args">ログインコマンドの引数を設定します。</param>
        /// <returns>ログインコマンドの結果を返却します。</returns>
        public override ICommandResult Execute(ICommandArgs args)
        {
            if (args is not LoginCommandArgs loginArgs)
            {
                return new DefaultCommandResult(false, "ログインコマンドの引数情報が不正です。");
            }

            // A null or empty device name is rejected before any connection is tried. The password
            // is not checked, so null or empty values reach UnitConnect.Login unchanged.
            if (string.IsNullOrEmpty(loginArgs.RemoteName))
            {
                return new DefaultCommandResult(false, "接続先が不正です。");
            }

            // A false result from Login carries no error reason.
            return new DefaultCommandResult(UnitConnect.Login(loginArgs.RemoteName, loginArgs.Password));
        }

        #endregion メソッド
    }
}
