/*
 * Abstract base that leaves Execute, which turns arguments into a result, to subclasses.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser
{
    public abstract class BaseCommandParser : ICommandParser
    {
        public abstract ICommandResult Execute(ICommandArgs args);
    }
}
