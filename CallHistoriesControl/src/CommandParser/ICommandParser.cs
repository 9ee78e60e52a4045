namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser
{
    /// <summary>
    /// コマンドパーサクラスのインターフェースです。
    /// </summary>
    public interface ICommandParser
    {
        #region 抽象メソッド

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <param name="args">コマンド情報を設定します。</param>
        /// <returns>コマンドの解析結果を返却します。</returns>
        ICommandResult Execute(ICommandArgs args);

        #endregion 抽象メソッド
    }
}
