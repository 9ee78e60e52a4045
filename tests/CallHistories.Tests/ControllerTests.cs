/*
 * Exercises the process-wide Controller singleton the way the pages use it: searching and then
 * running a CSV output, saving the dial-cut preference, logging in and out against a FakeUnit on
 * loopback, and asking to close while a command is still running. Each test subscribes handlers to
 * Controller events and turns them into TaskCompletionSource tasks. It awaits those tasks through
 * Wait.For, which has a timeout, and unsubscribes in finally because the Controller outlives every
 * test. DataBaseTest's constructor points DataAccess at a fresh database, so the shared Controller
 * reads and writes each test's own store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences;
using Xunit;
using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;

namespace CallHistories.Tests
{
    /// <summary>
    /// Drives the Controller as the pages do; each test points DataAccess at its own database
    /// after the Controller has made itself.
    /// </summary>
    public class ControllerTests : DataBaseTest
    {
        /// <summary>
        /// One static instance is shared by all tests, so every handler or preference a test
        /// changes must be undone or it leaks into later tests.
        /// </summary>
        private static readonly Controller _controller = Controller.Instance;
        /// <summary>
        /// Reuses DataAccessTests.T0, so stored receive times line up with the ranges asserted
        /// here.
        /// </summary>
        private static readonly DateTime T0 = DataAccessTests.T0;
        /// <summary>
        /// The loopback address matches FakeUnit, which listens on IPAddress.Loopback at the unit
        /// port. The fake's answer does not depend on the password it reads.
        /// </summary>
        private static readonly LoginCommandArgs Login = new LoginCommandArgs { RemoteName = "127.0.0.1", Password = "secret" };

        [Fact]
        public async Task SearchThenExecute_WritesTheCsvIntoTheProgramFolder()
        {
            // Stores three records received at T0, T0+1 min and T0+2 min.
            Records.Store(T0);
            var finished = new TaskCompletionSource<(bool, int)>();
            // TrySetResult is used so that a second raise of the event cannot throw.
            Action<bool, int> onFinished = (result, count) => finished.TrySetResult((result, count));
            _controller.FinishedExecuteOutput += onFinished;
            // Only a bare file name is given to SearchOutput, and the CSV is expected in the
            // program's base directory.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "controller-test.csv");
            try
            {
                // FromFirst together with ToLast selects the whole stored range, which here is all
                // three records.
                Assert.True((await _controller.SearchOutput(new DataOutputCommandArgs { FileName = "controller-test.csv", FromFirst = true, ToLast = true })).Result);
                // Only DeleteAfter is passed here; the file name and range come from the preceding
                // SearchOutput, so the search must run first.
                await _controller.ExecuteOutput(new DataOutputCommandArgs { DeleteAfter = false });
                // The finished event reports success and a count of 3, one for each stored record.
                Assert.Equal((true, 3), await Wait.For(finished.Task));
                // Three records give four lines in the file, one more than the record count.
                Assert.Equal(4, File.ReadAllLines(fileName, Constant.OutputFileEncoding).Length);
                // With DeleteAfter false, all three rows stay in the database.
                Assert.Equal(3, DataAccess.Count(DateTime.MinValue, DateTime.MaxValue));
            }
            finally
            {
                _controller.FinishedExecuteOutput -= onFinished;
                File.Delete(fileName);
            }
        }

        [Fact]
        public async Task ExecuteWithDeleteAfter_RemovesTheRange_AndTheHeaderFollows()
        {
            // Records land at T0, T0+1 and T0+2.
            Records.Store(T0);
            var searched = new TaskCompletionSource<int>();
            var finished = new TaskCompletionSource<int>();
            Action<bool, int> onSearched = (result, count) => searched.TrySetResult(count);
            Action<bool, int> onFinished = (result, count) => finished.TrySetResult(count);
            _controller.FinishedSearchOutput += onSearched;
            _controller.FinishedExecuteOutput += onFinished;
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "controller-delete.csv");
            try
            {
                // FromTime T0+1 up to the last record covers the rows at T0+1 and T0+2, giving a
                // count of 2.
                await _controller.SearchOutput(new DataOutputCommandArgs { FileName = "controller-delete.csv", FromTime = T0.AddMinutes(1), ToLast = true });
                // The count is taken from the FinishedSearchOutput event, not from the returned
                // result.
                Assert.Equal(2, await Wait.For(searched.Task));
                await _controller.ExecuteOutput(new DataOutputCommandArgs { DeleteAfter = true });
                Assert.Equal(2, await Wait.For(finished.Task));
                // Two exported records give three lines in the file.
                Assert.Equal(3, File.ReadAllLines(fileName, Constant.OutputFileEncoding).Length);
                // Deleting T0+1 and T0+2 leaves only the T0 row, so the header shows a count of 1
                // with both first and last at T0.
                Assert.Equal((1, T0, T0), (_controller.HeaderProperty.Count, _controller.HeaderProperty.FromDateTime, _controller.HeaderProperty.LastDateTime));
            }
            finally
            {
                _controller.FinishedSearchOutput -= onSearched;
                _controller.FinishedExecuteOutput -= onFinished;
                File.Delete(fileName);
            }
        }

        [Fact]
        public async Task SetDialCut_WritesCallHistoriesJson()
        {
            // The preference file is read back from the program's base directory.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CallHistories.json");
            // The Controller's own Preference object is passed in, and the value is checked on
            // disk rather than in memory.
            Assert.True((await _controller.SetDialCut(new SetDialCutCommandArgs { Enable = true, Preference = _controller.Preference })).Result);
            Assert.True(JsonManager<Preference>.ReadJsonFile(fileName).DialCut);
            // Switching it back leaves the file with DialCut false for later tests.
            Assert.True((await _controller.SetDialCut(new SetDialCutCommandArgs { Enable = false, Preference = _controller.Preference })).Result);
            Assert.False(JsonManager<Preference>.ReadJsonFile(fileName).DialCut);
        }

        [Fact]
        public async Task ReceivedRecords_AreStoredMaskedAndShown_AndALogoutRecordEndsTheSession()
        {
            // Turns on masking in the shared in-memory preference; the finally block turns it off
            // again.
            _controller.Preference.DialCut = true;
            var loggedOut = new TaskCompletionSource<bool>();
            // Only a change to logged-out completes the task; the login itself raises true first.
            Action<bool> onLoginStatus = isLogin => { if (!isLogin) loggedOut.TrySetResult(true); };
            _controller.ChangeLoginStatus += onLoginStatus;
            try
            {
                // The fake answers OK, then sends one outgoing record followed by a logout record.
                using (var unit = new FakeUnit("OK", new[] { Records.Outgoing, Records.Logout }))
                {
                    // Login returns once OK is read; the two records arrive after that.
                    Assert.True((await _controller.Login(Login)).Result);
                    // The logout record ends the session, which raises ChangeLoginStatus(false).
                    await Wait.For(loggedOut.Task);
                    // Closed completes when the fake's one-byte read returns, which happens once
                    // the client side shuts the connection.
                    await Wait.For(unit.Closed);
                }
                // Records.Outgoing holds 0451234567 at offset 69, and with DialCut on it is stored
                // as 045123****. Single shows the logout record was not stored.
                Assert.Contains("045123****", DataAccess.Select(DateTime.MinValue, DateTime.MaxValue).Single().Raw);
                Assert.Equal(1, _controller.HeaderProperty.Count);
                DataTable table = _controller.HistoriesViewTable;
                // The newest table row shows the outgoing kind text in column 0 and the masked
                // number in column 3.
                Assert.Equal((Texts.VIEW_INFO_O, "045123****"), (table.Rows[table.Rows.Count - 1][0], table.Rows[table.Rows.Count - 1][3]));
            }
            finally
            {
                _controller.ChangeLoginStatus -= onLoginStatus;
                _controller.Preference.DialCut = false;
            }
        }

        [Fact]
        public async Task Logout_ClosesTheConnection_AndShowsTheBlankPage()
        {
            // Collects every page change, in the order the pages are requested.
            var pages = new List<Constant.ViewType>();
            Action<Constant.ViewType> onChangePage = pages.Add;
            _controller.ChangePage += onChangePage;
            try
            {
                // The fake accepts the login and sends no records.
                using (var unit = new FakeUnit("OK", new string[0]))
                {
                    await _controller.Login(Login);
                    Assert.True((await _controller.Logout()).Result);
                    await Wait.For(unit.Closed);
                }
                // Login asks for the Histories page and Logout then asks for Blank, with nothing
                // in between.
                Assert.Equal(new List<Constant.ViewType> { Constant.ViewType.Histories, Constant.ViewType.Blank }, pages);
            }
            finally
            {
                _controller.ChangePage -= onChangePage;
            }
        }

        [Fact]
        public async Task RefusedLogin_AsksForTheLoginErrorPage()
        {
            var pages = new List<Constant.ViewType>();
            Action<Constant.ViewType> onChangePage = pages.Add;
            _controller.ChangePage += onChangePage;
            try
            {
                using (new FakeUnit("NG", new string[0]))
                {
                    // An NG answer makes Login return false.
                    Assert.False((await _controller.Login(Login)).Result);
                }
                // A refused login requests only the LoginError page, never Histories.
                Assert.Equal(new List<Constant.ViewType> { Constant.ViewType.LoginError }, pages);
            }
            finally
            {
                _controller.ChangePage -= onChangePage;
            }
        }

        [Fact]
        public async Task RequestClose_WaitsForARunningCommand()
        {
            var closing = new TaskCompletionSource<bool>();
            Action onCompleteClosing = () => closing.TrySetResult(true);
            _controller.CompleteClosing += onCompleteClosing;
            var answer = new TaskCompletionSource<bool>();
            try
            {
                // The gate holds back the fake's answer, so Login stays running until the test
                // releases it.
                using (new FakeUnit("NG", new string[0], answer.Task))
                {
                    // Left unawaited so the command is still in progress when RequestClose is
                    // called.
                    var login = _controller.Login(Login);
                    // RequestClose refuses, returning false, while a command is running.
                    Assert.False(_controller.RequestClose());
                    // Releasing the gate lets the NG answer through, which ends the Login command.
                    answer.SetResult(true);
                    await login;
                    // The close asked for during the command completes after the command ends,
                    // raising CompleteClosing.
                    await Wait.For(closing.Task);
                }
                // With no command running, RequestClose returns true at once.
                Assert.True(_controller.RequestClose());
            }
            finally
            {
                _controller.CompleteClosing -= onCompleteClosing;
            }
        }
    }
}
