namespace CompareTool.Progress
{
    /// <summary>
    /// A single progress message, with FileNo, TargetType and Value set only as far as ReportType
    /// needs them; fields that are not used are left null.
    /// </summary>
    public class ReportProgressValue
    {
        /// <summary>
        /// 報告するプログレスの種類
        /// </summary>
        public enum ReportTypeEnum
        {
            /// <summary>
            /// 初期値
            /// </summary>
            Initialize,
            /// <summary>
            /// 進捗率報告に使うProgressBar_現在値
            /// </summary>
            CurrrentValue,
            /// <summary>
            /// 進捗率報告に使うProgressBar_最大値
            /// </summary>
            MaxValue,
            /// <summary>
            /// 進捗率報告のテキスト
            /// </summary>
            StatusText
        }

        /// <summary>
        /// 報告するオブジェクトの種類
        /// </summary>
        public enum ReportTargetTypeEnum
        {
            /// <summary>
            /// フォーム
            /// </summary>
            Form,
            /// <summary>
            /// レポート
            /// </summary>
            Report,
            /// <summary>
            /// モジュール
            /// </summary>
            Module
        }

        /// <summary>
        /// 進捗率を報告するファイル
        /// </summary>
        public int? FileNo { get; private set; }
        /// <summary>
        /// 報告内容
        /// </summary>
        public ReportTypeEnum? ReportType { get; private set; }
        /// <summary>
        /// 報告するオブジェクトの種類
        /// </summary>
        public ReportTargetTypeEnum? TargetType { get; private set; }
        /// <summary>
        /// ProgressBarの値
        /// </summary>
        public int? Value { get; private set; }
        /// <summary>
        /// 報告するテキスト
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public ReportProgressValue()
        {
            // The parameterless form carries only the Initialize type, and FileNo, TargetType,
            // Value and Text all stay null.
            this.ReportType = ReportTypeEnum.Initialize;
        }

        /// <summary>
        /// For CurrrentValue and MaxValue reports, targetType and value are needed to say which
        /// kind and which bar value are meant.
        /// </summary>
        public ReportProgressValue(int? fileNo, ReportTypeEnum reportType, ReportTargetTypeEnum? targetType = null, int? value = null, string text = null)
        {
            this.FileNo = fileNo;
            this.ReportType = reportType;
            this.TargetType = targetType;
            this.Value = value;
            this.Text = text;
        }

        /// <summary>
        /// テキストを報告
        /// </summary>
        /// <param name="text">報告するテキスト</param>
        public ReportProgressValue(int fileNo, string text)
        {
            this.FileNo = fileNo;
            this.ReportType = ReportTypeEnum.StatusText;
            this.TargetType = null;
            this.Text = text;
        }

        /// <summary>
        /// テキストを報告
        /// </summary>
        /// <param name="text">報告するテキスト</param>
        public ReportProgressValue(string text)
        {
            // This overload leaves FileNo null, so a receiver has to treat a null file number as a
            // message that belongs to no single file.
            this.ReportType = ReportTypeEnum.StatusText;
            this.TargetType = null;
            this.Text = text;
        }
    }
}
