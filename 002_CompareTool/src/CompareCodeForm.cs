/*
 * Shows one compared VBA element as a read-only two-column grid, file 1 on the left and file 2 on
 * the right, with the element's name above it. A caller builds the form and passes a DiffCode to
 * SetCode, which fills one grid row per diff line and colors the cells by each line's DiffType. On
 * load the window size stored in the application settings is restored, and on closing the current
 * size is written back if the window is in its normal state.
 */
namespace CompareTool
{
    using System;
    using System.Windows.Forms;
    using CompareTool.Classes;
    using CompareTool.Diff;
    using static CompareTool.Diff.DiffCommon;

    /// <summary>
    /// VBA比較結果フォーム
    /// </summary>
    public partial class CompareCodeForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompareCodeForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コードをセットする
        /// </summary>
        /// <param name="code"></param>
        public void SetCode(DiffCode code)
        {
            // Both named styles are looked up once before the loop and shared by every highlighted
            // cell.
            var emptyStyle = this.CodeGrid.Styles["EmptyArea"];
            var diffStyle = this.CodeGrid.Styles["DiffRow"];

            // 一旦データを空にしてから反映する
            this.CodeGrid.Rows.Count = 1;
            // Row 0 is the caption row, so N diff lines need N + 1 rows. Shrinking to 1 first
            // drops the previous rows, so a style set by an earlier call is not left on a row
            // whose line is now Null or Equals, since those cases set no style.
            this.CodeGrid.Rows.Count = code.Lines.Count + 1;

            for (int ii = 0; ii < code.Lines.Count; ii++)
            {
                // Line ii goes to grid row ii + 1, so the first diff line fills row 1.
                this.CodeGrid[ii + 1, "File1"] = code.Lines[ii].Line1;
                this.CodeGrid[ii + 1, "File2"] = code.Lines[ii].Line2;

                switch (code.Lines[ii].DiffType)
                {
                    case DiffTypeEnum.Null:
                        break;
                    case DiffTypeEnum.Equals:
                        break;
                    // A line present only in file 2 gets the empty style on the file 1 side and
                    // the difference style on the file 2 side. Obj1Only below is the mirror case.
                    case DiffTypeEnum.Obj2Only:
                        this.CodeGrid.SetCellStyle(
                            ii + 1,
                            "File1",
                            emptyStyle);
                        this.CodeGrid.SetCellStyle(
                            ii + 1,
                            "File2",
                            diffStyle);
                        break;
                    case DiffTypeEnum.Obj1Only:
                        this.CodeGrid.SetCellStyle(
                            ii + 1,
                            "File1",
                            diffStyle);
                        this.CodeGrid.SetCellStyle(
                            ii + 1,
                            "File2",
                            emptyStyle);
                        break;
                    case DiffTypeEnum.NotEquals:
                        this.CodeGrid.SetCellStyle(
                            ii + 1,
                            "File1",
                            diffStyle);
                        this.CodeGrid.SetCellStyle(
                            ii + 1,
                            "File2",
                            diffStyle);
                        break;
                    default:
                        break;
                }
            }

            // セルのサイズを指定する
            this.CodeGrid.Cols["File1"].StarWidth = "1*";
            // Equal star widths split the grid's width evenly between the two columns, whatever
            // the window size.
            this.CodeGrid.Cols["File2"].StarWidth = "1*";

            // 設定した要素名を表示する
            this.NameTextBox.Text = code.Name;
        }

        /// <summary>
        /// 閉じるボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// フォームを閉じようとするときのイベントを処理します。
        /// </summary>
        private void CompareCodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 通常のフォームサイズを設定に保存。
            if (this.WindowState == FormWindowState.Normal)
            {
                // Saving only in the normal state keeps a maximized or minimized size from
                // overwriting the stored size. Save persists it right away.
                Properties.Settings.Default.CompareCodeFormSize = this.GetSizeByBaseDpi();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// フォーム読み込み完了後の初期化処理を行います。
        /// </summary>
        private void CompareCodeForm_Load(object sender, EventArgs e)
        {
            // 画面サイズを復元する。
            this.LoadWindowSize(Properties.Settings.Default.CompareCodeFormSize, true);
        }
    }
}
