/*
 * Turns dial cut on or off in the settings object it is given and saves the whole object as JSON
 * to the file named in the arguments. The flag is changed before the write, so the same Preference
 * instance keeps the new value even when saving fails.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts
{
    using System;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
    using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
    using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;
    using Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences;

    /// <summary>
    /// ダイヤルカット設定コマンドパーサクラスです。
    /// </summary>
    public class SetDialCutCommandParser : BaseCommandParser
    {
        #region メソッド

        /// <summary>
        /// ダイヤルカット設定コマンドパーサの実行メソッドです。
        /// </summary>
        /// <param name="args">ダイヤルカット設定コマンドの引数を設定します。</param>
        /// <returns>ダイヤルカット設定コマンドの結果を返却します。</returns>
        public override ICommandResult Execute(ICommandArgs args)
        {
            // A wrong argument type returns a failure before the Preference is touched.
            if (args is not SetDialCutCommandArgs setDialCutArgs)
            {
                return new DefaultCommandResult(false, "ダイヤルカット設定コマンドの引数情報が不正です。");
            }

            // ダイヤルカット設定を適用させる
            setDialCutArgs.Preference.DialCut = setDialCutArgs.Enable;

            // ファイル出力を実行
            bool result = true;
            try
            {
                // JSONファイルの上書き保存
                JsonManager<Preference>.WriteJsonFile(setDialCutArgs.Preference, setDialCutArgs.FileName);
            }
            catch (Exception exception)
            {
                // A write failure is logged with the exception message only and is not rethrown,
                // so the caller sees just a false result with no error reason.
                Logger.Error("CallHistories.json writing failure: " + exception.Message);
                result = false;
            }

            return new DefaultCommandResult(result);
        }

        #endregion メソッド
    }
}
