/*
 * Signals a failed search or update of the stored records, carrying only a message.
 */
using System;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Exceptions
{
    /// <summary>
    /// 業務処理(DBの検索・更新)の失敗を表す例外です。
    /// </summary>
    public class CallHistoriesBusinessException : Exception
    {
        public CallHistoriesBusinessException(string message) : base(message)
        {
        }
    }
}
