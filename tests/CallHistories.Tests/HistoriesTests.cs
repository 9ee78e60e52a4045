/*
 * Feeds fixed-width records from Records through HistoryAnalyzer and checks the typed result,
 * dial-cut masking, and that malformed records give null. It also checks how HistoryViewFormatter
 * and HistoryCsvFormatter show parsed values and values that cannot be parsed. The caller supplies
 * the receive time; it is not taken from the record.
 */
using System;
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.Formatter;
using Xunit;

namespace CallHistories.Tests
{
    public class HistoriesTests
    {
        /// <summary>
        /// Passed as the receive time; it shows up as CSV column 1, "2024/03/15 12:00:00".
        /// </summary>
        private static readonly DateTime Received = new DateTime(2024, 3, 15, 12, 0, 0);

        private static T Analyze<T>(string raw, bool dialCut = false) where T : class
        {
            // Assert.IsType fails the test on null or any other type, and returns the value
            // already cast.
            return Assert.IsType<T>(HistoryAnalyzer.AnalyzeHistoryInformation(raw, dialCut, Received));
        }

        [Fact]
        public void Outgoing_FieldsAreReadFromTheirOffsets()
        {
            var o = Analyze<OutgoingInformation>(Records.Outgoing);
            Assert.Equal(Received, o.ReceiveTime);
            Assert.Equal(("O", "0001"), (o.HistoriesId, o.SerialNumber));
            // The time 240315093000, placed at offset 16 by Records.Make after the 11-character
            // prefix, the id and 0001, is read as yyMMddHHmmss.
            Assert.Equal(new DateTime(2024, 3, 15, 9, 30, 0), o.StartTalkTime);
            Assert.Equal(("T", "0101", "001"), (o.ChargerId, o.ChargerManageNumber, o.ChargerGroupNumber));
            Assert.Equal(("T", "0101", "201", "0312345678"), (o.CallerManageId, o.CallerNumber, o.CallerExtensionNumber, o.CallerSendingNumber));
            Assert.Equal("0451234567", o.OutgoingNumber);
            // The field 253015 at offset 101 reads as 25 h 30 m 15 s, which is 1 day 01:30:15.
            Assert.Equal(new TimeSpan(1, 1, 30, 15), o.TalkTime);
            Assert.Equal(("001", "01"), (o.ExternalNumber, o.Carrier));
            Assert.Equal(Records.Outgoing, o.Raw);
        }

        [Fact]
        public void IncomingAbsenseAndMaster_FieldsAreReadFromTheirOffsets()
        {
            var i = Analyze<IncomingInformation>(Records.Incoming);
            // The 11 characters at offset 28 fill only the manage id and number; the padding
            // spaces after them read as an empty extension.
            Assert.Equal(("O", "0312340000", ""), (i.CalleeManageId, i.CalleeNumber, i.CalleeExtensionNumber));
            Assert.Equal(("0661234567", "002", "0312349999"), (i.Opposite, i.ExternalNumber, i.IncomingNumber));
            Assert.Equal(new TimeSpan(0, 2, 45), i.TalkTime);

            var r = Analyze<AbsenseInformation>(Records.Absense);
            Assert.Equal(new DateTime(2024, 3, 15, 10, 0, 0), r.IncomingTime);
            Assert.Equal(("T", "0103", "203"), (r.CalleeManageId, r.CalleeNumber, r.CalleeExtensionNumber));
            Assert.Equal(("09012345678", "003", "0312340001", "001"), (r.Opposite, r.ExternalNumber, r.IncomingNumber, r.DiscardReason));
            // The field 000020 gives 20 seconds of ringing.
            Assert.Equal(TimeSpan.FromSeconds(20), r.RingerTime);

            var m = Analyze<MasterMachineInfomation>(Records.Master);
            Assert.Equal("03", m.ReasonId);
            Assert.Equal(new DateTime(2024, 3, 15, 10, 15, 0), m.Time);
            // BeforeTime comes from 240315080000 at offset 30.
            Assert.Equal(new DateTime(2024, 3, 15, 8, 0, 0), m.BeforeTime);

            // The logout record is far shorter than 158 characters, yet it still gives a
            // LogoutInformation.
            Assert.Equal("X", Analyze<LogoutInformation>(Records.Logout).HistoriesId);
        }

        [Fact]
        public void DialCut_MasksTheLastFourDigitsInTheValueAndInRaw()
        {
            var o = Analyze<OutgoingInformation>(Records.Outgoing, true);
            Assert.Equal(("031234****", "045123****"), (o.CallerSendingNumber, o.OutgoingNumber));
            // Raw is masked in place. Offset 45 is the sending number, after the 9 characters
            // "T0101201 " that start at 36, and offset 69 is the outgoing number.
            Assert.Equal("031234****", o.Raw.Substring(45, 10));
            Assert.Equal("045123****", o.Raw.Substring(69, 10));
            // Masking replaces characters without changing the length.
            Assert.Equal(Records.Outgoing.Length, o.Raw.Length);

            var i = Analyze<IncomingInformation>(Records.Incoming, true);
            Assert.Equal(("031234****", "066123****", "031234****"), (i.CalleeNumber, i.Opposite, i.IncomingNumber));
            // Offset 29 is the callee number, just after the one-character manage id at 28.
            Assert.Equal("031234****", i.Raw.Substring(29, 10));
        }

        [Theory]
        [InlineData("")]
        [InlineData("0001")]
        [InlineData("00010093001O0001")]
        [InlineData("Z")]
        [InlineData("N")]
        [InlineData("D")]
        public void WrongLengthUnknownOrUnsupportedRecords_GiveNull(string raw)
        {
            // Single letters are built into full-length records, so only the id is wrong. The
            // longer cases are simply too short.
            if (raw.Length == 1)
            {
                raw = Records.Make(raw, "240315093000");
            }
            Assert.Null(HistoryAnalyzer.AnalyzeHistoryInformation(raw, false, Received));
        }

        [Fact]
        public void BadTimes_AreMinValue_AndTheViewAndCsvShowTheRawDigits()
        {
            // Swaps the 12-character start time at offset 16 for one ending in A, and the talk
            // time at 101 for 256015, whose 60 minutes are out of range. The offsets are 16+12=28,
            // 28+73=101 and 101+6=107.
            string raw = Records.Outgoing.Substring(0, 16) + "24031509300A" + Records.Outgoing.Substring(28, 73) + "256015" + Records.Outgoing.Substring(107);
            var o = Analyze<OutgoingInformation>(raw);
            // Fields that cannot be parsed come back as MinValue.
            Assert.Equal((DateTime.MinValue, TimeSpan.MinValue), (o.StartTalkTime, o.TalkTime));

            var view = HistoryViewFormatter.ToView(o);
            // The view then formats the raw digits with separators instead of the parsed value.
            Assert.Equal(("2024/03/15 09:30:0A", "25:60:15"), (view[1], view[4]));
            var csv = HistoryCsvFormatter.ToCsv(o).Split(',');
            // The CSV does the same, in columns 4 and 13.
            Assert.Equal(("2024/03/15 09:30:0A", "25:60:15"), (csv[4], csv[13]));
        }

        [Fact]
        public void ParsedValues_AreShownAsTheirRawDigitsWouldBe()
        {
            var view = HistoryViewFormatter.ToView(Analyze<OutgoingInformation>(Records.Outgoing));
            // A parsed talk time of 1.01:30:15 is shown as 25:30:15, with hours past 24, the same
            // as the raw digits.
            Assert.Equal(("2024/03/15 09:30:00", "25:30:15"), (view[1], view[4]));
        }

        [Theory]
        [InlineData("O")]
        [InlineData("I")]
        [InlineData("R")]
        [InlineData("M")]
        public void EachKind_GivesSevenViewRowsAndSixteenCsvColumns(string kind)
        {
            string raw = kind == "O" ? Records.Outgoing : kind == "I" ? Records.Incoming : kind == "R" ? Records.Absense : Records.Master;
            var history = HistoryAnalyzer.AnalyzeHistoryInformation(raw, false, Received);
            Assert.Equal(7, HistoryViewFormatter.ToView(history).Count);
            string[] columns = HistoryCsvFormatter.ToCsv(history).Split(',');
            Assert.Equal(16, columns.Length);
            // Column 0 is "0", column 1 is the receive time and column 2 is the record's kind id.
            Assert.Equal(("0", "2024/03/15 12:00:00", kind), (columns[0], columns[1], columns[2]));
        }
    }
}
