namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories
{
    /// <summary>
    /// 主装置からのログアウト通知です。
    /// </summary>
    public class LogoutInformation : HistoryInformation
    {
    }
}
