using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace C1.Win.TreeView
{
    public delegate void C1TreeViewEventHandler(object sender, C1TreeViewEventArgs e);

    public delegate void C1TreeViewCancelEventHandler(object sender, C1TreeViewCancelEventArgs e);

    public delegate void C1TreeViewNodeStylesEventHandler(object sender, C1TreeViewNodeStylesEventArgs e);

    public delegate void C1TreeViewNodeCellEventHandler(object sender, C1TreeViewNodeCellEventArgs e);

    public delegate void C1TreeViewNodeCellCancelEventHandler(object sender, C1TreeViewNodeCellCancelEventArgs e);

    public delegate void C1TreeViewNodeCellStylesEventHandler(object sender, C1TreeViewNodeCellStylesEventArgs e);

    /// <summary>
    /// Kind of change that a node or collection reports to its tree.
    /// </summary>
    public enum ExpressionScope
    {
        Edit,
        Style,
        Images,
        NodeAdd,
        NodeInsert,
        NodeRemove,
        NodeClear,
        NodeMove,
    }

    /// <summary>
    /// Editor shown when a cell is edited.
    /// </summary>
    public enum C1TreeViewEditorType
    {
        TextBox,
        ComboBox,
    }

    /// <summary>
    /// How the expressions of a column are edited: as a list per node level, or one expression at a
    /// time in the expression editor (CellBuilder).
    /// </summary>
    public enum ExpressionMode
    {
        Default,
        CellBuilder,
    }

    /// <summary>
    /// Raised when column expressions cannot be applied.
    /// </summary>
    public class ExpressionException : Exception
    {
        public ExpressionException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Converts nodes for the designer: to the C1TreeNode(value) constructor and to their value's text.
    /// </summary>
    public class C1TreeNodeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            C1TreeNode node = value as C1TreeNode;
            if (node != null && destinationType == typeof(InstanceDescriptor))
            {
                return new InstanceDescriptor(typeof(C1TreeNode).GetConstructor(new[] { typeof(object) }), new[] { node.GetValue() }, false);
            }
            if (node != null && destinationType == typeof(string))
            {
                return Convert.ToString(node.GetValue(), culture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Content of the cells of a column, in place of the value's text. The tree sets Node, hands the
    /// cell's value, style and format to it, lays it out in the cell and passes clicks on to it.
    /// </summary>
    public abstract class CustomContentPresenter : C1.Framework.ContentElement
    {
        public C1TreeNode Node { get; internal set; }

        public bool ShowFocusRectangle { get; set; } = true;

        public virtual string ToolTipText { get; set; }

        public abstract void SetFormat(string format);

        public virtual void SetStyle(TreeNodeCellStyles styles)
        {
        }

        public abstract void SetValue(object value);
    }

    /// <summary>
    /// Members that C1TreeNode and ExpressionInfo lack for the expression manager.
    /// </summary>
    public static class ExpressionExtensions
    {
        private sealed class Settings
        {
            public ExpressionMode Mode;
            public int TargetDataColumnIndex = -1;
        }

        private static readonly ConditionalWeakTable<ExpressionInfo, Settings> _settings = new ConditionalWeakTable<ExpressionInfo, Settings>();

        /// <summary>
        /// Drops the node's and its descendants' values of the column, so they show the bound value
        /// again.
        /// </summary>
        internal static void SetExpressionValue(this C1TreeNode node, C1TreeColumn column)
        {
            node.RemoveColumnValueRecursive(column);
        }

        /// <summary>
        /// Marks the values of the column stale in the node's subtree; GetValue evaluates them again.
        /// </summary>
        internal static void InvalidateExpressionValue(this C1TreeNode node, C1TreeColumn column)
        {
            node.RemoveColumnValueRecursive(column);
        }

        extension(ExpressionInfo info)
        {
            /// <summary>
            /// How the column's expressions are edited.
            /// </summary>
            public ExpressionMode Mode
            {
                get { return _settings.GetOrCreateValue(info).Mode; }
                set { _settings.GetOrCreateValue(info).Mode = value; }
            }

            /// <summary>
            /// In CellBuilder mode, the index in Expressions of the expression to edit; -1 for none.
            /// </summary>
            public int TargetDataColumnIndex
            {
                get { return _settings.GetOrCreateValue(info).TargetDataColumnIndex; }
                set { _settings.GetOrCreateValue(info).TargetDataColumnIndex = value; }
            }
        }
    }
}
