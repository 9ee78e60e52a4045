namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser
{
    /// <summary>
    /// コマンド引数クラスのインターフェースです。
    /// </summary>
    public interface ICommandArgs
    {
    }
}
