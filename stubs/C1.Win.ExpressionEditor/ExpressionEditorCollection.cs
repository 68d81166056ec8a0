// Stands in for ComponentOne's expression editor (C1.Win.ExpressionEditor), which C1.Win.TreeView
// loads by name: it keeps one expression per column and evaluates it against an item with
// DynamicExpresso, the item's fields (properties or DataRow columns) being the variables.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DynamicExpresso;
using DynamicExpresso.Exceptions;

namespace C1.Win.ExpressionEditor
{
    /// <summary>
    /// The expressions of a data level, by column name.
    /// </summary>
    public class ExpressionEditorCollection
    {
        private readonly Dictionary<string, string> _expressions = new Dictionary<string, string>();

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        /// <summary>
        /// The item that Evaluate reads its variables from.
        /// </summary>
        public object ItemContext { get; set; }

        public void Update(string columnName, string expression)
        {
            _expressions[columnName] = expression;
        }

        public bool Remove(string columnName)
        {
            return _expressions.Remove(columnName);
        }

        public void Clear()
        {
            _expressions.Clear();
        }

        public bool Rename(string oldName, string newName)
        {
            if (!_expressions.TryGetValue(oldName, out string expression))
            {
                return false;
            }
            _expressions.Remove(oldName);
            _expressions[newName] = expression;
            return true;
        }

        /// <summary>
        /// The value of the column's expression for ItemContext; null when the column has none,
        /// there is no item, or the expression fails.
        /// </summary>
        public object Evaluate(string columnName)
        {
            if (ItemContext == null || !_expressions.TryGetValue(columnName, out string expression) || string.IsNullOrWhiteSpace(expression))
            {
                return null;
            }
            Interpreter interpreter = new Interpreter();
            DataRow row = ItemContext as DataRow ?? (ItemContext as DataRowView)?.Row;
            if (row != null)
            {
                foreach (DataColumn column in row.Table.Columns)
                {
                    interpreter.SetVariable(column.ColumnName, row.IsNull(column) ? null : row[column], column.DataType);
                }
            }
            else
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(ItemContext))
                {
                    interpreter.SetVariable(property.Name, property.GetValue(ItemContext), property.PropertyType);
                }
            }
            try
            {
                return interpreter.Eval(expression);
            }
            catch (Exception e) when (e is DynamicExpressoException || e is InvalidOperationException || e is ArgumentException || e is NullReferenceException || e is InvalidCastException)
            {
                return null;
            }
        }

        /// <summary>
        /// The editor keeps the system's colors whatever the theme.
        /// </summary>
        public void ThemeChanged(object theme)
        {
        }

        /// <summary>
        /// Edits the column's expression in a dialog; the new text, or null when cancelled.
        /// </summary>
        public string OpenExpressionEditorForm(string columnName, string caption, bool modeless, Point location)
        {
            _expressions.TryGetValue(columnName, out string expression);
            return OpenCustomExpressionEditorForm(expression, caption, modeless, location);
        }

        /// <summary>
        /// Edits the given expression in a dialog; the new text, or null when cancelled.
        /// </summary>
        public string OpenCustomExpressionEditorForm(string expression, string caption, bool modeless, Point location)
        {
            using (Form form = new Form { Text = caption, ClientSize = new Size(360, 70), StartPosition = FormStartPosition.Manual, Location = location, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                TextBox text = new TextBox { Text = expression, Bounds = new Rectangle(8, 8, 344, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(196, 38, 75, 23) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(277, 38, 75, 23) };
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }
    }
}
