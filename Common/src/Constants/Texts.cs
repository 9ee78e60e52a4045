/*
 * Holds the user-visible Japanese strings: record-kind and line-kind labels, device-management
 * reasons, the grid's column titles, the 16-column CSV header and message texts. The letter after
 * VIEW_INFO_ matches the HistoriesId codes O, I, R and M. Controller builds the grid columns from
 * VIEW_COLUMN_TITLES, and the tests read back CSV_HEADER_LINES as the first line of an output
 * file.
 */
namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants
{
    /// <summary>
    /// 画面、メッセージ、CSVに出力する文字列の定義クラスです。
    /// </summary>
    public static class Texts
    {
        // 履歴の種別
        public const string VIEW_INFO_O = "外線発信";
        public const string VIEW_INFO_I = "外線着信";
        public const string VIEW_INFO_R = "着信不応";
        public const string VIEW_INFO_M = "装置管理";

        // 回線の種別
        public const string VIEW_TYPE_T = "内線";
        public const string VIEW_TYPE_L = "外線";
        public const string VIEW_TYPE_O = "相手番号";
        public const string VIEW_TYPE_I = "IP";
        public const string VIEW_TYPE_K = "構内";
        public const string VIEW_TYPE_M = "保守";

        // 装置管理の理由
        public const string VIEW_MASTER_01 = "電源投入";
        /// <summary>
        /// The suffix is the two-digit ReasonId of a MasterMachineInfomation; 03 is the only reason
        /// that also carries BeforeTime.
        /// </summary>
        public const string VIEW_MASTER_02 = "リセット";
        public const string VIEW_MASTER_03 = "時刻変更";
        public const string VIEW_MASTER_04 = "履歴消去";
        public const string VIEW_MASTER_05 = "履歴あふれ";

        /// <summary>
        /// 通話履歴一覧の列名です(HistoryViewFormatter.ToViewの7行に対応)。
        /// </summary>
        public static readonly string[] VIEW_COLUMN_TITLES = { "種別", "日時", "内線・回線", "相手番号", "通話時間", "外線番号", "キャリア" };

        /// <summary>
        /// CSVのヘッダ行です(16列)。
        /// </summary>
        public static readonly string[] CSV_HEADER_LINES =
        {
            "区分,受信日時,履歴種別,通番,日時,データ1,データ2,データ3,データ4,データ5,データ6,データ7,データ8,データ9,データ10,データ11",
        };

        public const string LABEL_NO_DATA_FROM_DATE = "データなし";
        /// <summary>
        /// DateTime format: 2024-03-15 gives "2024年03月15日".
        /// </summary>
        public const string FORMAT_HISTORIES_FROM_DATE = "yyyy年MM月dd日";

        public const string MESSAGE_BOX_CAPTION = "通話履歴表示";
        public const string MES_LOGIN = "ログイン";
        public const string MES_LOGOUT = "ログアウト";
        public const string MES_LISTENING = "通話履歴取得中";
        /// <summary>
        /// The 120,000 here is written out by hand and must match
        /// Constant.ThresholdOverflowHistories.
        /// </summary>
        public const string MES_WARN_OVERFLOW = "蓄積件数が120,000件超えました。ファイル出力してください。";
        public const string MES_FORM_CLOSING_IN_LOGIN = "ログイン中は終了できません。ログアウトしてください。";
        public const string MES_ERROR_CANNOT_ACCESS_DATABASE = "データベースにアクセスできません。";
        public const string MES_INVALID_IP_ADDRESS = "IPアドレスが正しくありません。";
        public const string MES_INVALID_PASSWORD = "パスワードには半角英数記号を入力してください。";
        public const string MES_FILE_OUTPUT_FAILURE = "ファイル出力に失敗しました。";
        public const string MES_DIAL_CUT_SETTING_FAILURE = "ダイヤルカットの設定に失敗しました。";
        public const string MES_CONFIRM_DELETE_DATA = "出力したデータを削除します。よろしいですか？";
        public const string MES_NO_INPUT_FILE_NAME = "ファイル名を入力してください。";
        public const string MES_TOO_LONG_FILE_NAME = "ファイル名が長すぎます。";
        public const string MES_INVALID_CHAR_FILE_NAME = "ファイル名に使用できない文字が含まれています。";
        /// <summary>
        /// This text and MES_INVALID_VALUE_DATETIME begin mid-sentence, so a field label is placed
        /// in front of them.
        /// </summary>
        public const string MES_NO_INPUT_DATETIME = "を入力してください。";
        public const string MES_INVALID_CHAR_DATETIME = "日時には半角数字を入力してください。";
        public const string MES_INVALID_VALUE_DATETIME = "が正しい日時ではありません。";
        public const string MES_FROM_TIME_AFTER_TO = "開始日時が終了日時より後になっています。";
        public const string MES_TO_TIME_BEFORE_FIRST_SAVE = "終了日時が保存開始日時より前になっています。";
        public const string MES_FROM_TIME_AFTER_LAST_SAVE = "開始日時が最後に保存した日時より後になっています。";
    }
}
