using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Xunit;
using DataAccess = Jp.Co.Talvolia.Alpha.CallHistories.DataAccess.DataAccess;

// DataAccess and the Controller are process-wide, and the fake unit takes the unit's port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallHistories.Tests
{
    /// <summary>
    /// Records laid out as HistoryAnalyzer reads them: 158 characters, length field 0093.
    /// </summary>
    internal static class Records
    {
        internal static string Make(string id, string time, params (int Offset, string Value)[] fields)
        {
            var raw = new StringBuilder(("00010093001" + id + "0001" + time).PadRight(158));
            foreach (var (offset, value) in fields)
            {
                raw.Remove(offset, value.Length).Insert(offset, value);
            }
            return raw.ToString();
        }

        internal static readonly string Outgoing = Make("O", "240315093000",
            (28, "T0101001"), (36, "T0101201 0312345678"), (69, "0451234567"), (101, "253015"), (107, "001"), (119, "01"));
        internal static readonly string Incoming = Make("I", "240315094500",
            (28, "O0312340000"), (61, "0661234567"), (93, "000245"), (99, "002"), (111, "0312349999"));
        internal static readonly string Absense = Make("R", "240315100000",
            (28, "T0103203"), (61, "09012345678"), (93, "000020"), (99, "003"), (102, "0312340001"), (134, "001"));
        internal static readonly string Master = Make("M", "240315101500", (28, "03"), (30, "240315080000"));
        internal static readonly string Logout = "00010001001X";

        /// <summary>
        /// Stores the outgoing, incoming and absense records as received a minute apart from first.
        /// </summary>
        internal static void Store(DateTime first)
        {
            DataAccess.Insert(new[] { Outgoing, Incoming, Absense }.Select((raw, i) => new UnidentifiedInformation { ReceiveTime = first.AddMinutes(i), Raw = raw }), 1000, 10);
        }
    }

    /// <summary>
    /// Each test gets an empty database file of its own.
    /// </summary>
    public abstract class DataBaseTest : IDisposable
    {
        protected readonly string DataBaseFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        protected DataBaseTest()
        {
            DataAccess.DataBaseFileName = DataBaseFile;
            DataAccess.Initialize();
        }

        public void Dispose()
        {
            DataAccess.Terminate();
            File.Delete(DataBaseFile);
        }
    }

    /// <summary>
    /// A main unit on 127.0.0.1 for one client: answers the password line, sends its lines, then
    /// waits until the client closes.
    /// </summary>
    internal sealed class FakeUnit : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, Constant.UnitConnectPort);
        internal Task<string> Password { get; }
        internal Task<int> Closed { get; }

        /// <summary>
        /// The answer waits for gate, when one is given.
        /// </summary>
        internal FakeUnit(string answer, string[] lines, Task gate = null)
        {
            _listener.Start();
            var accepted = _listener.AcceptTcpClientAsync();
            Password = accepted.ContinueWith(client =>
            {
                var stream = client.Result.GetStream();
                string password = new StreamReader(stream, Encoding.ASCII).ReadLine();
                gate?.Wait();
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine(answer);
                foreach (string line in lines)
                {
                    writer.WriteLine(line);
                }
                return password;
            });
            Closed = Password.ContinueWith(_ => accepted.Result.GetStream().Read(new byte[1], 0, 1));
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }

    internal static class Wait
    {
        /// <summary>
        /// Waits for the task, failing after a few seconds.
        /// </summary>
        internal static async Task<T> For<T>(Task<T> task)
        {
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(10))));
            return await task;
        }
    }
}
