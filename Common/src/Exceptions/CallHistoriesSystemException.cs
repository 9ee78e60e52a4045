/*
 * Signals a failure caused by the environment, such as a file or the database.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Exceptions
{
    /// <summary>
    /// 環境(ファイル、DB)に起因する例外です。
    /// </summary>
    public class CallHistoriesSystemException : Exception
    {
        public CallHistoriesSystemException(string message) : base(message)
        {
        }
    }
}
