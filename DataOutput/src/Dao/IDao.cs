using System.Collections.Generic;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;

namespace Jp.Co.Talvolia.Alpha.CallHistories.DataOutput.Dao
{
    /// <summary>
    /// DAOインターフェイス
    /// </summary>
    internal interface IDao
    {
        /// <summary>
        /// データ出力処理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool Write(string fileName, IEnumerable<IHistoryInformation> value);
    }
}
