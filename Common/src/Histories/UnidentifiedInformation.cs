namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// DBから読み出した、種別を解析していない履歴情報です。
    /// </summary>
    public class UnidentifiedInformation : HistoryInformation
    {
        /// <summary>
        /// DB上のIdを取得・設定します。
        /// </summary>
        public long DbIndex { get; set; }
    }
}
