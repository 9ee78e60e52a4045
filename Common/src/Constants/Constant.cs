/*
 * Holds shared limits, the unit's port, the CSV output encoding and the page kinds. The overflow
 * warning threshold is 30,000 below the stored-record limit, and the figure is also written out in
 * Texts.MES_WARN_OVERFLOW, so both must change together.
 */
using System.Text;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants
{
    /// <summary>
    /// 定数定義クラスです。
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// DBに保存する通話履歴の上限件数です。超えた場合はDeleteCountHistories件の古い履歴を削除します。
        /// </summary>
        public const int HistoriesDBMax = 150000;

        /// <summary>
        /// 上限を超えた時に削除する古い通話履歴の件数です。
        /// </summary>
        public const int DeleteCountHistories = 1000;

        /// <summary>
        /// この件数を超えるとヘッダに警告を表示します。
        /// </summary>
        public const int ThresholdOverflowHistories = 120000;

        /// <summary>
        /// 主装置のTCPポート番号です。
        /// </summary>
        public const int UnitConnectPort = 50000;

        /// <summary>
        /// CSV出力ファイルの文字コードです。
        /// </summary>
        public static readonly Encoding OutputFileEncoding = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 画面の種類です。Blankには画面がなく、パネルが空になります。
        /// </summary>
        public enum ViewType
        {
            /// <summary>
            /// Controller selects Blank when no session is logged in, through ShowBlankPage and
            /// ShowHistoriesOrBlankPage.
            /// </summary>
            Blank,
            Login,
            LoginError,
            Histories,
            FileOutputSearch,
            FileOutputExecute,
            FileOutputFinish,
            DialCutSetting,
        }
    }
}
