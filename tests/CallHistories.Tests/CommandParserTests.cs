/*
 * Runs the command parsers directly, without Controller, against the test database and a unit
 * listening locally. InsertRecords stores three sample records received one minute apart. The
 * output tests check the counts, the CSV text and what DeleteAfter leaves in the store. The other
 * tests cover the dial-cut file and login and logout. They also check that bad input gives a
 * failed result instead of an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Args;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Parts;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.CommandParser.Result;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences;
using Xunit;
using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;

namespace CallHistories.Tests
{
    public class CommandParserTests : DataBaseTest
    {
        /// <summary>
        /// Shares DataAccessTests' base time, which the expected CSV text below shows as 2024/03/15
        /// 09:00:00.
        /// </summary>
        private static readonly DateTime T0 = DataAccessTests.T0;

        /// <summary>
        /// Stores the outgoing, incoming and absense records, received a minute apart from T0.
        /// </summary>
        private static void InsertRecords()
        {
            // Select's index i sets the receive times to T0, T0+1 min and T0+2 min, so the first
            // time is T0 and the last is T0+2 min.
            var records = new[] { Records.Outgoing, Records.Incoming, Records.Absense }
                .Select((raw, i) => HistoryAnalyzer.AnalyzeHistoryInformation(raw, false, T0.AddMinutes(i)));
            var result = Assert.IsType<InsertCommandResult>(new InsertCommandParser().Execute(new InsertCommandArgs { Histories = records.ToList() }));
            // The count must be exactly 3, so this passes only if the store held no records
            // before.
            Assert.Equal((true, 3, T0, T0.AddMinutes(2)), (result.Result, result.HistoriesCount, result.FirstDateTime, result.LastDateTime));
        }

        [Fact]
        public void SearchOutput_CountsTheRange()
        {
            InsertRecords();
            // FromFirst up to T0+1 min covers the outgoing record (T0) and the incoming one (T0+1)
            // but not the absense one (T0+2), so the count is 2.
            var result = (DataOutputCommandResult)new SearchOutputCommandParser().Execute(new DataOutputCommandArgs { FromFirst = true, ToTime = T0.AddMinutes(1) });
            Assert.Equal((true, 2), (result.Result, result.OutputCount));
        }

        [Fact]
        public void ExecuteOutput_WritesShiftJisCsv_AndDeleteAfterRemovesOnlyTheWrittenRange()
        {
            InsertRecords();
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            try
            {
                // FromTime T0+1 with ToLast selects the incoming and absense records, so 2 are
                // written. DeleteAfter then removes them, leaving 1 record whose first and last
                // times are both T0.
                var result = (DataOutputCommandResult)new ExecuteOutputCommandParser().Execute(new DataOutputCommandArgs
                {
                    FileName = fileName,
                    FromTime = T0.AddMinutes(1),
                    ToLast = true,
                    DeleteAfter = true,
                });
                Assert.Equal((true, 2, 1, T0, T0), (result.Result, result.OutputCount, result.HistoriesCount, result.FirstDateTime, result.LastDateTime));

                string[] lines = File.ReadAllLines(fileName, Constant.OutputFileEncoding);
                // The header line is compared whole. Data rows are compared only on their first 24
                // characters, the first three fields plus a comma, e.g. "0,2024/03/15
                // 09:01:00,I,", and they must appear in receive-time order.
                Assert.Equal(Texts.CSV_HEADER_LINES.Concat(new[] { "0,2024/03/15 09:01:00,I,", "0,2024/03/15 09:02:00,R," }), lines.Select((line, i) => i == 0 ? line : line.Substring(0, 24)));
                // Reading the full time range shows that only the outgoing record's raw text
                // remains.
                Assert.Equal(new[] { Records.Outgoing }, DataAccess.Select(DateTime.MinValue, DateTime.MaxValue).Select(h => h.Raw));
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void SetDialCut_WritesTheSetting_AndAnUnwritablePathGivesFalse()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var preference = new Preference();
            try
            {
                Assert.True(new SetDialCutCommandParser().Execute(new SetDialCutCommandArgs { Enable = true, Preference = preference, FileName = fileName }).Result);
                Assert.True(JsonManager<Preference>.ReadJsonFile(fileName).DialCut);

                // The path lies in a random directory that does not exist, so the write fails; the
                // parser reports this as a false result instead of throwing.
                string unwritable = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "CallHistories.json");
                Assert.False(new SetDialCutCommandParser().Execute(new SetDialCutCommandArgs { Enable = false, Preference = preference, FileName = unwritable }).Result);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public async Task LoginAndLogout_TalkToTheUnit()
        {
            // FakeUnit answers "OK" to the password and sends no records.
            using (var unit = new FakeUnit("OK", new string[0]))
            {
                Assert.True(new LoginCommandParser().Execute(new LoginCommandArgs { RemoteName = "127.0.0.1", Password = "secret" }).Result);
                // Confirms that the unit received the password given at login.
                Assert.Equal("secret", await unit.Password);
                Assert.True(new LogoutCommandParser().Execute(null).Result);
                // Waits until the unit sees the connection that Logout closed.
                await Wait.For(unit.Closed);
            }
            // With no open connection UnitConnect.Logout returns false, so a second logout fails.
            Assert.False(new LogoutCommandParser().Execute(null).Result);
        }

        [Fact]
        public void Login_RefusedOrWithoutRemoteName_Fails()
        {
            using (new FakeUnit("NG", new string[0]))
            {
                Assert.False(new LoginCommandParser().Execute(new LoginCommandArgs { RemoteName = "127.0.0.1", Password = "wrong" }).Result);
            }
            // An empty RemoteName fails without reaching the unit and sets an ErrorReason.
            var noRemote = new LoginCommandParser().Execute(new LoginCommandArgs { RemoteName = "", Password = "secret" });
            Assert.False(noRemote.Result);
            Assert.NotNull(noRemote.ErrorReason);
        }

        [Fact]
        public void WrongArgsType_GivesAFailedResult()
        {
            // Login args passed to the insert parser give a failed result with a reason, not an
            // exception.
            var result = new InsertCommandParser().Execute(new LoginCommandArgs());
            Assert.False(result.Result);
            Assert.NotNull(result.ErrorReason);
        }
    }
}
