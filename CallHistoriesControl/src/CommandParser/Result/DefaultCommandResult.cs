/*
 * Holds a command's outcome as a success flag plus an optional error reason, which stays null
 * unless the constructor is given one.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result
{
    public class DefaultCommandResult : ICommandResult
    {
        public bool Result { get; set; }
        public string ErrorReason { get; set; }

        public DefaultCommandResult(bool result, string errorReason = null)
        {
            this.Result = result;
            this.ErrorReason = errorReason;
        }
    }
}
