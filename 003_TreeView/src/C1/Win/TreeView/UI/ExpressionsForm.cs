/*
 * Shows a column's expressions in a one-column grid, one row per node level, and opens the host's
 * custom editor on a double-clicked row. Setting ExpressionInfo rebuilds the rows and sets from it
 * whether rows may be added or deleted. Expressions reads the edited rows back in level order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.TreeView.UI
{
    /// <summary>
    /// Edits the expressions of a column, one row per node level. Rows of levels that AllowEdit
    /// does not open are read-only; rows are added and deleted as AllowAddNew and AllowDelete let.
    /// A double click on a row opens the expression editor on it.
    /// </summary>
    internal class ExpressionsForm : Form
    {
        private readonly TreeViewHost _host;
        private readonly DataGridView _grid;
        private ExpressionInfo _expressionInfo;

        /// <summary>
        /// Opens with no ExpressionInfo, so the grid is empty and adding or deleting rows is off
        /// until one is set.
        /// </summary>
        public ExpressionsForm(TreeViewHost host)
            : this(host, null)
        {
        }

        /// <summary>
        /// Uses the tree's model as the host and wraps the bare expression array.
        /// </summary>
        public ExpressionsForm(C1TreeView tree, string[] expressions)
            : this(tree.TreeModel, new ExpressionInfo(expressions))
        {
        }

        public ExpressionsForm(TreeViewHost host, ExpressionInfo expressionInfo)
        {
            _host = host;
            Text = "Expressions";
            ClientSize = new Size(420, 240);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            _grid = new DataGridView
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Bounds = new Rectangle(8, 8, 404, 190),
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersWidth = 80,
            };
            _grid.Columns.Add("Expression", "Expression");
            _grid.CellDoubleClick += (s, e) => EditInExpressionEditor(e.RowIndex);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(256, 206, 75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(337, 206, 75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { _grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Set last, after the grid exists, because the setter fills the grid.
            ExpressionInfo = expressionInfo;
        }

        public ExpressionInfo ExpressionInfo
        {
            get { return _expressionInfo; }
            set
            {
                _expressionInfo = value;
                _grid.Rows.Clear();
                // With null info the loop below is skipped, so IsLevelEditable is never called on
                // null.
                string[] expressions = value?.Expressions ?? new string[0];
                for (int level = 0; level < expressions.Length; level++)
                {
                    DataGridViewRow row = _grid.Rows[_grid.Rows.Add(expressions[level])];
                    row.HeaderCell.Value = "Level " + level;
                    row.ReadOnly = !value.IsLevelEditable(level);
                }
                // New rows are allowed only if the next level is also editable; with three
                // expressions, level 3 decides.
                _grid.AllowUserToAddRows = value != null && value.AllowAddNew && value.IsLevelEditable(expressions.Length);
                _grid.AllowUserToDeleteRows = value != null && value.AllowDelete;
            }
        }

        /// <summary>
        /// The expressions of the rows, level by level.
        /// </summary>
        public string[] Expressions
        {
            // Leaves out the grid's placeholder row for new entries; an empty cell reads back as
            // an empty string.
            get { return _grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[0].Value)).ToArray(); }
        }

        public Point OpenLocation
        {
            set
            {
                // The start position must be Manual, or the form ignores Location.
                StartPosition = FormStartPosition.Manual;
                Location = value;
            }
        }

        /// <summary>
        /// The form keeps the system's colors whatever the theme.
        /// </summary>
        public void ThemeChanged(object theme)
        {
        }

        private void EditInExpressionEditor(int level)
        {
            C1TreeColumn column = _expressionInfo?.Column;
            // RowIndex is -1 for a double click on the header. The placeholder row, read-only rows
            // and a missing column are also left alone.
            if (level < 0 || column == null || _grid.Rows[level].IsNewRow || _grid.Rows[level].ReadOnly)
            {
                return;
            }
            // The row index is passed as the level, and the column's name is passed with it.
            string expression = _host.VirtualNodesFormatting.OpenCustomEditorAt(column.Name, Convert.ToString(_grid.Rows[level].Cells[0].Value), level);
            // An empty result keeps the current expression.
            if (!string.IsNullOrEmpty(expression))
            {
                _grid.Rows[level].Cells[0].Value = expression;
            }
        }
    }
}
