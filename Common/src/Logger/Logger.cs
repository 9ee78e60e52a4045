/*
 * Appends one line per call to a log file beside the executable; each line holds the local time to
 * the millisecond, a level tag and the message.
 */
using System;
using System.IO;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger
{
    /// <summary>
    /// Writes timestamped lines to CallHistories.log in the program's folder.
    /// </summary>
    public static class Logger
    {
        private static readonly string LogFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CallHistories.log");
        private static readonly object _locker = new object();

        public static void Debug(string message) => Write("DEBUG", message);
        public static void Info(string message) => Write("INFO", message);
        public static void Warn(string message) => Write("WARN", message);
        public static void Error(string message) => Write("ERROR", message);

        /// <summary>
        /// The lock stops lines from the timer, receive and command threads from interleaving
        /// within this process; an I/O error is thrown to the caller.
        /// </summary>
        private static void Write(string level, string message)
        {
            lock (_locker)
            {
                File.AppendAllText(LogFileName, $"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}");
            }
        }
    }
}
