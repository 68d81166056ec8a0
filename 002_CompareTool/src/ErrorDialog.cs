/*
 * Shows an unexpected exception to the user and writes it to the log when the dialog loads. The
 * caller must set Exception before showing the dialog, because Load reads it with no null check.
 */
namespace CompareTool
{
    using System;
    using System.Windows.Forms;
    using CompareTool.Classes;

    /// <summary>
    /// 異常終了ダイアログ
    /// </summary>
    public partial class ErrorDialog : Form
    {
        /// <summary>
        /// ログクラス
        /// </summary>
        private readonly ILogger log;

        #region プロパティ

        /// <summary>
        /// 例外情報
        /// </summary>
        public Exception Exception { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorDialog()
        {
            this.log = DiManager.GetRequiredService<ILogger>();
            this.InitializeComponent();
        }

        private void FinishButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ErrorDialog_Load(object sender, EventArgs e)
        {
            this.MainSizer.ImportCellPositions();

            this.log.WriteLog(this.Exception, "Internal Error", Logger.LogType.Error);
            // The text shows the message, then the exception type's name in parentheses, then the
            // stack trace after "at", each on its own line.
            this.ErrorMessageTextBox.Text = this.Exception.Message + "\r\n(" + this.Exception.GetType().Name + ")\r\n" + "at " + this.Exception.StackTrace;
        }
    }
}
