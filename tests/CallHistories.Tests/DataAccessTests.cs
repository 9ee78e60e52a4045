/*
 * Checks DataAccess on a fresh database per test. It covers trimming the oldest rows past a
 * maximum, inclusive time ranges in which DateTime.MinValue and MaxValue act as open ends, and the
 * result of CountFirstLast on an empty store.
 */
using System;
using System.Linq;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Xunit;
using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;

namespace CallHistories.Tests
{
    public class DataAccessTests : DataBaseTest
    {
        /// <summary>
        /// Fixed base time, also used by ControllerTests.
        /// </summary>
        internal static readonly DateTime T0 = new DateTime(2024, 3, 15, 9, 0, 0);

        /// <summary>
        /// Stores one record a minute from T0, the i-th with Raw "raw{i}".
        /// </summary>
        internal static void InsertMinutes(int from, int count, int max = 1000, int deleteCount = 10)
        {
            // max and deleteCount go straight to Insert. The defaults of 1000 and 10 keep small
            // tests well under the limit.
            DataAccess.Insert(Enumerable.Range(from, count).Select(i => new UnidentifiedInformation { ReceiveTime = T0.AddMinutes(i), Raw = $"raw{i}" }), max, deleteCount);
        }

        [Fact]
        public void InsertPastTheMaximum_TrimsTheOldestRows()
        {
            // Five rows with a maximum of five, so nothing is trimmed.
            InsertMinutes(0, 5, 5, 2);
            Assert.Equal((5, T0, T0.AddMinutes(4)), DataAccess.CountFirstLast());

            // A sixth row exceeds the maximum of 5, so the oldest 2 go: 6−2 leaves 4 rows, from
            // T0+2 to T0+5.
            InsertMinutes(5, 1, 5, 2);
            Assert.Equal((4, T0.AddMinutes(2), T0.AddMinutes(5)), DataAccess.CountFirstLast());
        }

        [Fact]
        public void CountSelectAndDelete_TakeBoundedAndOpenRanges()
        {
            InsertMinutes(0, 5);
            // Both bounds are inclusive, so minutes 1, 2 and 3 give 3.
            Assert.Equal(3, DataAccess.Count(T0.AddMinutes(1), T0.AddMinutes(3)));
            // A MinValue lower bound counts from the start, taking minutes 0 and 1.
            Assert.Equal(2, DataAccess.Count(DateTime.MinValue, T0.AddMinutes(1)));
            Assert.Equal(2, DataAccess.Count(T0.AddMinutes(3), DateTime.MaxValue));
            Assert.Equal(5, DataAccess.Count(DateTime.MinValue, DateTime.MaxValue));

            var selected = DataAccess.Select(T0.AddMinutes(1), T0.AddMinutes(3)).ToList();
            Assert.Equal(new[] { "raw1", "raw2", "raw3" }, selected.Select(h => h.Raw));
            Assert.Equal(T0.AddMinutes(1), selected[0].ReceiveTime);
            Assert.Equal(new[] { "raw3", "raw4" }, DataAccess.Select(T0.AddMinutes(3), DateTime.MaxValue).Select(h => h.Raw));

            // Deletes minutes 1 to 3 inclusive, leaving raw0 and raw4.
            DataAccess.Delete(T0.AddMinutes(1), T0.AddMinutes(3));
            Assert.Equal(new[] { "raw0", "raw4" }, DataAccess.Select(DateTime.MinValue, DateTime.MaxValue).Select(h => h.Raw));
            // The inclusive upper bound T0 removes raw0.
            DataAccess.Delete(DateTime.MinValue, T0);
            Assert.Equal(new[] { "raw4" }, DataAccess.Select(DateTime.MinValue, DateTime.MaxValue).Select(h => h.Raw));
        }

        [Fact]
        public void CountFirstLast_OfAnEmptyStore_IsAnOpenRange()
        {
            // An empty store reports a count of 0 with MinValue and MaxValue as first and last.
            Assert.Equal((0, DateTime.MinValue, DateTime.MaxValue), DataAccess.CountFirstLast());
        }
    }
}
