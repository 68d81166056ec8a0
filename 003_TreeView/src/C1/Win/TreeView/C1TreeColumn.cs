using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using C1.Win.TreeView.Localization;

namespace C1.Win.TreeView
{
    /// <summary>
    /// A column of a C1TreeView: its header, the member it shows per node level, its editor and its
    /// expressions.
    /// </summary>
    public class C1TreeColumn
    {
        private string _name = string.Empty;
        private string _headerText = string.Empty;
        private int _width = 100;
        private bool _autoWidth = true;
        private readonly PropertyPath _displayMemberPath = new PropertyPath();

        public C1TreeColumn()
        {
            ExpressionInfo = new ExpressionInfo(this);
            Styles = new TreeColumnStyles();
        }

        /// <summary>
        /// The column's key. Renaming moves the column's expressions to the new name.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1TreeColumn.Name", "Gets or sets the name of the column.")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    string oldName = _name;
                    _name = value;
                    TreeView?.TreeModel.VirtualNodesFormatting.Rename(oldName, value);
                }
            }
        }

        [C1Category("Appearance"), C1Description("C1TreeColumn.HeaderText", "Gets or sets the text of the column header.")]
        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; TreeView?.Invalidate(); }
        }

        /// <summary>
        /// The member shown per node level, levels separated by a backslash; the last one also
        /// serves the deeper levels.
        /// </summary>
        [C1Category("Data"), C1Description("C1TreeColumn.DisplayFieldName", "Gets or sets the names of the fields shown in the column, per node level.")]
        [DefaultValue("")]
        [Editor(typeof(Design.DisplayFieldNameEditor), typeof(UITypeEditor))]
        public string DisplayFieldName
        {
            get { return _displayMemberPath.GetPathString(); }
            set { _displayMemberPath.SetPath(value); TreeView?.Invalidate(); }
        }

        [C1Category("Layout"), DefaultValue(100)]
        public int Width
        {
            get { return _width; }
            set { _width = value; TreeView?.Invalidate(); }
        }

        /// <summary>
        /// When true, the column is as wide as its widest header or cell text.
        /// </summary>
        [C1Category("Layout"), DefaultValue(true)]
        public bool AutoWidth
        {
            get { return _autoWidth; }
            set { _autoWidth = value; TreeView?.Invalidate(); }
        }

        /// <summary>
        /// Format string for the cell values.
        /// </summary>
        [C1Category("Appearance"), DefaultValue(null)]
        public string Format { get; set; }

        [C1Category("Behavior"), DefaultValue(C1TreeViewEditorType.TextBox)]
        public C1TreeViewEditorType EditorType { get; set; }

        /// <summary>
        /// Items of the combo box editor: key = stored value, value = text shown.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary DataMap { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CustomContentPresenter CustomContentPresenter { get; set; }

        [C1Category("Behavior"), C1Description("C1TreeColumn.ExpressionInfo", "Gets the expressions of the column.")]
        public ExpressionInfo ExpressionInfo { get; }

        [C1Category("Appearance")]
        public TreeColumnStyles Styles { get; }

        [Browsable(false)]
        public C1TreeView TreeView { get; internal set; }

        public event EventHandler ExpressionChanged;

        internal bool HasExpression
        {
            get { return ExpressionInfo.Expressions != null && ExpressionInfo.Expressions.Length > 0; }
        }

        /// <summary>
        /// Values of columns with expressions are computed and kept per node.
        /// </summary>
        internal bool VirtualFormatting
        {
            get { return HasExpression; }
        }

        internal string GetBinding(int level)
        {
            return _displayMemberPath.GetValue(level);
        }

        internal TreeColumnStyles GetStyle()
        {
            if (TreeView != null)
            {
                Styles.SetParent(TreeView.Styles, true);
            }
            return Styles;
        }

        internal void OnExpressionChanged(EventArgs e)
        {
            ExpressionChanged?.Invoke(this, e);
            TreeView?.Invalidate();
        }

        internal void RiseExpressionsChanged(EventArgs e)
        {
            OnExpressionChanged(e);
        }

        private bool ShouldSerializeExpressionInfo()
        {
            return ExpressionInfo.ShouldSerialize();
        }

        private void ResetExpressionInfo()
        {
            ExpressionInfo.Reset();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The columns of a tree. Adding a column attaches it to the tree and applies its expressions;
    /// removing one drops its values and expressions.
    /// </summary>
    public class C1TreeColumnCollection : Collection<C1TreeColumn>
    {
        private readonly C1TreeView _tree;

        internal C1TreeColumnCollection(C1TreeView tree)
        {
            _tree = tree;
        }

        public C1TreeColumn Add(string name)
        {
            C1TreeColumn column = new C1TreeColumn { Name = name, HeaderText = name };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, C1TreeColumn item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, C1TreeColumn item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
            _tree.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (C1TreeColumn column in this)
            {
                Detach(column);
            }
            base.ClearItems();
            _tree.Invalidate();
        }

        private void Attach(C1TreeColumn column)
        {
            column.TreeView = _tree;
            if (column.HasExpression)
            {
                _tree.TreeModel.UpdateExpression(column);
            }
            _tree.Invalidate();
        }

        private void Detach(C1TreeColumn column)
        {
            foreach (C1TreeNode node in _tree.Nodes)
            {
                node.RemoveColumnValueRecursive(column);
            }
            _tree.TreeModel.VirtualNodesFormatting.Remove(column);
            column.TreeView = null;
        }
    }

    /// <summary>
    /// Binds a tree to a data source: one node per item, children from the DataMember path (a list
    /// member or a DataRelation per level) or from KeyField/ParentKeyField, check and disabled
    /// states from fields.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BindingInfo : INotifyPropertyChanged
    {
        private object _dataSource;
        private string _keyField;
        private string _parentKeyField;

        internal BindingInfo()
        {
        }

        internal PropertyPath DataMemberPath { get; } = new PropertyPath();

        internal PropertyPath CheckedMemberPath { get; } = new PropertyPath();

        internal PropertyPath DisabledMemberPath { get; } = new PropertyPath();

        [C1Category("Data"), DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _dataSource; }
            set { SetField(ref _dataSource, value, nameof(DataSource)); }
        }

        /// <summary>
        /// The list member per level: of the data source for level 0, of each parent item for the
        /// deeper ones.
        /// </summary>
        [C1Category("Data"), DefaultValue("")]
        public string DataMember
        {
            get { return DataMemberPath.GetPathString(); }
            set { SetPath(DataMemberPath, value, nameof(DataMember)); }
        }

        [C1Category("Data"), DefaultValue("")]
        public string CheckedFieldName
        {
            get { return CheckedMemberPath.GetPathString(); }
            set { SetPath(CheckedMemberPath, value, nameof(CheckedFieldName)); }
        }

        [C1Category("Data"), DefaultValue("")]
        public string DisabledFieldName
        {
            get { return DisabledMemberPath.GetPathString(); }
            set { SetPath(DisabledMemberPath, value, nameof(DisabledFieldName)); }
        }

        [C1Category("Data"), DefaultValue(null)]
        public string KeyField
        {
            get { return _keyField; }
            set { SetField(ref _keyField, value, nameof(KeyField)); }
        }

        [C1Category("Data"), DefaultValue(null)]
        public string ParentKeyField
        {
            get { return _parentKeyField; }
            set { SetField(ref _parentKeyField, value, nameof(ParentKeyField)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetField<T>(ref T field, T value, string propertyName)
        {
            if (!Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        private void SetPath(PropertyPath path, string value, string propertyName)
        {
            if (path.GetPathString() != (value ?? string.Empty))
            {
                path.SetPath(value);
                OnPropertyChanged(propertyName);
            }
        }
    }
}
