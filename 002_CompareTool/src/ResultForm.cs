/*
 * Shows the result of comparing two Access files on two tabs, one for form and report properties
 * and one for VBA modules. SetResult stores the DiffAccessFile, and the Shown handler builds each
 * tab from it. Each tab gets a tree grid filled depth-first from a view tree, and a DataTable
 * holding every property or VBA row keyed by its owner's ObjectId. Selecting a tree row stores
 * that node's ObjectId, and the right-hand grid then shows only that node's rows whose diff type
 * is ticked, sorted by name. Export buttons walk the same trees and tables to write every row,
 * whatever the on-screen filters, to .xlsx or CSV through C1XLBook, within the license row cap and
 * the sheet row limit. A button that the designer hides writes each module's code to text files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Excel;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Themes;
using CompareTool.Classes;
using CompareTool.Diff;
using CompareTool.Exceptions;
using CompareTool.Model;
using CompareTool.Properties;
using CompareTool.View;
using CompareTool.View.Property;
using Microsoft.Vbe.Interop;
using Form = System.Windows.Forms.Form;
using Section = CompareTool.View.Property.Section;

#pragma warning disable SPELL

namespace CompareTool
{
    /// <summary>
    /// 比較結果画面
    /// </summary>
    public partial class ResultForm : Form
    {
        #region プロパティ

        /// <summary>Excel最大行数</summary>
        private const int ExcelMaxRowCount = 1048576;

        /// <summary>DiffAccess</summary>
        private DiffAccessFile AccessFile { get; set; }

        /// <summary>差分表示文字列</summary>
        private readonly Dictionary<DiffCommon.DiffTypeEnum, string> DiffTypeTexts = new Dictionary<DiffCommon.DiffTypeEnum, string>()
        {
            { DiffCommon.DiffTypeEnum.Equals, "=" },
            { DiffCommon.DiffTypeEnum.Obj1Only, "<" },
            { DiffCommon.DiffTypeEnum.Obj2Only, ">" },
            { DiffCommon.DiffTypeEnum.NotEquals, "*" },
            { DiffCommon.DiffTypeEnum.Null, "" },
        };

        /// <summary>プロシージャタイプ名称</summary>
        private readonly Dictionary<vbext_ProcKind, string> ProcTypeNames = new Dictionary<vbext_ProcKind, string>()
        {
            { vbext_ProcKind.vbext_pk_Proc, "サブプロシージャ/ファンクション" },
            { vbext_ProcKind.vbext_pk_Let, "Letプロパティ" },
            { vbext_ProcKind.vbext_pk_Set, "Setプロパティ" },
            { vbext_ProcKind.vbext_pk_Get, "Getプロパティ" },
        };

        /// <summary>VBAGridのVBAIdをキーに保持するVBACodes</summary>
        private Dictionary<decimal, DiffCode> VBACodes { get; set; } = new Dictionary<decimal, DiffCode>();

        /// <summary>ログ</summary>
        private ILogger log;

        #endregion

        #region 列挙型

        /// <summary>モジュールツリーのレベルモード</summary>
        private enum ModuleTreeModeEnum
        {
            /// <summary>種別</summary>
            Type = 0,

            /// <summary>モジュール</summary>
            Module = 1,
        }

        /// <summary>構成ツリーのレベルモード</summary>
        private enum PropertyTreeModeEnum
        {
            /// <summary>フォーム/レポート</summary>
            FormReport = 0,

            /// <summary>セクション</summary>
            Section = 1,

            /// <summary>コントロール</summary>
            Control = 2,
        }

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResultForm()
        {
            // InitializeComponent must run first so that every control exists. The logger comes
            // from the DI container and is used only when an export fails with an IOException.
            this.InitializeComponent();
            this.log = DiManager.GetRequiredService<ILogger>();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ResultForm_Load(object sender, EventArgs e)
        {
            // Restores the size that ResultForm_FormClosing stored last time.
            // ResetCheckboxsWithImage is called here at load, before ResultForm_Shown fills either
            // tab and ticks the filter boxes.
            this.LoadWindowSize(Settings.Default.ResultFormSize, true);
            this.ResetCheckboxsWithImage();
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 最大化・最小化の状態で保存されないように通常状態の場合のみ保存する
            if (this.WindowState == FormWindowState.Normal)
            {
                // The size from GetSizeByBaseDpi is what LoadWindowSize reads back at the next
                // load. Save writes it out at once rather than waiting for the application to end.
                Settings.Default.ResultFormSize = this.GetSizeByBaseDpi();
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// 結果画面の設定
        /// </summary>
        /// <param name="accessFile">DiffAccessFile</param>
        public void SetResult(DiffAccessFile accessFile)
        {
            // SetResult has to be called before the form is shown. ResultForm_Shown, the exports
            // and the text-file save all read AccessFile, which stays null until it is set here.
            this.AccessFile = accessFile;

            // Each box shows the file name followed by its folder in brackets, so a path ending in
            // folder\a.accdb is shown as "a.accdb (folder)". Only the display is set here; the
            // grids are filled later, in ResultForm_Shown.
            this.FileName1TextBox.Text = string.Format("{0} ({1})", Path.GetFileName(accessFile.Object1.OriginalFileName), Path.GetDirectoryName(accessFile.Object1.OriginalFileName));
            this.FileName2TextBox.Text = string.Format("{0} ({1})", Path.GetFileName(accessFile.Object2.OriginalFileName), Path.GetDirectoryName(accessFile.Object2.OriginalFileName));
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ResultForm_Shown(object sender, EventArgs e)
        {
            // 表示に時間がかかるので処理中ダイアログの代替処理
            var textBox = new C1TextBox
            {
                Multiline = true,
                Dock = DockStyle.Fill,
                TextAlign = HorizontalAlignment.Center,
                VerticalAlign = VerticalAlignEnum.Center,
                Value = "処理中です...",
                BackColor = SystemColors.Control,
                ReadOnly = true,
            };
            // The overlay fills the form and is brought in front of MainSizer.
            // Application.DoEvents lets it paint before the long synchronous tab setup below,
            // which blocks the message loop until it finishes.
            this.Controls.Add(textBox);
            textBox.BringToFront();
            Application.DoEvents();

            // プロパティ比較タブ
            this.InitializePropertyTabPage(this.AccessFile);

            // モジュール比較タブ
            this.InitializeModuleTabPage(this.AccessFile);

            // プロパティ比較タブをアクティブへ
            this.ResultTab.SelectedIndex = 0;

            // The overlay is hidden rather than removed, so it stays in the form's Controls
            // collection.
            textBox.Hide();

            // サウンドを鳴らす
            if (Settings.Default.IsPlayNofitySound)
            {
                // Any failure to load or play the configured sound file, such as a missing path,
                // is swallowed so that the result screen still opens. SoundPlayer.Play returns
                // without waiting for playback to end.
                try
                {
                    var soundPlayer = new System.Media.SoundPlayer(Settings.Default.NotifySoundFileName);
                    soundPlayer.Play();
                }
                catch (Exception)
                {
                }
            }

            // The license warning comes after both tabs are filled, so the result already on
            // screen may lack some modules.
            if (this.AccessFile.IsMaxModules_At_InValidLicense)
            {
                Message.ShowWarningMessage("ライセンスがないため取得できなかったモジュールがあります。", "警告", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region 構成フィルタ

        /// <summary>
        /// フィルタリング
        /// </summary>
        /// <param name="showLevel">フィルタする対象の行</param>
        /// <param name="grid">C1FlexGrid</param>
        /// <param name="isVisibleObj2Only">ファイル2にのみ存在する行を表示する場合はtrue</param>
        /// <param name="isVisibleObj1Only">ファイル1にのみ存在する行を表示する場合はtrue</param>
        /// <param name="isVisibleNotEqual">内容が異なる行を表示する場合はtrue</param>
        /// <param name="isVisibleEqual">内容が同じ行を表示する場合はtrue</param>
        private void FilterGrid(int showLevel, C1FlexGrid grid, bool isVisibleObj2Only, bool isVisibleObj1Only, bool isVisibleNotEqual, bool isVisibleEqual)
        {
            // The level test works as follows. Rows shallower than showLevel are always left
            // visible, rows deeper than it are always hidden, and rows at showLevel are shown only
            // when the checkbox for their diff type is ticked. For example, with showLevel 2 on
            // the property tree, root and form/report rows stay visible, section rows follow the
            // checkboxes, and every control row is hidden. A row at showLevel whose Node cell is
            // not a View.Node, or whose DiffType is none of the four cases, stays visible. Hiding
            // a row never hides its parent.
            try
            {
                // フィルタリングしている時のちらつきを防止する為に描画を停止する
                grid.BeginUpdate();

                // フィルタリング処理
                // ヘッダ行は対象外
                for (var i = 1; i < grid.Rows.Count; i++)
                {
                    // 現在行がフィルタされているか
                    var isFilter = true; // フィルタリングする
                    // isFilter ends up as the row's Visible value, so false here hides every row
                    // nested below the chosen level.
                    if (grid.Rows[i].Node.Level > showLevel)
                    {
                        // 現在行が表示行より下層の場合フィルタリングしない
                        isFilter = false; // フィルタリングしない
                    }
                    else if (grid.Rows[i].Node.Level == showLevel)
                    {
                        // 現在行が表示する行と同じ場合
                        // 比較結果に従ってフィルタリングする
                        var node = grid[i, "Node"] as View.Node;
                        if (node != null)
                        {
                            switch (node.DiffType)
                            {
                                case DiffCommon.DiffTypeEnum.Obj2Only:
                                    isFilter = isVisibleObj2Only;
                                    break;
                                case DiffCommon.DiffTypeEnum.Obj1Only:
                                    isFilter = isVisibleObj1Only;
                                    break;
                                case DiffCommon.DiffTypeEnum.NotEquals:
                                    isFilter = isVisibleNotEqual;
                                    break;
                                case DiffCommon.DiffTypeEnum.Equals:
                                    isFilter = isVisibleEqual;
                                    break;
                            }
                        }
                    }

                    // BeginUpdate and EndUpdate make the whole pass repaint once. Because
                    // EndUpdate sits in the finally block, drawing resumes even if a cast inside
                    // the loop throws.
                    grid.Rows[i].Visible = isFilter;
                }
            }
            finally
            {
                // 停止した描写を再開
                grid.EndUpdate();
            }
        }

        #endregion

        #region 共通処理

        /// <summary>
        /// グリッドのセルコピー
        /// </summary>
        /// <param name="cr">セル範囲</param>
        /// <param name="grid">複写するC1FlexGrid</param>
        private void GridCellCopy(CellRange cr, C1FlexGrid grid)
        {
            // An invalid range, such as one with no selection, copies nothing and leaves the
            // clipboard as it was.
            if (!cr.IsValid)
            {
                return;
            }

            var sb = new StringBuilder();
            for (var r = cr.r1; r <= cr.r2; r++)
            {
                for (var c = cr.c1; c <= cr.c2; c++)
                {
                    // Columns are matched by name, not by index. DiffType cells hold the enum and
                    // become their DiffTypeTexts symbol, so Obj1Only is copied as "<". ProcType
                    // cells go through GetProcTypeName, so a declaration row's DBNull is copied as
                    // its label. Every other cell is copied with ToString.
                    if (grid.Cols[c].Name == "DiffType")
                    {
                        sb.Append(this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)grid[r, c]]);
                    }
                    else if (grid.Cols[c].Name == "ProcType")
                    {
                        sb.Append(this.GetProcTypeName(grid[r, c]));
                    }
                    else
                    {
                        sb.Append(grid[r, c].ToString());
                    }

                    // Cells are separated by tabs with no trailing tab, and each row ends with a
                    // newline. A 2-row by 3-column range therefore gives two lines of three
                    // tab-separated values, which paste into separate spreadsheet cells.
                    if (c < cr.c2)
                    {
                        sb.Append("\t");
                    }
                }

                sb.AppendLine();
            }

            // クリップボードにコピー
            Clipboard.SetDataObject(sb.ToString());
        }

        #endregion

        #region プロパティ

        /// <summary>プロパティデータテーブル</summary>
        private DataTable PropertyDataTable { get; set; }

        /// <summary>プロパティツリー</summary>
        private Tree PropertyTree { get; set; }

        /// <summary>レベルモード</summary>
        private PropertyTreeModeEnum PropertyTreeMode { get; set; }

        /// <summary>プロパティ比較タブの初期化</summary>
        /// <param name="accessFile">DiffAccessFile</param>
        private void InitializePropertyTabPage(DiffAccessFile accessFile)
        {
            // プロパティツリーグリッド
            this.PropertyTree = new Tree(accessFile);
            // The tree rows are built before the filter checkboxes are ticked, because each
            // checkbox handler calls SetPropertyTreeFilter, which walks the grid rows.
            // PropertyDataTable is still null while the rows are added, so
            // PropertyTreeGrid_SelChange does nothing during this step.
            this.SetPropertyTreeGrid();

            // フィルタ
            this.TreeFilter_File2OnlyCheckBox.Checked = true;
            // The designer leaves these boxes unticked, so each assignment fires CheckedChanged
            // and filters the tree again. PropertyTreeMode still holds its default, FormReport, so
            // these passes filter at level 1 until the Control radio button, ticked next, switches
            // the filter to level 3.
            this.TreeFilter_File1OnlyCheckBox.Checked = true;
            this.TreeFilter_NotEqualCheckBox.Checked = true;
            this.TreeFilter_EqualCheckBox.Checked = true;

            // レベル
            this.TreeLevel3RadioButton.Checked = true;

            // アイコン
            this.PropertyTreeGrid.Cols["DiffType"].ImageMap = ResourceImages.DiffImageMap;
            // The DiffType column shows only a picture. ImageMap maps each enum value to an image
            // from DiffImageMap, ImageAndText false hides the text, and Scale fits the image to
            // the cell. PropertyGrid gets the same setup below.
            this.PropertyTreeGrid.Cols["DiffType"].ImageAndText = false;
            this.PropertyTreeGrid.Cols["DiffType"].ImageAlign = ImageAlignEnum.Scale;
            this.PropertyGrid.Cols["DiffType"].ImageMap = ResourceImages.DiffImageMap;
            this.PropertyGrid.Cols["DiffType"].ImageAndText = false;
            this.PropertyGrid.Cols["DiffType"].ImageAlign = ImageAlignEnum.Scale;

            // GridViewのデータソース作成
            this.MakePropertyDataTable(accessFile);

            // フィルタ
            this.PropertyFilter_File1OnlyCheckBox.Checked = true;
            // These handlers call SetPropertyGrid, which reads PropertyDataTable, so they are
            // ticked only after MakePropertyDataTable has run. If no tree node has been selected
            // yet, the bound view is empty.
            this.PropertyFilter_File2OnlyCheckBox.Checked = true;
            this.PropertyFilter_NotEqualCheckBox.Checked = true;
            this.PropertyFilter_EqualCheckBox.Checked = true;
        }

        /// <summary>構成ツリーグリッドの設定</summary>
        private void SetPropertyTreeGrid()
        {
            // Setting Rows.Count to 1 drops every data row but keeps the header, so the tree can
            // be rebuilt. cnt always equals the index of the row that the next Rows.Add appends.
            // Nodes are written depth-first at levels 0 to 3: a root with one report, holding one
            // section of two controls, fills rows 1 to 5 at levels 0, 1, 2, 3 and 3.
            List<RootType> rootTypes = this.PropertyTree.RootTypes;
            int cnt = 1;
            this.PropertyTreeGrid.Rows.Count = 1;
            foreach (RootType root in rootTypes)
            {
                this.SetPropertyTreeGridRow(cnt++, root, 0);
                foreach (FormReport report in root.FormReports)
                {
                    this.SetPropertyTreeGridRow(cnt++, report, 1);
                    foreach (Section section in report.Sections)
                    {
                        this.SetPropertyTreeGridRow(cnt++, section, 2);
                        foreach (View.Property.Control control in section.Controls)
                        {
                            this.SetPropertyTreeGridRow(cnt++, control, 3);
                        }
                    }
                }
            }
        }

        /// <summary>比較構成ツリーの行を設定</summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="node">Node</param>
        /// <param name="level">Node位置</param>
        private void SetPropertyTreeGridRow(int rowIndex, NodeBase node, int level)
        {
            // Rows.Add appends at the end, so rowIndex has to be the index of that new row, which
            // the caller's counter keeps. IsNode makes the row a tree node. Node.Level sets its
            // indentation in the tree column and is the value FilterGrid compares with showLevel.
            this.PropertyTreeGrid.Rows.Add();
            this.PropertyTreeGrid.Rows[rowIndex].IsNode = true;
            this.PropertyTreeGrid.Rows[rowIndex].Node.Level = level;
            this.PropertyTreeGrid.Rows[rowIndex].Node.Image = node.IconImage;
            this.PropertyTreeGrid[rowIndex, "Name"] = node.Name;
            this.PropertyTreeGrid[rowIndex, "DiffType"] = node.DiffType;
            this.PropertyTreeGrid[rowIndex, "ObjectType"] = node.ObjectType;
            // The node object itself goes into the Node column. Selection handling and FilterGrid
            // read its ObjectId and DiffType from there later.
            this.PropertyTreeGrid[rowIndex, "Node"] = node;
        }

        /// <summary>ユーザーが選択したレベルモードによって表示を切り替える</summary>
        /// <param name="mode">PropertyTreeModeEnum</param>
        private void SetPropertyTreeMode(PropertyTreeModeEnum mode)
        {
            // The mode is stored first because SetPropertyTreeFilter reads it to choose which
            // level to filter.
            this.PropertyTreeMode = mode;
            this.SetPropertyTreeFilter();
        }

        /// <summary>
        /// プロパティ比較ツリーのセルコピー
        /// </summary>
        /// <param name="cellRange">セル範囲</param>
        private void PropertyTreeCellCopy(CellRange cellRange)
        {
            // The selected columns are ignored; each row from r1 to r2 always gives its Name,
            // DiffType symbol and ObjectType, separated by tabs. Rows inside the range that the
            // tree filter has hidden are copied as well.
            var sb = new StringBuilder();
            for (var r = cellRange.r1; r <= cellRange.r2; r++)
            {
                sb.Append(this.PropertyTreeGrid[r, "Name"].ToString() + "\t");
                sb.Append(this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)this.PropertyTreeGrid[r, "DiffType"]] + "\t");
                sb.Append((string)this.PropertyTreeGrid[r, "ObjectType"]);
                sb.AppendLine();
            }

            // クリップボードにコピー
            Clipboard.SetDataObject(sb.ToString());
        }
        #endregion

        #region プロパティ比較フィルタ

        /// <summary>選択中の構成ツリーのNodeId</summary>
        private string SelectedPropertyTreeNodeId;

        /// <summary>
        /// フィルタリセット
        /// </summary>
        private void ResetTreeFilter()
        {
            // フィルタのチェックをすべてチェックする
            this.TreeFilter_File2OnlyCheckBox.Checked = true;
            this.TreeFilter_File1OnlyCheckBox.Checked = true;
            this.TreeFilter_NotEqualCheckBox.Checked = true;
            this.TreeFilter_EqualCheckBox.Checked = true;

            // Setting Checked to true fires CheckedChanged only for boxes that were unticked. This
            // call makes sure the tree is filtered again even when all four were already ticked.
            this.SetPropertyTreeFilter();
        }

        /// <summary>
        /// フィルタリング実行
        /// </summary>
        private void SetPropertyTreeFilter()
        {
            int showLevel;
            // Level 0 holds the root type rows, so the three modes map to levels 1, 2 and 3.
            // FormReport filters the form/report rows and hides every section and control below
            // them. Control filters the control rows and leaves all their parents visible. Any
            // other mode value throws NotImplementedException.
            switch (this.PropertyTreeMode)
            {
                case PropertyTreeModeEnum.FormReport:
                    showLevel = 1;
                    break;
                case PropertyTreeModeEnum.Section:
                    showLevel = 2;
                    break;
                case PropertyTreeModeEnum.Control:
                    showLevel = 3;
                    break;
                default:
                    throw new NotImplementedException();
            }

            this.FilterGrid(showLevel, this.PropertyTreeGrid, this.TreeFilter_File2OnlyCheckBox.Checked, this.TreeFilter_File1OnlyCheckBox.Checked, this.TreeFilter_NotEqualCheckBox.Checked, this.TreeFilter_EqualCheckBox.Checked);
        }
        #endregion

        #region プロパティ比較グリッド

        /// <summary>PropertyGridデータビュー</summary>
        private DataView PropertyDataView { get; set; }

        /// <summary>
        /// プロパティ比較グリッドデータテーブルを作成
        /// </summary>
        /// <param name="accessFile">DiffAccessFile</param>
        private void MakePropertyDataTable(DiffAccessFile accessFile)
        {
            // The table holds one row per property of each form, report, section and control,
            // keyed by the owner's ObjectId plus the property name. Because of this composite
            // primary key, Rows.Add throws a ConstraintException if one object has the same
            // property name twice. MinimumCapacity only reserves room for 32768 rows; more rows
            // are still accepted.
            this.PropertyDataTable = new DataTable("Properties");
            this.PropertyDataTable.Columns.AddRange(new[]
            {
                new DataColumn("NodeId", typeof(string)),
                new DataColumn("Name", typeof(string)),
                new DataColumn("DiffType", typeof(DiffCommon.DiffTypeEnum)),
                new DataColumn("Value1", typeof(object)),
                new DataColumn("Value2", typeof(object)),
            });
            this.PropertyDataTable.PrimaryKey = new[] { this.PropertyDataTable.Columns["NodeId"], this.PropertyDataTable.Columns["Name"] };
            this.PropertyDataTable.MinimumCapacity = 32768;

            // フォームのプロパティデータテーブル作成
            foreach (var diffForm in accessFile.Forms)
            {
                this.PropertiesSetToDataTable(diffForm.Properties, diffForm.ObjectId);
                // Null entries in Sections are skipped here, as they are for reports below.
                // Reading section.Properties from a null entry would throw.
                foreach (var section in diffForm.Sections.Where(s => s != null))
                {
                    this.PropertiesSetToDataTable(section.Properties, section.ObjectId);
                    foreach (var control in section.Controls)
                    {
                        this.PropertiesSetToDataTable(control.Properties, control.ObjectId);
                    }
                }
            }

            // レポートのプロパティデータテーブル作成
            foreach (var diffReport in accessFile.Reports)
            {
                this.PropertiesSetToDataTable(diffReport.Properties, diffReport.ObjectId);

                // nullのSectionは除外する
                foreach (var section in diffReport.Sections.Where(s => s != null))
                {
                    this.PropertiesSetToDataTable(section.Properties, section.ObjectId);
                    foreach (var control in section.Controls)
                    {
                        this.PropertiesSetToDataTable(control.Properties, control.ObjectId);
                    }
                }
            }
        }

        /// <summary>
        /// プロパティデータテーブルの作成
        /// </summary>
        /// <param name="properties">プロパティリスト</param>
        /// <param name="objectId">オブジェクトID</param>
        private void PropertiesSetToDataTable(List<DiffPropertySet> properties, string objectId)
        {
            foreach (DiffPropertySet prop in properties)
            {
                // Object1 or Object2 is null when the property exists on only one side. The ?.
                // operator then yields null, which the DataRow stores as DBNull.
                DataRow dr = this.PropertyDataTable.NewRow();
                dr["NodeId"] = objectId;
                dr["Name"] = prop.Name;
                dr["DiffType"] = prop.DiffType;
                dr["Value1"] = prop.Object1?.Value;
                dr["Value2"] = prop.Object2?.Value;
                this.PropertyDataTable.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 選択されている構成ツリー情報に対するプロパティリストをグリッドにセット
        /// </summary>
        private void SetPropertyGrid()
        {
            // フィルター条件
            var diffTypes = new List<DiffCommon.DiffTypeEnum>();
            // The ticked boxes become the list of DiffType values to show, so with none ticked the
            // grid shows no rows. DiffTypeEnum.Null is never added to this list, so rows of that
            // type never appear in the grid.
            if (this.PropertyFilter_File1OnlyCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.Obj1Only); }

            if (this.PropertyFilter_File2OnlyCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.Obj2Only); }

            if (this.PropertyFilter_EqualCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.Equals); }

            if (this.PropertyFilter_NotEqualCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.NotEquals); }


            // Each call builds a new DataView through LINQ instead of changing a RowFilter. A row
            // is kept only if it belongs to the node selected in the tree and has a listed diff
            // type, and the rows are ordered by Name. Until a tree row is chosen,
            // SelectedPropertyTreeNodeId is null, Equals returns false for every row, and the view
            // is empty.
            this.PropertyDataView = this.PropertyDataTable.AsEnumerable()
                                        .Where(r => r["NodeId"].Equals(this.SelectedPropertyTreeNodeId) &&
                                                    diffTypes.Contains((DiffCommon.DiffTypeEnum)r["DiffType"]))
                                        .OrderBy(r => r["Name"])
                                        .AsDataView();
            // Rebinding replaces the grid's rows with the new view. ApplyFilters then applies the
            // grid's own column filters, enabled by AllowFiltering, to the newly bound rows.
            this.PropertyGrid.SetDataBinding(this.PropertyDataView, string.Empty, true);
            this.PropertyGrid.ApplyFilters();
        }
        #endregion

        #region モジュール

        /// <summary>VBADataテーブル</summary>
        private DataTable VBADataTable { get; set; }

        /// <summary>モジュールツリー</summary>
        private View.Module.Tree ModuleTree { get; set; }

        /// <summary>VBAGridデータビュー</summary>
        private DataView VBADataView { get; set; }

        /// <summary>モジュールツリーのレベルモード</summary>
        private ModuleTreeModeEnum ModuleTreeMode { get; set; }

        /// <summary>
        /// モジュール比較タブの初期化
        /// </summary>
        /// <param name="accessFile">DiffAccessFile</param>
        private void InitializeModuleTabPage(DiffAccessFile accessFile)
        {
            // モジュールツリーグリッド
            this.ModuleTree = new View.Module.Tree(accessFile);
            // The steps run in the same order as on the property tab: the tree rows first, then
            // the VBA table, and only then the checkboxes whose handlers read both.
            this.SetModuleTreeGrid();

            // VBAグリッド
            this.MakeVBADataTable(accessFile);

            // フィルタ
            this.ModuleTreeFilter_File2OnlyCheckBox.Checked = true;
            // These assignments fire SetModuleTreeFilter while ModuleTreeMode still has its
            // default, Type, so filtering runs at level 0. The Module radio button ticked next
            // switches the filter to level 1.
            this.ModuleTreeFilter_File1OnlyCheckBox.Checked = true;
            this.ModuleTreeFilter_NotEqualCheckBox.Checked = true;
            this.ModuleTreeFilter_EqualCheckBox.Checked = true;

            // レベル
            this.ModuleTreeLevel2RadioButton.Checked = true;

            // アイコン
            this.ModuleTreeGrid.Cols["DiffType"].ImageMap = ResourceImages.DiffImageMap;
            // ProcType below gets its own image map, so VBAGrid shows the procedure kind as a
            // picture too. The copy and export code turn the same ProcType values into text
            // through GetProcTypeName.
            this.ModuleTreeGrid.Cols["DiffType"].ImageAndText = false;
            this.ModuleTreeGrid.Cols["DiffType"].ImageAlign = ImageAlignEnum.Scale;

            this.VBAGrid.Cols["DiffType"].ImageMap = ResourceImages.DiffImageMap;
            this.VBAGrid.Cols["DiffType"].ImageAndText = false;
            this.VBAGrid.Cols["DiffType"].ImageAlign = ImageAlignEnum.Scale;
            this.VBAGrid.Cols["ProcType"].ImageMap = ResourceImages.ProcImageMap;
            this.VBAGrid.Cols["ProcType"].ImageAndText = false;
            this.VBAGrid.Cols["ProcType"].ImageAlign = ImageAlignEnum.Scale;

            // フィルタ
            this.VBAFilter_File1OnlyCheckBox.Checked = true;
            // The VBA filter handlers call SetVBAGrid, which reads VBADataTable, so these boxes
            // are ticked only after MakeVBADataTable has run.
            this.VBAFilter_File2OnlyCheckBox.Checked = true;
            this.VBAFilter_NotEqualCheckBox.Checked = true;
            this.VBAFilter_EqualCheckBox.Checked = true;
        }

        /// <summary>モジュールツリーグリッドの設定</summary>
        private void SetModuleTreeGrid()
        {
            // The module tree has two levels only: each root type at level 0, followed by its
            // modules at level 1. For example, two types with 3 and 2 modules fill rows 1 to 7.
            var rootTypes = this.ModuleTree.RootTypes;
            var rowIndex = 1;
            this.ModuleTreeGrid.Rows.Count = 1;
            foreach (var root in rootTypes)
            {
                this.SetModuleTreeGridRow(rowIndex++, root, 0);
                foreach (var module in root.Modules)
                {
                    this.SetModuleTreeGridRow(rowIndex++, module, 1);
                }
            }
        }

        /// <summary>比較モジュールツリーの行を設定</summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="node">Node</param>
        /// <param name="level">Node位置</param>
        private void SetModuleTreeGridRow(int rowIndex, View.Module.NodeBase node, int level)
        {
            // Unlike the property tree, this grid has no ObjectType column. The Node column, which
            // the designer's ColumnInfo marks as not visible, keeps the node for
            // ModuleTreeGrid_SelChange and FilterGrid.
            this.ModuleTreeGrid.Rows.Add();
            this.ModuleTreeGrid.Rows[rowIndex].IsNode = true;
            this.ModuleTreeGrid.Rows[rowIndex].Node.Level = level;
            this.ModuleTreeGrid.Rows[rowIndex].Node.Image = node.IconImage;
            this.ModuleTreeGrid[rowIndex, "Name"] = node.Name;
            this.ModuleTreeGrid[rowIndex, "DiffType"] = node.DiffType;
            this.ModuleTreeGrid[rowIndex, "Node"] = node;
        }

        /// <summary>ユーザーが選択したレベルモードによって表示を切り替える</summary>
        /// <param name="mode">ModuleTreeModeEnum</param>
        private void SetModuleTreeMode(ModuleTreeModeEnum mode)
        {
            // The mode is stored first because SetModuleTreeFilter reads it to choose the level.
            this.ModuleTreeMode = mode;
            this.SetModuleTreeFilter();
        }

        /// <summary>
        /// モジュールツリーのセルコピー
        /// </summary>
        /// <param name="cellRange">セル範囲</param>
        private void ModuleTreeCellCopy(CellRange cellRange)
        {
            // Each row from r1 to r2 gives its Name and DiffType symbol whatever columns are
            // selected. Each line ends with a tab before the newline, so the output differs from
            // GridCellCopy's.
            var sb = new StringBuilder();
            for (var r = cellRange.r1; r <= cellRange.r2; r++)
            {
                sb.Append(this.ModuleTreeGrid[r, "Name"].ToString() + "\t");
                sb.Append(this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)this.ModuleTreeGrid[r, "DiffType"]] + "\t");
                sb.AppendLine();
            }

            // クリップボードにコピー
            Clipboard.SetDataObject(sb.ToString());
        }

        #endregion

        #region 選択モジュールフィルタ

        /// <summary>選択中のモジュールツリーのNodeId</summary>
        private string SelectedModuleTreeNodeId;

        /// <summary>
        /// フィルタリセット
        /// </summary>
        private void ResetModuleTreeFilter()
        {
            // フィルタのチェックをすべてチェックする
            this.ModuleTreeFilter_File2OnlyCheckBox.Checked = true;
            this.ModuleTreeFilter_File1OnlyCheckBox.Checked = true;
            this.ModuleTreeFilter_NotEqualCheckBox.Checked = true;
            this.ModuleTreeFilter_EqualCheckBox.Checked = true;

            // This call filters the tree even when every box was already ticked and no
            // CheckedChanged fired.
            this.SetModuleTreeFilter();
        }

        /// <summary>
        /// フィルタリング実行
        /// </summary>
        private void SetModuleTreeFilter()
        {
            int showLevel;
            // Type filters the root type rows and hides every module row. Module keeps the type
            // rows visible and filters each module row by its diff type.
            switch (this.ModuleTreeMode)
            {
                case ModuleTreeModeEnum.Type:
                    showLevel = 0;
                    break;
                case ModuleTreeModeEnum.Module:
                    showLevel = 1;
                    break;
                default:
                    throw new NotImplementedException();
            }

            this.FilterGrid(showLevel, this.ModuleTreeGrid, this.ModuleTreeFilter_File2OnlyCheckBox.Checked, this.ModuleTreeFilter_File1OnlyCheckBox.Checked, this.ModuleTreeFilter_NotEqualCheckBox.Checked, this.ModuleTreeFilter_EqualCheckBox.Checked);
        }
        #endregion

        #region VBAグリッド

        /// <summary>
        /// VBAデータテーブルを作成
        /// </summary>
        /// <param name="accessFile">DiffAccessFile</param>
        private void MakeVBADataTable(DiffAccessFile accessFile)
        {
            // VBACodes is recreated together with the table, so ids from an earlier build cannot
            // collide. Dictionary.Add throws on a duplicate key.
            this.VBACodes = new Dictionary<decimal, DiffCode>();
            this.VBADataTable = new DataTable("VBA");
            this.VBADataTable.Columns.AddRange(
            new[]
            {
                new DataColumn("NodeId", typeof(string)),
                new DataColumn("ProcType", typeof(vbext_ProcKind)),
                new DataColumn("Name", typeof(string)),
                new DataColumn("DiffType", typeof(DiffCommon.DiffTypeEnum)),
                new DataColumn("Value1", typeof(object)),
                new DataColumn("Value2", typeof(object)),
                new DataColumn("Detail", typeof(object)),
                new DataColumn("VBAId", typeof(decimal)),
            });
            // VBAId alone is the key because a name can repeat within one module; a property's
            // Get, Let and Set share one name.
            this.VBADataTable.PrimaryKey = new[] { this.VBADataTable.Columns["VBAId"] };
            this.VBADataTable.MinimumCapacity = 32768;

            // One counter runs across all four module lists in this order, so every row and its
            // VBACodes entry get a distinct id. The id is a decimal to match the VBAId column, and
            // VBAGrid_CellButtonClick unboxes it as decimal.
            decimal vbaId = 1;
            this.VBASetToDataTable(accessFile.FormModules, ref vbaId);
            this.VBASetToDataTable(accessFile.ReportModules, ref vbaId);
            this.VBASetToDataTable(accessFile.StandardModules, ref vbaId);
            this.VBASetToDataTable(accessFile.ClassModules, ref vbaId);
        }

        /// <summary>
        /// VBAデータテーブルの作成
        /// </summary>
        /// <param name="modules">比較結果モジュールリスト</param>
        /// <param name="vbaId">VBAId</param>
        private void VBASetToDataTable<T>(List<T> modules, ref decimal vbaId) where T : DiffModule
        {
            // Each module yields its declaration row first, with ProcType set to DBNull, then one
            // row per procedure, all with the module's ObjectId as NodeId. For example, starting
            // at vbaId 1, a module with two procedures takes ids 1, 2 and 3 and leaves vbaId at 4
            // for the next module.
            foreach (var module in modules)
            {
                var dr = this.VBADataTable.NewRow();
                dr["NodeId"] = module.ObjectId;
                dr["ProcType"] = DBNull.Value;
                dr["Name"] = module.Declaration.Name;
                dr["DiffType"] = module.Declaration.DiffType;
                // Object1 and Object2 go into the value columns as they are. The DiffCode itself
                // is kept in VBACodes under the same id.
                dr["Value1"] = module.Declaration.Object1;
                dr["Value2"] = module.Declaration.Object2;

                // The id is stored in VBACodes and in the row before it is incremented, so both
                // hold the same value.
                this.VBACodes.Add(vbaId, module.Declaration);
                dr["VBAId"] = vbaId++;

                this.VBADataTable.Rows.Add(dr);
                foreach (var proc in module.Procedures)
                {
                    dr = this.VBADataTable.NewRow();
                    dr["NodeId"] = module.ObjectId;
                    dr["ProcType"] = proc.ProcType;
                    dr["Name"] = proc.Name;
                    dr["DiffType"] = proc.DiffType;
                    dr["Value1"] = proc.Object1;
                    dr["Value2"] = proc.Object2;

                    this.VBACodes.Add(vbaId, proc);
                    dr["VBAId"] = vbaId++;

                    this.VBADataTable.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// 送られてきた選択（Node）に関するVBAModuleの宣言部及びプロシージャを表示する
        /// </summary>
        private void SetVBAGrid()
        {
            // フィルター条件
            var diffTypes = new List<DiffCommon.DiffTypeEnum>();
            // Filtering works as in SetPropertyGrid, but is keyed by the module selected in
            // ModuleTreeGrid. With no ticked box or no selected module the grid is empty, and rows
            // of type Null never show.
            if (this.VBAFilter_File1OnlyCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.Obj1Only); }

            if (this.VBAFilter_File2OnlyCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.Obj2Only); }

            if (this.VBAFilter_EqualCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.Equals); }

            if (this.VBAFilter_NotEqualCheckBox.Checked) { diffTypes.Add(DiffCommon.DiffTypeEnum.NotEquals); }


            // A new view is built and bound on each call. ApplyFilters then applies the grid's
            // header filters to the new rows.
            this.VBADataView = this.VBADataTable.AsEnumerable()
                                    .Where(r => r["NodeId"].Equals(this.SelectedModuleTreeNodeId) &&
                                                diffTypes.Contains((DiffCommon.DiffTypeEnum)r["DiffType"]))
                                    .OrderBy(r => r["Name"])
                                    .AsDataView();
            this.VBAGrid.SetDataBinding(this.VBADataView, string.Empty, true);
            this.VBAGrid.ApplyFilters();
        }
        #endregion

        #region 保存

        /// <summary>
        /// プロシージャタイプの名称を取得
        /// </summary>
        /// <param name="procKind">vbext_ProcKind(プロシージャタイプ)</param>
        /// <returns>プロシージャタイプ名称</returns>
        private string GetProcTypeName(object procKind)
        {
            // 宣言部はDBNull
            if (procKind is DBNull)
            {
                // Declaration rows store DBNull in ProcType, so they get a fixed label instead of
                // a lookup.
                return "(宣言部)";
            }
            else
            {
                // Any other value is cast to vbext_ProcKind and looked up in ProcTypeNames, which
                // holds the four procedure kinds.
                return this.ProcTypeNames[(vbext_ProcKind)procKind];
            }
        }

        #region プロパティ

        /// <summary>プロパティの保存 Excel</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertySaveExcelButton_Click(object sender, EventArgs e)
        {
            // The license's MakeExcelMaxRowsCount caps how many data rows are written, and 0
            // disables the export. The cap is passed on to PropertySaveExcelFile as an int?. A
            // null cap makes the later lifted comparison false, so then only the sheet row limit
            // applies.
            var maxRowsCount = DiManager.GetRequiredService<License>().MakeExcelMaxRowsCount;
            if (maxRowsCount == 0)
            {
                Message.ShowErrorMessage("このライセンスではExcel出力は使用できません。", "エラー");
                return;
            }

            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".xlsx",
                FileName = Settings.Default.PropertyExcelFileName,
                Filter = "Excelファイル(*.xlsx)|*.xlsx",
                OverwritePrompt = true,
                Title = "出力先を指定して下さい",
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The chosen path is saved before writing, so the dialog suggests it next time even if
            // the export then fails.
            Settings.Default.PropertyExcelFileName = saveFileDialog.FileName;
            Settings.Default.Save();

            this.PropertySaveExcelFile(maxRowsCount, saveFileDialog.FileName, FileFormat.OpenXml);
        }

        /// <summary>プロパティのExcel保存</summary>
        /// <param name="maxRowsCount">最大行数</param>
        /// <param name="fileName">保存ファイル名</param>
        /// <param name="fileFormat">ファイル形式</param>
        private void PropertySaveExcelFile(int? maxRowsCount, string fileName, FileFormat fileFormat)
        {
            // The workbook is built in memory and saved once at the end, as OpenXml or Csv
            // depending on what the caller passes. Both formats use the same sheet layout.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var excel = new C1XLBook
                {
                    CompatibilityMode = CompatibilityMode.Excel2007,
                };
                // Format "@" is Excel's text format. It is applied to the header and name cells so
                // that values such as "001" are not read as numbers.
                var stringStyle = new XLStyle(excel)
                {
                    Format = "@"
                };

                XLSheet sheet = excel.Sheets[0];
                sheet[0, 0].SetValue("レベル", stringStyle);
                sheet[0, 1].SetValue("フォーム/レポート", stringStyle);
                sheet[0, 2].SetValue("セクション", stringStyle);
                sheet[0, 3].SetValue("コントロール", stringStyle);
                sheet[0, 4].SetValue("種類", stringStyle);
                sheet[0, 5].SetValue("プロパティ名", stringStyle);
                sheet[0, 6].SetValue("比較結果", stringStyle);
                sheet[0, 7].SetValue("値1", stringStyle);
                sheet[0, 8].SetValue("値2", stringStyle);
                // Freezing the first row keeps the header in view while scrolling.
                sheet.Rows.Frozen = 1; // 1行目（ヘッダ部分）を固定

                // rowIndex is passed by ref to every SavePropertyExcelRow call, so data rows run
                // on from row 1 without gaps.
                var rowIndex = 1;
                try
                {
                    // The loop walks PropertyTree in the same order as the tree grid and selects
                    // each node's rows straight from PropertyDataTable, so the file holds every
                    // property regardless of the tree and grid filters. Column 0 holds the root's
                    // name for form/report rows and a fixed label for section and control rows.
                    foreach (RootType root in this.PropertyTree.RootTypes)
                    {
                        foreach (FormReport report in root.FormReports)
                        {
                            // Select takes a DataTable filter expression, so single quotes in an
                            // ObjectId are doubled; an id a'b is written as NodeId='a''b'. The
                            // "Name ASC" argument sorts each node's properties by name.
                            this.SavePropertyExcelRow(sheet, stringStyle, root.Name, report.Name, string.Empty, string.Empty, report.ObjectType, ref rowIndex, maxRowsCount, this.PropertyDataTable.Select($"NodeId='{report.ObjectId?.Replace("'", "''")}'", "Name ASC"), fileFormat);
                            foreach (Section section in report.Sections)
                            {
                                this.SavePropertyExcelRow(sheet, stringStyle, "セクション", report.Name, section.Name, string.Empty, section.ObjectType, ref rowIndex, maxRowsCount, this.PropertyDataTable.Select($"NodeId='{section.ObjectId?.Replace("'", "''")}'", "Name ASC"), fileFormat);
                                foreach (View.Property.Control control in section.Controls)
                                {
                                    this.SavePropertyExcelRow(sheet, stringStyle, "コントロール", report.Name, section.Name, control.Name, control.ObjectType, ref rowIndex, maxRowsCount, this.PropertyDataTable.Select($"NodeId='{control.ObjectId?.Replace("'", "''")}'", "Name ASC"), fileFormat);
                                }
                            }
                        }
                    }
                }
                catch (ExcelOutOfRowsException)
                {
                    // ExcelOutOfRowsException is caught inside the outer try. The rows written so
                    // far are therefore still saved and passed to Process.Start after the warning.
                    Message.ShowWarningMessage("Excelの最大行を超えました。最大行まで出力します。", "警告", MessageBoxButtons.OK);
                }

                // ファイル保存
                excel.Save(fileName, fileFormat);

                // 作成したファイルを関連付けられたアプリケーションで開く
                Process.Start(fileName);
            }
            catch (IOException ex)
            {
                // An IOException from saving or opening the file is logged and reported; the
                // message names a file open in another application as one cause. The finally block
                // restores the cursor on every path out of the method.
                this.log.WriteLog(ex, ex.Message, Logger.LogType.Error);
                Message.ShowErrorMessage("ファイルが他のアプリで開かれている等のため、ファイルを出力できませんでした。", "エラー");
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// プロパティ比較結果をExcel保存 行設定
        /// </summary>
        /// <param name="sheet">Excelシート</param>
        /// <param name="stringStyle">文字列スタイル</param>
        /// <param name="objectType">オブジェクトタイプ</param>
        /// <param name="objectName1">オブジェクト名1</param>
        /// <param name="objectName2">オブジェクト名2</param>
        /// <param name="objectName3">オブジェクト名3</param>
        /// <param name="objectTypeName">オブジェクトタイプ名</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="maxRowsCount">最大行数</param>
        /// <param name="propRows">プロパティ行</param>
        /// <param name="fileFormat">ファイル形式</param>
        private void SavePropertyExcelRow(XLSheet sheet, XLStyle stringStyle, string objectType, string objectName1, string objectName2, string objectName3, string objectTypeName, ref int rowIndex, int? maxRowsCount, DataRow[] propRows, FileFormat fileFormat)
        {
            foreach (DataRow prop in propRows)
            {
                // ExcelMaxRowCount is 1048576, the row limit of an .xlsx sheet. Row 0 holds the
                // header, so index 1048575 is the last data row. Reaching 1048576 throws, and that
                // exception ends the caller's whole walk.
                if (rowIndex >= ExcelMaxRowCount)
                {
                    throw new ExcelOutOfRowsException();
                }

                // The license cap only returns. Later calls return at once as well, because
                // rowIndex no longer grows, so the walk finishes without writing more. For
                // example, a cap of 100 writes data rows 1 to 100 and stops at the 101st. With a
                // null cap this test is always false.
                if (rowIndex > maxRowsCount)
                {
                    return;
                }

                sheet[rowIndex, 0].SetValue(objectType, stringStyle);
                sheet[rowIndex, 1].SetValue(objectName1, stringStyle);
                sheet[rowIndex, 2].SetValue(objectName2, stringStyle);
                sheet[rowIndex, 3].SetValue(objectName3, stringStyle);
                sheet[rowIndex, 4].SetValue(objectTypeName, stringStyle);
                sheet[rowIndex, 5].SetValue(prop["Name"], stringStyle);
                // DiffType is written as its symbol from DiffTypeTexts. The two values go through
                // ExcelSetValue so that CSV and .xlsx can treat them differently.
                sheet[rowIndex, 6].SetValue(this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)prop["DiffType"]], stringStyle);
                this.ExcelSetValue(sheet, rowIndex, 7, prop["Value1"], stringStyle, fileFormat);
                this.ExcelSetValue(sheet, rowIndex, 8, prop["Value2"], stringStyle, fileFormat);

                rowIndex++;
            }
        }

        /// <summary>
        /// Excelセルに値を設定する
        /// </summary>
        /// <param name="sheet">XLSheet</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="colIndex">列位置</param>
        /// <param name="value">値</param>
        /// <param name="stringStyle">文字列スタイル</param>
        /// <param name="fileFormat">ファイルフォーマット</param>
        private void ExcelSetValue(XLSheet sheet, int rowIndex, int colIndex, object value, XLStyle stringStyle, FileFormat fileFormat)
        {
            // For CSV, every value is written as a string with the text style, and a value that
            // contains a line break is wrapped in double quotes first. For example, a value "a",
            // newline, "b" is written with a quote before the a and after the b. A null value
            // becomes a null string.
            if (fileFormat == FileFormat.Csv)
            {
                var strValue = value?.ToString();
                if (!string.IsNullOrEmpty(strValue) && Regex.IsMatch(strValue, @"[\n\r]+"))
                {
                    strValue = "\"" + strValue + "\"";
                }

                sheet[rowIndex, colIndex].SetValue(strValue, stringStyle);
            }
            else
            {
                // For .xlsx the raw value is assigned with no text style, so numbers and booleans
                // keep their own cell types.
                sheet[rowIndex, colIndex].Value = value;
            }
        }
        #endregion

        #endregion

        #region プロパティ、モジュール フィルタ

        #region プロパティ比較

        /// <summary>プロパティ比較グリッドのマウスエンターセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyTreeGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Rows with an index below Rows.Fixed are header rows and get no tip. Column 1 is read
            // as a DiffType and shown as its symbol. Any other cell is cast to string and shown as
            // it is.
            if (e.Row >= this.PropertyTreeGrid.Rows.Fixed)
            {
                string tip;
                if (e.Col == 1)
                {
                    tip = this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)this.PropertyTreeGrid[e.Row, e.Col]];
                }
                else
                {
                    tip = (string)this.PropertyTreeGrid[e.Row, e.Col];
                }

                this.PropertyTreeGridTip.SetToolTip(this.PropertyTreeGrid, tip);
            }
        }

        /// <summary>プロパティ比較グリッドのマウスリーブセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyTreeGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // The tip is cleared when the mouse leaves each cell, so an old caption does not stay
            // up over the next cell.
            this.PropertyTreeGridTip.SetToolTip(this.PropertyTreeGrid, string.Empty);
        }

        #endregion

        #region モジュール比較

        /// <summary>モジュール比較グリッドのマウスエンターセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Column 1 is the DiffType column in the designer's ColumnInfo. Name is the only other
            // column that can be hovered, because the Node column is not visible.
            if (e.Row >= this.ModuleTreeGrid.Rows.Fixed)
            {
                string tip;
                if (e.Col == 1)
                {
                    tip = this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)this.ModuleTreeGrid[e.Row, e.Col]];
                }
                else
                {
                    tip = (string)this.ModuleTreeGrid[e.Row, e.Col];
                }

                this.ModuleTreeGridTip.SetToolTip(this.ModuleTreeGrid, tip);
            }
        }

        /// <summary>モジュール比較グリッドのマウスリーブセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            this.ModuleTreeGridTip.SetToolTip(this.ModuleTreeGrid, string.Empty);
        }
        #endregion

        #region VBAグリッド

        /// <summary>
        /// CompareCodeFormを開く
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // The row's VBAId finds the DiffCode that VBASetToDataTable stored for it.
            // CompareCodeForm is shown modally, and the using declaration disposes it once
            // ShowDialog returns.
            var vbaId = (decimal)this.VBAGrid[e.Row, "VBAId"];
            using var form = new CompareCodeForm();
            form.SetCode(this.VBACodes[vbaId]);
            form.ShowDialog();
        }

        /// <summary>VBAグリッドのマウスエンターセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Here the DiffType column is found by name, and a null cell gives an empty tip, so
            // the handler does not depend on the column order in the resource ColumnInfo. e.Col is
            // checked against Cols.Count as well as against the header rows.
            if (e.Row >= this.VBAGrid.Rows.Fixed && e.Col < this.VBAGrid.Cols.Count)
            {
                string tip;
                if (this.VBAGrid.Cols[e.Col].Name == "DiffType")
                {
                    tip = this.VBAGrid[e.Row, e.Col] == null ? string.Empty : this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)this.VBAGrid[e.Row, e.Col]];
                }
                else
                {
                    tip = this.VBAGrid[e.Row, e.Col] == null ? string.Empty : this.VBAGrid[e.Row, e.Col].ToString();
                }

                this.VBAGridTip.SetToolTip(this.VBAGrid, tip);
            }
        }

        /// <summary>VBAグリッドのマウスリーブセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            this.VBAGridTip.SetToolTip(this.VBAGrid, string.Empty);
        }
        #endregion

        #region イベントハンドラ

        /// <summary>モジュール選択行位置変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeGrid_SelChange(object sender, EventArgs e)
        {
            // The null check keeps SetVBAGrid from running if SelChange fires before
            // MakeVBADataTable has built the table. TopRow 0 is the header. Only the top row of a
            // multi-row selection counts, and its node's ObjectId becomes the key that SetVBAGrid
            // filters on.
            if (this.VBADataTable != null)
            {
                if (this.ModuleTreeGrid.Selection.TopRow > 0)
                {
                    var node = this.ModuleTreeGrid[this.ModuleTreeGrid.Selection.TopRow, "Node"] as View.Node;
                    if (node != null)
                    {
                        this.SelectedModuleTreeNodeId = node.ObjectId;
                        this.SetVBAGrid();
                    }
                }
            }
        }

        /// <summary>レベル項目による表示切替 チェックに変更があった場合のみ実行</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void TreeLevelRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A switch between radio buttons raises CheckedChanged on the button losing its check
            // and on the one gaining it. Acting only when Checked is true makes the tree filter
            // once per switch. Buttons are told apart by their Name, so renaming one in the
            // designer means updating these cases; any other name throws ArgumentException.
            var rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                switch (rb.Name)
                {
                    case "TreeLevel1RadioButton":
                        this.SetPropertyTreeMode(PropertyTreeModeEnum.FormReport);
                        break;
                    case "TreeLevel2RadioButton":
                        this.SetPropertyTreeMode(PropertyTreeModeEnum.Section);
                        break;
                    case "TreeLevel3RadioButton":
                        this.SetPropertyTreeMode(PropertyTreeModeEnum.Control);
                        break;
                    default:
                        throw new ArgumentException();
                }
            }
        }

        /// <summary>構成ツリーグリッド選択行位置変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyTreeGrid_SelChange(object sender, EventArgs e)
        {
            // The null check works as in ModuleTreeGrid_SelChange, since PropertyDataTable is null
            // until MakePropertyDataTable runs. The node in the top selected row gives
            // SelectedPropertyTreeNodeId, the key that SetPropertyGrid filters on.
            if (this.PropertyDataTable != null)
            {
                if (this.PropertyTreeGrid.Selection.TopRow > 0)
                {
                    var node = this.PropertyTreeGrid[this.PropertyTreeGrid.Selection.TopRow, "Node"] as View.Node;
                    if (node != null)
                    {
                        this.SelectedPropertyTreeNodeId = node.ObjectId;
                        this.SetPropertyGrid();
                    }
                }
            }
        }

        /// <summary>構成ツリーグリッドのキーダウン</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyTreeGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Handled is set before copying so that the key is not processed further by the
                // grid, which has AutoClipboard on. Ctrl+C then yields PropertyTreeCellCopy's
                // three-column text.
                e.Handled = true;
                this.PropertyTreeCellCopy(this.PropertyTreeGrid.Selection);
            }
        }

        /// <summary>構成ツリーグリッドのコピー</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyTreeContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // コピー
            if (e.ClickedItem.Name == "TreeCopyMenuItem")
            {
                // The menu item is matched by the Name that the designer sets, TreeCopyMenuItem,
                // so renaming the item stops the copy.
                this.PropertyTreeCellCopy(this.PropertyTreeGrid.Selection);
            }
        }

        /// <summary>属性グリッドのマウスエンターセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // A tip is shown only for data cells within the column count. The DiffType column is
            // found by name and shown as its symbol, and null cells give an empty tip.
            if (e.Row >= this.PropertyGrid.Rows.Fixed && e.Col < this.PropertyGrid.Cols.Count)
            {
                string tip;
                if (this.PropertyGrid.Cols[e.Col].Name == "DiffType")
                {
                    tip = this.PropertyGrid[e.Row, e.Col] == null ? string.Empty : this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)this.PropertyGrid[e.Row, e.Col]];
                }
                else
                {
                    tip = this.PropertyGrid[e.Row, e.Col] == null ? string.Empty : this.PropertyGrid[e.Row, e.Col].ToString();
                }

                this.PropertyGridTip.SetToolTip(this.PropertyGrid, tip);
            }
        }

        /// <summary>属性グリッドのマウスリーブセル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            this.PropertyGridTip.SetToolTip(this.PropertyGrid, string.Empty);
        }

        /// <summary>属性グリッドのコピー</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyGridContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // コピー
            if (e.ClickedItem.Name == "CopyMenuItem")
            {
                // GridCellCopy turns DiffType cells into their symbols and copies every other
                // column of PropertyGrid with ToString.
                this.GridCellCopy(this.PropertyGrid.Selection, this.PropertyGrid);
            }
        }

        /// <summary>属性グリッドのキーダウン</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C
            if (e.Control && e.KeyCode == Keys.C)
            {
                // As in the tree grid's handler, Handled is set so that Ctrl+C goes only through
                // GridCellCopy.
                e.Handled = true;
                this.GridCellCopy(this.PropertyGrid.Selection, this.PropertyGrid);
            }
        }
        #endregion

        #region 共通イベントハンドラ

        #region プロパティ比較

        /// <summary>構成フィルタ ファイル2のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void TreeFilter_File2OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each tree filter box filters again using the current state of all four boxes, so the
            // order in which they are ticked does not matter.
            this.SetPropertyTreeFilter();
        }

        /// <summary>フィルタリセット</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void FilterResetButton_Click(object sender, EventArgs e)
        {
            // ResetTreeFilter ticks all four boxes and then filters once more, in case none of
            // them changed.
            this.ResetTreeFilter();
        }

        /// <summary>構成フィルタ ファイル1のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void TreeFilter_File1OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetPropertyTreeFilter();
        }

        /// <summary>構成フィルタ 差異あり チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void TreeFilter_NotEqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetPropertyTreeFilter();
        }

        /// <summary>構成フィルタ 一致 チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void TreeFilter_EqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetPropertyTreeFilter();
        }
        #endregion

        #region プロパティ比較

        /// <summary>プロパティフィルタ ファイル2のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyFilter_File2OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each property filter box rebuilds PropertyGrid's view from PropertyDataTable for the
            // node selected in the tree.
            this.SetPropertyGrid();
        }

        /// <summary>プロパティフィルタ ファイル1のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyFilter_File1OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetPropertyGrid();
        }

        /// <summary>プロパティフィルタ 差異あり チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyFilter_NotEqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetPropertyGrid();
        }

        /// <summary>プロパティフィルタ 一致 チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyFilter_EqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetPropertyGrid();
        }

        /// <summary>プロパティ属性フィルタリセット</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertyFilter_ResetButton_Click(object sender, EventArgs e)
        {
            // フィルタのチェックをすべてチェックする
            this.PropertyFilter_File1OnlyCheckBox.Checked = true;
            this.PropertyFilter_File2OnlyCheckBox.Checked = true;
            this.PropertyFilter_NotEqualCheckBox.Checked = true;
            this.PropertyFilter_EqualCheckBox.Checked = true;

            // This call covers the case where all four boxes were already ticked and no
            // CheckedChanged fired. When some were unticked, the grid is rebuilt once per changed
            // box and once more here.
            this.SetPropertyGrid();
        }
        #endregion

        #region モジュール比較

        /// <summary>モジュールツリーフィルタ ファイル2のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeFilter_File2OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each module tree filter box filters the tree again using the current state of all
            // four boxes.
            this.SetModuleTreeFilter();
        }

        /// <summary>モジュールツリーフィルタ ファイル1のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeFilter_File1OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetModuleTreeFilter();
        }

        /// <summary>モジュールツリーフィルタ 差異あり チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeFilter_NotEqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetModuleTreeFilter();
        }

        /// <summary>モジュールツリーフィルタ 一致 チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeFilter_EqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetModuleTreeFilter();
        }

        /// <summary>フィルタリセット</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeFilter_ResetButton_Click(object sender, EventArgs e)
        {
            // フィルタのチェックをすべてチェックする
            this.ModuleTreeFilter_File1OnlyCheckBox.Checked = true;
            this.ModuleTreeFilter_File2OnlyCheckBox.Checked = true;
            this.ModuleTreeFilter_NotEqualCheckBox.Checked = true;
            this.ModuleTreeFilter_EqualCheckBox.Checked = true;

            // This call filters the tree even when every box was already ticked and no handler
            // ran.
            this.SetModuleTreeFilter();
        }

        /// <summary>モジュールツリーグリッドのキーダウン</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C
            if (e.Control && e.KeyCode == Keys.C)
            {
                e.Handled = true;
                // Handled is set so that only ModuleTreeCellCopy's two-column text goes to the
                // clipboard.
                this.ModuleTreeCellCopy(this.ModuleTreeGrid.Selection);
            }
        }

        /// <summary>モジュールツリーグリッドのコピー</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // コピー
            if (e.ClickedItem.Name == "ModuleTreeCopyMenuItem")
            {
                this.ModuleTreeCellCopy(this.ModuleTreeGrid.Selection);
            }
        }
        #endregion

        #region VBAグリッド

        /// <summary>VBAフィルタ ファイル2のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAFilter_File2OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each VBA filter box rebuilds VBAGrid's view for the module selected in the tree.
            this.SetVBAGrid();
        }

        /// <summary>VBAフィルタ ファイル1のみ チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAFilter_File1OnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetVBAGrid();
        }

        /// <summary>VBAフィルタ 差異あり チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAFilter_NotEqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetVBAGrid();
        }

        /// <summary>VBAフィルタ 一致 チェック変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAFilter_EqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetVBAGrid();
        }

        /// <summary>VBA属性フィルタリセット</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAFilter_ResetButton_Click(object sender, EventArgs e)
        {
            // フィルタのチェックをすべてチェックする
            this.VBAFilter_File1OnlyCheckBox.Checked = true;
            this.VBAFilter_File2OnlyCheckBox.Checked = true;
            this.VBAFilter_NotEqualCheckBox.Checked = true;
            this.VBAFilter_EqualCheckBox.Checked = true;

            // This call rebuilds the grid even when no box changed.
            this.SetVBAGrid();
        }
        #endregion

        /// <summary>VBAグリッドのコピー</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAGridContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // コピー
            if (e.ClickedItem.Name == "VBAGridCopyMenuItem")
            {
                // CellRange is a struct, so narrowing c1 and c2 on this copy leaves the grid's
                // selection as it is. The selected rows are kept and only columns 1 to 3 are
                // copied.
                CellRange cr = this.VBAGrid.Selection;

                // プロシージャタイプ、オブジェクト、比較のみ
                cr.c1 = 1;
                cr.c2 = 3;
                this.GridCellCopy(cr, this.VBAGrid);
            }
        }

        /// <summary>VBAグリッドキーダウン</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void VBAGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C
            if (e.Control && e.KeyCode == Keys.C)
            {
                e.Handled = true;
                // The copy works as from the context menu, on a narrowed copy of the selection,
                // and Handled is set so the grid does not also copy the key.
                CellRange cr = this.VBAGrid.Selection;

                // プロシージャタイプ、オブジェクト、比較のみ
                cr.c1 = 1;
                cr.c2 = 3;
                this.GridCellCopy(cr, this.VBAGrid);
            }
        }

        /// <summary>プロパティの保存 CSV</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void PropertySaveCSVButton_Click(object sender, EventArgs e)
        {
            // CSV export follows the Excel path. The same license cap applies, and
            // PropertySaveExcelFile builds the same sheet, saved with FileFormat.Csv so that
            // ExcelSetValue writes the values as strings.
            var maxRowsCount = DiManager.GetRequiredService<License>().MakeExcelMaxRowsCount;
            if (maxRowsCount == 0)
            {
                Message.ShowErrorMessage("このライセンスではCSV出力は使用できません。", "エラー");
                return;
            }

            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".csv",
                FileName = Settings.Default.PropertyCSVFileName,
                Filter = "CSVファイル(*.csv)|*.csv",
                OverwritePrompt = true,
                Title = "出力先を指定して下さい",
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The CSV path is remembered in its own setting, separate from the Excel one.
            Settings.Default.PropertyCSVFileName = saveFileDialog.FileName;
            Settings.Default.Save();

            this.PropertySaveExcelFile(maxRowsCount, saveFileDialog.FileName, FileFormat.Csv);
        }

        /// <summary>モジュールの保存 Excel</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleSaveExcelButton_Click(object sender, EventArgs e)
        {
            // The same license cap as the property export applies, and a cap of 0 blocks the
            // module export as well.
            var maxRowsCount = DiManager.GetRequiredService<License>().MakeExcelMaxRowsCount;
            if (maxRowsCount == 0)
            {
                Message.ShowErrorMessage("このライセンスではExcel出力は使用できません。", "エラー");
                return;
            }

            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".xlsx",
                FileName = Settings.Default.ModuleExcelFileName,
                Filter = "Excelファイル(*.xlsx)|*.xlsx",
                OverwritePrompt = true,
                Title = "出力先を指定して下さい",
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The path is saved before writing, so the dialog suggests it next time even if the
            // export fails.
            Settings.Default.ModuleExcelFileName = saveFileDialog.FileName;
            Settings.Default.Save();

            this.ModuleSaveExcel(maxRowsCount, saveFileDialog.FileName, FileFormat.OpenXml);
        }

        /// <summary>モジュールのExcel保存</summary>
        /// <param name="maxRowsCount">最大行数</param>
        /// <param name="fileName">保存ファイル名</param>
        /// <param name="fileFormat">ファイル形式</param>
        private void ModuleSaveExcel(int? maxRowsCount, string fileName, FileFormat fileFormat)
        {
            // The structure matches PropertySaveExcelFile, with five columns: type, module,
            // procedure kind, name and result. Only names and comparison results are written; the
            // code itself is not.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var excel = new C1XLBook
                {
                    CompatibilityMode = CompatibilityMode.Excel2007,
                };
                // The text style's format comes from FormatDotNetToXL for the string type, instead
                // of the literal "@" that the property export uses.
                var stringStyle = new XLStyle(excel)
                {
                    Format = XLStyle.FormatDotNetToXL(string.Empty, typeof(string)),
                };

                XLSheet sheet = excel.Sheets[0];
                sheet[0, 0].SetValue("種別", stringStyle);
                sheet[0, 1].SetValue("モジュール名", stringStyle);
                sheet[0, 2].SetValue("種類", stringStyle);
                sheet[0, 3].SetValue("プロシージャ/ファンクション/プロパティ名", stringStyle);
                sheet[0, 4].SetValue("比較結果", stringStyle);
                sheet.Rows.Frozen = 1; // 1行目（ヘッダ部分）を固定

                var rowIndex = 1;
                try
                {
                    // Every module of every root type is written, regardless of the tree and VBA
                    // filters. Each module's rows, declaration row included, come from
                    // VBADataTable sorted by Name.
                    foreach (View.Module.RootType root in this.ModuleTree.RootTypes)
                    {
                        foreach (View.Module.Module module in root.Modules)
                        {
                            // Single quotes in the ObjectId are doubled for the filter expression,
                            // as in the property export.
                            this.SaveModuleExcelRow(sheet, stringStyle, root.Name, module.Name, ref rowIndex, maxRowsCount, this.VBADataTable.Select($"NodeId='{module.ObjectId?.Replace("'", "''")}'", "Name ASC"));
                        }
                    }
                }
                catch (ExcelOutOfRowsException)
                {
                    // A full sheet is reported and whatever fits is still saved and opened.
                    Message.ShowWarningMessage("Excelの最大行を超えました。最大行まで出力します。", "警告", MessageBoxButtons.OK);
                }

                // ファイル保存
                excel.Save(fileName, fileFormat);

                // 作成したファイルを関連付けられたアプリケーションで開く
                Process.Start(fileName);
            }
            catch (IOException ex)
            {
                // An IOException is logged and reported, and the finally block still restores the
                // cursor.
                this.log.WriteLog(ex, ex.Message, Logger.LogType.Error);
                Message.ShowErrorMessage("ファイルが他のアプリで開かれている等のため、ファイルを出力できませんでした。", "エラー");
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// モジュール比較結果を保存 行設定
        /// </summary>
        /// <param name="sheet">Excelシート</param>
        /// <param name="stringStyle">文字列スタイル</param>
        /// <param name="objectType">オブジェクトタイプ</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="maxRowsCount">最大行数</param>
        /// <param name="vbaRows">VBA行</param>
        private void SaveModuleExcelRow(XLSheet sheet, XLStyle stringStyle, string objectType, string moduleName, ref int rowIndex, int? maxRowsCount, DataRow[] vbaRows)
        {
            foreach (DataRow vba in vbaRows)
            {
                // The same two limits apply as in SavePropertyExcelRow: the sheet limit throws and
                // ends the whole walk, while the license cap only returns.
                if (rowIndex >= ExcelMaxRowCount)
                {
                    throw new ExcelOutOfRowsException();
                }

                if (rowIndex > maxRowsCount)
                {
                    return;
                }

                sheet[rowIndex, 0].SetValue(objectType, stringStyle);
                sheet[rowIndex, 1].SetValue(moduleName, stringStyle);
                // ProcType goes through GetProcTypeName, so the declaration row's DBNull is
                // written as the declaration label rather than left blank.
                sheet[rowIndex, 2].SetValue(this.GetProcTypeName(vba["ProcType"]), stringStyle);
                sheet[rowIndex, 3].SetValue(vba["Name"], stringStyle);
                sheet[rowIndex, 4].SetValue(this.DiffTypeTexts[(DiffCommon.DiffTypeEnum)vba["DiffType"]], stringStyle);

                rowIndex++;
            }
        }

        /// <summary>モジュールの保存 CSV</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleSaveCSVButton_Click(object sender, EventArgs e)
        {
            // The CSV export uses the same license cap as the Excel one.
            var maxRowsCount = DiManager.GetRequiredService<License>().MakeExcelMaxRowsCount;
            if (maxRowsCount == 0)
            {
                Message.ShowErrorMessage("このライセンスではCSV出力は使用できません。", "エラー");
                return;
            }

            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".csv",
                FileName = Settings.Default.ModuleCSVFileName,
                Filter = "CSVファイル(*.csv)|*.csv",
                OverwritePrompt = true,
                Title = "出力先を指定して下さい",
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Settings.Default.ModuleCSVFileName = saveFileDialog.FileName;
            Settings.Default.Save();

            // Here Csv only changes how the book is saved. ModuleSaveExcel writes every cell with
            // SetValue and the text style, and makes no per-value change for CSV.
            this.ModuleSaveExcel(maxRowsCount, saveFileDialog.FileName, FileFormat.Csv);
        }
        #endregion

        #endregion

        #region 構成ツリー

        /// <summary>レベル項目による表示切替 チェックに変更があった場合のみ実行</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleTreeLevelRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The pattern matches TreeLevelRadioButton_CheckedChanged, for the two module tree
            // levels: only the button that becomes checked acts, and it is recognised by Name.
            var rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                switch (rb.Name)
                {
                    case "ModuleTreeLevel1RadioButton":
                        this.SetModuleTreeMode(ModuleTreeModeEnum.Type);
                        break;
                    case "ModuleTreeLevel2RadioButton":
                        this.SetModuleTreeMode(ModuleTreeModeEnum.Module);
                        break;
                    default:
                        throw new ArgumentException();
                }
            }
        }

        #endregion

        #region ファイル操作

        /// <summary>モジュールの保存 テキストファイル</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ModuleSaveAsTextFileButton_Click(object sender, EventArgs e)
        {
            // The designer sets this button's Visible to false. The handler writes each compared
            // file's modules as text under the chosen folder, in subfolders named "1_" and "2_"
            // plus each Access file's name.
            var folderBrowser = new FolderBrowserDialog
            {
                SelectedPath = Settings.Default.ModuleTextPath,
                Description = "出力先のフォルダを指定して下さい",
                ShowNewFolderButton = true,
            };
            if (folderBrowser.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // フォルダの中身削除
            var folder = folderBrowser.SelectedPath;
            // A missing folder is created. In an existing folder, files in all subfolders are
            // listed, and if any exist and the user answers Yes, each file is deleted. Subfolders
            // are kept either way. Answering No keeps everything and carries on, so files with the
            // same names are overwritten later.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            else
            {
                var fileEnumerator = Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories);
                // Count() runs the enumeration once and the foreach runs it again, so the folder
                // is listed twice.
                if (fileEnumerator.Count() > 0 &&
                    MessageBox.Show("選択したフォルダ内にファイルがあります。すべて削除してもよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (var file in fileEnumerator)
                    {
                        try
                        {
                            // A file that cannot be deleted is reported in its own message box and
                            // skipped, and the loop goes on with the rest.
                            File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("ファイルの削除に失敗しました: " + file + "\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // 記録
            Settings.Default.ModuleTextPath = folderBrowser.SelectedPath;
            // The folder is remembered before writing starts, so the dialog opens there next time.
            Settings.Default.Save();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Object1 and Object2 are the two compared files, and each side's full module
                // lists are written, not the diff results.
                this.ModuleSaveAsTextFile(Path.Combine(folder, "1_" + Path.GetFileName(this.AccessFile.Object1.OriginalFileName)), this.AccessFile.Object1);
                this.ModuleSaveAsTextFile(Path.Combine(folder, "2_" + Path.GetFileName(this.AccessFile.Object2.OriginalFileName)), this.AccessFile.Object2);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 保存処理 テキストファイル
        /// </summary>
        /// <param name="outputPath">保存先</param>
        /// <param name="accessFile">比較ソース</param>
        private void ModuleSaveAsTextFile(string outputPath, AccessFile accessFile)
        {
            // Each module kind gets its own subfolder, so a form module and a standard module with
            // the same name do not overwrite each other.
            this.SaveModulesAsTextFiles(Path.Combine(outputPath, "Forms"), accessFile.FormModules);
            this.SaveModulesAsTextFiles(Path.Combine(outputPath, "Reports"), accessFile.ReportModules);
            this.SaveModulesAsTextFiles(Path.Combine(outputPath, "StandardModules"), accessFile.StandardModules);
            this.SaveModulesAsTextFiles(Path.Combine(outputPath, "ClassModules"), accessFile.ClassModules);
        }

        /// <summary>
        /// モジュール単位でテキストファイルに保存
        /// </summary>
        /// <typeparam name="T">モジュールの型</typeparam>
        /// <param name="outputPath">保存先</param>
        /// <param name="modules">モジュールリスト</param>
        private void SaveModulesAsTextFiles<T>(string outputPath, List<T> modules)
            where T : Module
        {
            // Each module gets a folder named after it, holding the declaration section in
            // "_(宣言部).txt" and one file per procedure. Directory.CreateDirectory also creates any
            // missing parent folders, such as the kind folder and the "1_" or "2_" folder.
            foreach (var module in modules)
            {
                var modulePath = Path.Combine(outputPath, $"{module.Name}");
                if (!Directory.Exists(modulePath))
                {
                    Directory.CreateDirectory(modulePath);
                }

                // 宣言部保存
                File.WriteAllLines(Path.Combine(modulePath, "_(宣言部).txt"), module.Declaration.Lines);

                // プロシージャ、プロパティ保存
                foreach (var proc in module.Procedures)
                {
                    // A property's Get, Let and Set share one name, so their file names also carry
                    // the kind, e.g. "Value(Getプロパティ).txt".
                    var fileName = proc.ProcType == vbext_ProcKind.vbext_pk_Proc ? proc.Name : $"{proc.Name}({this.ProcTypeNames[proc.ProcType]})";
                    // File.WriteAllLines replaces any existing file with the same name.
                    File.WriteAllLines(Path.Combine(modulePath, $"{fileName}.txt"), proc.Lines);
                }
            }
        }
        #endregion

        #region 共通ボタンイベント

        /// <summary>閉じるボタンクリック</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to No (Button2), so pressing Enter keeps the form open.
            // Close then raises ResultForm_FormClosing, which saves the window size.
            if (MessageBox.Show("終了してよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        #endregion
    }
}
