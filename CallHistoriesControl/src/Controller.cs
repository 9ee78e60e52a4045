/*
 * Runs the window's commands and the receive loop through one shared instance. Each UI action
 * calls a public method that hands a command parser to RunCommand, which runs it on the thread
 * pool, counts it in _runningCommands and turns any exception into a failed result; the method
 * then raises the matching event. After a successful Login a timer calls ReceiveHistories every
 * 500 ms. That call parses lines that the Received handler appended to BufferingHelper, stores
 * them and publishes a fresh HistoriesViewTable. ExecuteOutput reuses the range saved by the last
 * SearchOutput, and RequestClose defers shutdown until no command is running.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.DataSources;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Utils;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl
{
    using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;
    using UnitConnect = Jp.Co.Talvolia.Alpha.CallHistories.UnitConnect.UnitConnect;

    /// <summary>
    /// Joins the window's pages to the command parsers, the database, the main unit and the grid.
    /// Commands run off the UI thread; their events are raised where the awaiting caller resumes.
    /// </summary>
    public sealed class Controller
    {
        /// <summary>
        /// Database is set when opening or counting the store throws in the constructor;
        /// HasInitialized then stays false.
        /// </summary>
        public enum InitErrorType
        {
            None,
            Database,
        }

        /// <summary>
        /// Lazy runs the private constructor once, on the first read of Instance, so database setup
        /// and preference loading happen at that moment.
        /// </summary>
        private static readonly Lazy<Controller> _lazy = new Lazy<Controller>(() => new Controller());
        public static Controller Instance => _lazy.Value;

        private static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string DataBaseFileName = Path.Combine(BaseDirectory, "CallHistories.db");
        private static readonly string PreferenceFileName = Path.Combine(BaseDirectory, "CallHistories.json");
        /// <summary>
        /// Used as both the timer's first delay and its period, so a record that arrives just after
        /// a tick waits up to about half a second to appear.
        /// </summary>
        private static readonly int ReceiveIntervalMilliseconds = 500;

        /// <summary>
        /// When raised from ReceiveHistories, these events fire on the timer's thread-pool thread,
        /// so handlers that touch controls must marshal to the UI thread.
        /// </summary>
        public event Action UpdateHistoriesInformation;
        public event Action<string> OccurredError;
        public event Action<bool> RequestEnableHeader;
        public event Action<Constant.ViewType> ChangePage;
        public event Action<bool> ChangeLoginStatus;
        public event Action<bool, int> FinishedSearchOutput;
        public event Action<bool, int> FinishedExecuteOutput;
        public event Action<bool> FinishedSetDialCut;
        public event Action CompleteClosing;
        public event Action UpdateHistoriesView;

        /// <summary>
        /// Stays false after a database failure, but preferences and table columns are still set up
        /// in that case.
        /// </summary>
        public bool HasInitialized { get; private set; }
        public InitErrorType InitError { get; private set; } = InitErrorType.None;
        public Preference Preference { get; }
        public HeaderSource HeaderProperty { get; } = new HeaderSource();

        /// <summary>
        /// Replaced by a new instance on each update, never changed while bound.
        /// </summary>
        public DataTable HistoriesViewTable { get; private set; } = new DataTable();

        private readonly object _receiveLocker = new object();
        private Timer _receiveTimer;
        private bool _isLogin;
        /// <summary>
        /// Changed only through Interlocked in RunCommand; RequestClose reads it to decide whether
        /// to defer.
        /// </summary>
        private int _runningCommands;
        /// <summary>
        /// Set by RequestClose while commands run, and cleared when the last one ends and
        /// CompleteClosing is raised.
        /// </summary>
        private bool _closeRequested;
        /// <summary>
        /// Holds the file name and range of the last SearchOutput; it is null until a search has
        /// run.
        /// </summary>
        private DataOutputCommandArgs _searchArgs;

        private Controller()
        {
            try
            {
                DataAccess.DataBaseFileName = DataBaseFileName;
                DataAccess.Initialize();
                // CountFirstLast returns count, first time and last time as a tuple that seeds the
                // header; a throw here also counts as a database failure.
                SetHeader(DataAccess.CountFirstLast());
                HasInitialized = true;
            }
            catch (Exception exception)
            {
                Logger.Error("DB initialization failure: " + exception.Message);
                InitError = InitErrorType.Database;
            }
            // Runs even after a database failure. A missing file gives null, so defaults apply; a
            // malformed file throws out of the constructor, and Lazy then rethrows that exception
            // on every later read of Instance.
            Preference = JsonManager<Preference>.ReadJsonFile(PreferenceFileName) ?? new Preference();
            // ReceiveHistories adds rows by position, so the column count and order must match the
            // arrays that HistoryViewFormatter.ToView yields.
            foreach (string title in Texts.VIEW_COLUMN_TITLES)
            {
                HistoriesViewTable.Columns.Add(title);
            }
            // Runs on UnitConnect's receiving thread. The appended newline is the separator
            // ToHistories splits on, so lines buffered between ticks stay apart.
            UnitConnect.Received += line => BufferingHelper.Instance.Append(line + "\n");
        }

        public void EnableHeader(bool enable)
        {
            RequestEnableHeader?.Invoke(enable);
        }

        public void ShowBlankPage()
        {
            ChangePage?.Invoke(Constant.ViewType.Blank);
        }

        public void ShowHistoriesOrBlankPage()
        {
            ChangePage?.Invoke(_isLogin ? Constant.ViewType.Histories : Constant.ViewType.Blank);
        }

        public async Task<ICommandResult> Login(LoginCommandArgs args)
        {
            // Any failure, including an exception that RunCommand turned into a failed result,
            // shows LoginError and leaves the timer unstarted.
            var result = await RunCommand(() => new LoginCommandParser().Execute(args));
            if (!result.Result)
            {
                ChangePage?.Invoke(Constant.ViewType.LoginError);
                return result;
            }
            _isLogin = true;
            // The receive loop starts only after the unit has accepted the login; the reference is
            // kept so that Logout and RequestClose can dispose it.
            _receiveTimer = new Timer(_ => ReceiveHistories(), null, ReceiveIntervalMilliseconds, ReceiveIntervalMilliseconds);
            ChangeLoginStatus?.Invoke(true);
            EnableHeader(true);
            ChangePage?.Invoke(Constant.ViewType.Histories);
            return result;
        }

        public async Task<ICommandResult> Logout()
        {
            var result = await RunCommand(() => new LogoutCommandParser().Execute(null));
            // On failure the timer keeps running and the login state is unchanged.
            if (result.Result)
            {
                _receiveTimer?.Dispose();
                _receiveTimer = null;
                _isLogin = false;
                ChangeLoginStatus?.Invoke(false);
                EnableHeader(true);
                // _isLogin is now false, so this shows the Blank page.
                ShowHistoriesOrBlankPage();
            }
            return result;
        }

        public async Task<ICommandResult> SearchOutput(DataOutputCommandArgs args)
        {
            // Saved before the command runs, even if the search then fails, so a later
            // ExecuteOutput uses this range.
            _searchArgs = args;
            ChangePage?.Invoke(Constant.ViewType.FileOutputExecute);
            var result = await RunCommand(() => new SearchOutputCommandParser().Execute(args));
            // -1 means no count. It is used when the result is not a DataOutputCommandResult, as
            // with the failed result RunCommand builds from an exception.
            FinishedSearchOutput?.Invoke(result.Result, (result as DataOutputCommandResult)?.OutputCount ?? -1);
            return result;
        }

        /// <summary>
        /// Only DeleteAfter is taken from args; the file name and range come from the last search.
        /// </summary>
        public async Task<ICommandResult> ExecuteOutput(DataOutputCommandArgs args)
        {
            // This object is built on the calling thread before RunCommand, so a null _searchArgs
            // throws to the caller instead of giving a failed result. Path.Combine keeps a rooted
            // name as given and otherwise puts it under BaseDirectory: "out.csv" becomes
            // BaseDirectory + "out.csv".
            var executeArgs = new DataOutputCommandArgs
            {
                FileName = Path.Combine(BaseDirectory, _searchArgs.FileName),
                FromTime = _searchArgs.FromTime,
                ToTime = _searchArgs.ToTime,
                FromFirst = _searchArgs.FromFirst,
                ToLast = _searchArgs.ToLast,
                DeleteAfter = args.DeleteAfter,
            };
            var result = await RunCommand(() => new ExecuteOutputCommandParser().Execute(executeArgs));
            var outputResult = result as DataOutputCommandResult;
            if (result.Result && outputResult != null)
            {
                // The header is refreshed only on success, because DeleteAfter may have removed
                // the written records and changed the count and range.
                SetHeader((outputResult.HistoriesCount, outputResult.FirstDateTime, outputResult.LastDateTime));
            }
            FinishedExecuteOutput?.Invoke(result.Result, outputResult?.OutputCount ?? -1);
            return result;
        }

        public async Task<ICommandResult> SetDialCut(SetDialCutCommandArgs args)
        {
            // Any FileName the caller set is replaced, so the setting is always written to the
            // program's preference file.
            args.FileName = PreferenceFileName;
            var result = await RunCommand(() => new SetDialCutCommandParser().Execute(args));
            FinishedSetDialCut?.Invoke(result.Result);
            return result;
        }

        /// <summary>
        /// While a command runs, returns false and raises CompleteClosing once it has ended.
        /// </summary>
        public bool RequestClose()
        {
            // While a command runs, shutdown waits. RunCommand raises CompleteClosing when the
            // count reaches zero, after which another call reaches the shutdown below.
            if (_runningCommands > 0)
            {
                _closeRequested = true;
                return false;
            }
            // The timer is disposed before Terminate, so no new tick is scheduled once the store
            // is closed.
            _receiveTimer?.Dispose();
            _receiveTimer = null;
            DataAccess.Terminate();
            return true;
        }

        private async Task<ICommandResult> RunCommand(Func<ICommandResult> command)
        {
            // The command is counted before the task is queued, so RequestClose sees it even
            // before Task.Run starts it.
            Interlocked.Increment(ref _runningCommands);
            try
            {
                return await Task.Run(command);
            }
            catch (Exception exception)
            {
                Logger.Error($"command failure: {exception.Message}");
                // Every Exception ends here, so callers and events get a result object and never a
                // throw.
                return new DefaultCommandResult(false, exception.Message);
            }
            finally
            {
                // Only the command that brings the count to zero raises CompleteClosing, and the
                // flag is cleared first so a later close request starts fresh.
                if (Interlocked.Decrement(ref _runningCommands) == 0 && _closeRequested)
                {
                    _closeRequested = false;
                    CompleteClosing?.Invoke();
                }
            }
        }

        private void SetHeader((int Count, DateTime FirstTime, DateTime LastTime) state)
        {
            HeaderProperty.Count = state.Count;
            HeaderProperty.FromDateTime = state.FirstTime;
            HeaderProperty.LastDateTime = state.LastTime;
            UpdateHistoriesInformation?.Invoke();
        }

        /// <summary>
        /// Runs on the timer: stores the received records, adds their rows to a new table, and
        /// ends the session on a logout record.
        /// </summary>
        private void ReceiveHistories()
        {
            // A tick that fires while the previous one is still working returns at once instead of
            // blocking, so ticks never pile up or run two inserts at the same time.
            if (!Monitor.TryEnter(_receiveLocker))
            {
                return;
            }
            try
            {
                // ToList forces parsing now, inside the try, so a parsing error is caught and
                // reported below.
                var histories = BufferingHelper.Instance.TakeAway(ToHistories).ToList();
                // Logout notices are neither stored nor shown; only whether one is present matters
                // below.
                var records = histories.Where(history => !(history is LogoutInformation)).ToList();
                if (records.Count > 0)
                {
                    // The insert runs on this timer thread and not through RunCommand, so
                    // RequestClose does not count it. A result of any other type throws
                    // InvalidCastException, which is reported like a database failure.
                    var result = (InsertCommandResult)new InsertCommandParser().Execute(new InsertCommandArgs { Histories = records });
                    SetHeader((result.HistoriesCount, result.FirstDateTime, result.LastDateTime));
                    // Rows go into a copy, and the property is swapped only afterwards, so a grid
                    // bound to the old table never sees it change: 5 existing rows plus 3 new
                    // records give a new table of 8 rows.
                    var table = HistoriesViewTable.Copy();
                    // Records that ToView returns null for are stored but get no row.
                    foreach (var row in records.Select(HistoryViewFormatter.ToView).Where(row => row != null))
                    {
                        table.Rows.Add(row.ToArray());
                    }
                    HistoriesViewTable = table;
                    UpdateHistoriesView?.Invoke();
                }
                if (records.Count < histories.Count)
                {
                    // A logout notice ends the session after the batch is saved. The task is not
                    // awaited, so this tick returns while Logout runs and its result is dropped.
                    _ = Logout();
                }
            }
            catch (Exception exception)
            {
                Logger.Error($"receiving failure: {exception.Message}");
                // Any failure in this method, including parsing or formatting, shows the
                // database-access message.
                OccurredError?.Invoke(Texts.MES_ERROR_CANNOT_ACCESS_DATABASE);
            }
            finally
            {
                Monitor.Exit(_receiveLocker);
            }
        }

        private IEnumerable<IHistoryInformation> ToHistories(string text)
        {
            // RemoveEmptyEntries drops blank lines, so "A\n\nB\n" gives two lines and null gives
            // none. Each line is analyzed with the current dial-cut setting and the local time as
            // its receive time, and lines the analyzer returns null for are dropped.
            return (text ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => HistoryAnalyzer.AnalyzeHistoryInformation(line, Preference.DialCut, DateTime.Now))
                .Where(history => history != null);
        }
    }
}
