namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences
{
    /// <summary>
    /// ソフトウェアの設定情報です(CallHistories.json)。
    /// </summary>
    public class Preference
    {
        /// <summary>
        /// ダイヤルカットが有効な場合はtrueです。
        /// </summary>
        public bool DialCut { get; set; }
    }
}
