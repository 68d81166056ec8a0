/*
 * Checks the result window that FormDriver.ShowResult opens for samples 1 and 2, the same way the
 * compare step opens it. It covers the property tree with its filters and level radios, the
 * property grid for a selected control, the module tree with its VBA grid and side-by-side code
 * window, and the text export of each procedure. It also checks that the free licence refuses
 * Excel and CSV exports, and that Ctrl+C copies a tree row. Rows turns grid rows into (level,
 * name, diff type) tuples, skipping header row 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CompareTool.Properties;
using Xunit;
using static CompareTool.Diff.DiffCommon;

namespace CompareTool.Tests
{
    /// <summary>The result window of the two samples, as the compare step opens it (free licence).</summary>
    [Collection("Forms")]
    public class ResultFormTests
    {
        private static (int Level, string Name, DiffTypeEnum DiffType)[] Rows(C1FlexGrid tree, Func<int, bool> where) =>
            Enumerable.Range(1, tree.Rows.Count - 1).Where(where).Select(r => (tree.Rows[r].Node.Level, (string)tree[r, "Name"], (DiffTypeEnum)tree[r, "DiffType"])).ToArray();

        [Fact]
        public void ThePropertyTreeShowsFormsSectionsAndControlsWithTheirDiffTypes()
        {
            using var form = FormDriver.ShowResult();
            var tree = form.Find<C1FlexGrid>("PropertyTreeGrid");

            var rows = Rows(tree, r => true);
            // The seven rows after frmCustomer are its sections, each followed by its controls.
            var customer = Array.IndexOf(rows, (1, "frmCustomer", DiffTypeEnum.NotEquals));
            // Controls from both files are merged under their section and listed by name, not in
            // the order the analysis found them.
            Assert.Equal(new[] { (2, "FormHeader", DiffTypeEnum.Equals), (3, "lblTitle", DiffTypeEnum.Equals), (2, "Detail", DiffTypeEnum.NotEquals), (3, "chkActive", DiffTypeEnum.Obj2Only), (3, "cmdClose", DiffTypeEnum.Obj1Only), (3, "lblName", DiffTypeEnum.Equals), (3, "txtName", DiffTypeEnum.NotEquals) },
                rows.Skip(customer + 1).Take(7));
            Assert.Contains((1, "frmAbout", DiffTypeEnum.Obj1Only), rows);
            Assert.Contains((1, "frmSearch", DiffTypeEnum.Obj2Only), rows);
        }

        [Fact]
        public void TheTreeFiltersHideTheRowsOfTheirLevelAndDiffType()
        {
            using var form = FormDriver.ShowResult();
            var tree = form.Find<C1FlexGrid>("PropertyTreeGrid");

            form.Find<CheckBox>("TreeFilter_EqualCheckBox").Checked = false;
            // With the Equal box off, only equal rows at control level are hidden; equal sections
            // and the equal frmOrder stay visible.
            var hidden = Rows(tree, r => !tree.Rows[r].Visible);
            Assert.Contains((3, "lblName", DiffTypeEnum.Equals), hidden);
            Assert.All(hidden, row => Assert.Equal((3, DiffTypeEnum.Equals), (row.Level, row.DiffType)));

            // The level radios set the depth shown: form/report rows only, the equal frmOrder filtered out.
            form.Find<RadioButton>("TreeLevel1RadioButton").Checked = true;
            // At level 1 the category rows and the forms and report with a difference stay
            // visible, while the Equal filter still hides frmOrder.
            Assert.Equal(new[] { "フォーム", "frmAbout", "frmCustomer", "frmSearch", "レポート", "rptSales" }, Rows(tree, r => tree.Rows[r].Visible).Select(row => row.Name));
        }

        [Fact]
        public void SelectingAControlFillsThePropertyGridWithItsFilteredProperties()
        {
            using var form = FormDriver.ShowResult();
            var grid = form.Find<C1FlexGrid>("PropertyGrid");

            form.Find<C1FlexGrid>("PropertyTreeGrid").SelectRow("txtName");
            var names = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => (string)grid[r, "Name"]).ToList();
            Assert.Contains("ControlSource", names);
            // The property names are in ordinal order.
            Assert.Equal(names.OrderBy(n => n, StringComparer.Ordinal), names);

            form.Find<CheckBox>("PropertyFilter_EqualCheckBox").Checked = false;
            // With equal properties hidden, the header and one data row are left.
            Assert.Equal(2, grid.Rows.Count);
            // Width is the only differing property, with 2835 in sample 1 and 3400 in sample 2.
            Assert.Equal(("Width", DiffTypeEnum.NotEquals, "2835", "3400"), ((string)grid[1, "Name"], (DiffTypeEnum)grid[1, "DiffType"], grid[1, "Value1"].ToString(), grid[1, "Value2"].ToString()));
        }

        [Fact]
        public void TheModuleTabListsModulesAndTheirProceduresWithTheirDiffTypes()
        {
            using var form = FormDriver.ShowResult();
            var tree = form.Find<C1FlexGrid>("ModuleTreeGrid");
            var vba = form.Find<C1FlexGrid>("VBAGrid");

            // Modules sit at level 1 of the module tree.
            Assert.Contains((1, "modUtil", DiffTypeEnum.NotEquals), Rows(tree, r => true));
            tree.SelectRow("frmCustomer");
            // The declaration row comes first, then the procedures of both files in
            // case-insensitive name order, as Form_Load after cmdClose_Click shows.
            Assert.Equal(new[] { (" (宣言部) ", DiffTypeEnum.Equals), ("chkActive_AfterUpdate", DiffTypeEnum.Obj2Only), ("cmdClose_Click", DiffTypeEnum.Obj1Only), ("Form_Load", DiffTypeEnum.NotEquals) },
                Enumerable.Range(1, vba.Rows.Count - 1).Select(r => ((string)vba[r, "Name"], (DiffTypeEnum)vba[r, "DiffType"])));
        }

        [Fact]
        public void TheDetailButtonShowsBothCodesSideBySideWithTheDifferingLineMarked()
        {
            using var form = FormDriver.ShowResult();
            var vba = form.Find<C1FlexGrid>("VBAGrid");
            form.Find<C1FlexGrid>("ModuleTreeGrid").SelectRow("frmCustomer");
            var row = vba.SelectRow("Form_Load");

            // Calls the grid's cell-button handler by name for column 4 of the Form_Load row,
            // which opens the code window.
            var shown = FormDriver.WhenModal(() => form.Raise("VBAGrid_CellButtonClick", vba, new RowColEventArgs(row, 4)), window =>
            {
                var code = window.Find<C1FlexGrid>("CodeGrid");
                using var image = new Bitmap(code.Width, code.Height);
                code.DrawToBitmap(image, new Rectangle(Point.Empty, code.Size));
                // The sampled row height is the font height plus 6. With a 12 px font, row 1 is
                // sampled at y = 1 × 18 + 9 = 27, just left of the centre line, inside the File1
                // cell.
                var rowHeight = code.Font.Height + 6;
                return Enumerable.Range(1, code.Rows.Count - 1).Select(r => ($"{code[r, "File1"]} | {code[r, "File2"]}", image.GetPixel(code.Width / 2 - 4, (r * rowHeight) + (rowHeight / 2)).ToArgb())).ToArray();
            });

            var white = Color.White.ToArgb();
            var diffRow = Color.FromArgb(255, 255, 192).ToArgb();
            // Only the changed Caption line gets the highlight colour; matching lines stay white.
            Assert.Equal(new[] { ("Private Sub Form_Load() | Private Sub Form_Load()", white), ("    Me.Caption = \"Customer\" |     Me.Caption = \"Customers\"", diffRow), ("End Sub | End Sub", white) }, shown.Single());
        }

        [Fact]
        public void TheModuleTextExportWritesEachProcedureOfBothFiles()
        {
            var folder = Path.Combine(Path.GetTempPath(), "CompareToolTests_text");
            // The folder is deleted and made again, so only files from this run can be found.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }

            Directory.CreateDirectory(folder);
            // The saved export folder is set to this folder and put back in finally.
            var before = Settings.Default.ModuleTextPath;
            Settings.Default.ModuleTextPath = folder;
            try
            {
                using var form = FormDriver.ShowResult();
                // The button is hidden in the designer; its handler asks for the folder, preset to the last one.
                var dialogs = FormDriver.WhenModal(() => form.Raise("ModuleSaveAsTextFileButton_Click", null, EventArgs.Empty), dialog =>
                {
                    ((Button)dialog.AcceptButton).PerformClick();
                    return dialog.Text;
                });

                // The only window shown is the folder dialog, which is accepted as it is, so the
                // preset folder is used.
                Assert.Single(dialogs);
                // Files are laid out as file number and file name, object kind, module, then one
                // text file per procedure; the line at index 1 comes from sample 2's Form_Load.
                Assert.Equal("    Me.Caption = \"Customers\"", File.ReadAllLines(Path.Combine(folder, "2_Sales2.accdb", "Forms", "frmCustomer", "Form_Load.txt"))[1]);
                // The declaration part gets a file of its own.
                Assert.True(File.Exists(Path.Combine(folder, "1_Sales1.accdb", "StandardModules", "modUtil", "_(宣言部).txt")));
                // Half exists only in sample 2, so no file is written for it under file 1.
                Assert.False(File.Exists(Path.Combine(folder, "1_Sales1.accdb", "StandardModules", "modUtil", "Half.txt")));
                // A property's Get and Let share a name and keep a file each.
                Assert.Contains("Public Property Let Value(v As Long)", File.ReadAllLines(Path.Combine(folder, "1_Sales1.accdb", "ClassModules", "clsCounter", "Value(Letプロパティ).txt")));
                Assert.Contains("Public Property Get Value() As Long", File.ReadAllLines(Path.Combine(folder, "1_Sales1.accdb", "ClassModules", "clsCounter", "Value(Getプロパティ).txt")));
            }
            finally
            {
                Settings.Default.ModuleTextPath = before;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void ExcelAndCsvExportsAreRefusedUnderTheFreeLicence()
        {
            using var form = FormDriver.ShowResult();

            var messages = new[] { "PropertySaveExcelButton", "PropertySaveCSVButton", "ModuleSaveExcelButton", "ModuleSaveCSVButton" }.SelectMany(name =>
            {
                // The module buttons are on tab 1 and the property buttons on tab 0, so the
                // matching tab is selected before each click.
                form.Find<TabControl>("ResultTab").SelectedIndex = name.StartsWith("Module") ? 1 : 0;
                return FormDriver.WhenModal(form.Find<Button>(name).PerformClick, FormDriver.MessageOf);
            });

            // Each of the four buttons shows its own refusal message, naming the kind of export.
            Assert.Equal(new[] { "Excel", "CSV", "Excel", "CSV" }.Select(kind => $"エラー: このライセンスでは{kind}出力は使用できません。"), messages);
        }

        [Fact]
        public void CtrlCCopiesTheSelectedTreeRowToTheClipboard()
        {
            using var form = FormDriver.ShowResult();
            var tree = form.Find<C1FlexGrid>("PropertyTreeGrid");
            tree.SelectRow("txtName");

            tree.Press(Keys.Control | Keys.C);

            // The copied text is the row's cells separated by tabs, with a line break at the end.
            Assert.Equal("txtName\t*\tテキストボックス" + Environment.NewLine, Clipboard.GetText());
        }
    }
}
