using System;
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design.Serialization;

using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Collections.ObjectModel;
using System.Reflection;
using C1.Win.TreeView.Localization;

namespace C1.Win.TreeView
{
    /// <summary>
    /// Represents a node in a C1TreeView.
    /// </summary>
    /// <remarks>
    /// Tree consists of nodes, each of which may contain a collection of child nodes.
    /// </remarks>
    [
    TypeConverter(typeof(C1TreeNodeConverter)),
    DesignerSerializer(typeof(C1.Win.TreeView.Design.C1TreeNodeSerializer), typeof(CodeDomSerializer))
    ]
    public class C1TreeNode : ICloneable
    {
        private bool _expanded = false;
        /// <summary>
        /// Holds the check state only while no checked field is bound (IsCheckedField false);
        /// otherwise GetState and SetState go to the data object and this field is left alone.
        /// </summary>
        private System.Windows.Forms.CheckState _checkState = CheckState.Unchecked;
        private bool _selected = false;
        /// <summary>
        /// Like _checkState, used only while no disabled field is bound; ShouldSerializeEnabled
        /// reads it directly.
        /// </summary>
        private bool _enabled = true;
        /// <summary>
        /// The data object behind the node. Column values, column types, read-only checks and the
        /// bound checked and disabled fields are all looked up on it by reflection, or by column
        /// name when it is a DataRow.
        /// </summary>
        private object _tag = null;
        /// <summary>
        /// Children of this node; the collection's Parent is this node, so Level and IsVisible can
        /// walk upward from any child.
        /// </summary>
        private C1TreeNodeCollection _nodes = null;
        /// <summary>
        /// The collection that contains this node, not the parent node itself; the parent node is
        /// _parent.Parent, and the tree model is reached only through this reference.
        /// </summary>
        private C1TreeNodeCollection _parent = null;
        private ObservableCollection<int> _images;
        /// <summary>
        /// Node-wide style override; null means cells fall back to column styles or the tree's
        /// styles.
        /// </summary>
        private TreeNodeCellStyles _styles;
        /// <summary>
        /// Per-cell style overrides keyed by column index; an entry here wins over _styles in
        /// GetCellStyles.
        /// </summary>
        private Dictionary<int, TreeNodeCellStyles> _colstyles = new Dictionary<int, TreeNodeCellStyles>(0);
        /// <summary>
        /// Cache for columns with VirtualFormatting, filled by SetValue or
        /// VirtualNodesFormatting.Evaluate and emptied per column by RemoveColumnValue and
        /// RemoveColumnValueRecursive.
        /// </summary>
        private Dictionary<C1TreeColumn, object> _formatted = new Dictionary<C1TreeColumn, object>(); // collection of formatted values

        /// <summary>
        /// Initializes a new instance of the C1TreeNode class.
        /// </summary>
        public C1TreeNode()
            : this("")
        {
        }

        /// <summary>
        /// Initializes a new instance of the C1TreeNode class with the specified value.
        /// </summary>
        /// <param name="value">An object that represents the content of node.</param>
        public C1TreeNode(object value)
        {
            _tag = value;
            _expanded = false;
            _enabled = true;
            _images = new ObservableCollection<int>();
            // Any change to the image indices is reported to the tree through
            // _images_CollectionChanged once the node has a model.
            _images.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_images_CollectionChanged);
            // In a new instance _nodes is still null here, so the child collection is always
            // created, without a tree model; it receives one when this node is placed in a
            // collection that has a model.
            if (_nodes == null)
            {
                _nodes = new C1TreeNodeCollection(null, this);
            }
        }

        /// <summary>
        /// Used by C1TreeNodeCollection.Add(object): the owner is assigned directly, and the child
        /// collection built by the chained constructor is replaced by one that shares the owner's
        /// tree model. Putting the node into the owner's list is left to the caller.
        /// </summary>
        internal C1TreeNode(object value, C1TreeNodeCollection parent)
            : this(value)
        {
            _parent = parent;
            _nodes = new C1TreeNodeCollection(_parent.TreeModel, this);
        }

        /// <summary>
        /// Changing the owner re-targets the whole child subtree to the new owner's tree model
        /// through SetTreeModel. Setting null only clears the owner; descendants keep the model
        /// they had.
        /// </summary>
        internal C1TreeNodeCollection OwnerCollection
        {
            get { return _parent; }
            set
            {
                if (_parent != value)
                {
                    _parent = value;

                    // Skipped when the model is unchanged, which avoids walking the subtree on
                    // moves inside one tree.
                    if (_parent != null && _nodes.TreeModel != _parent.TreeModel)
                    {
                        _nodes.SetTreeModel(_parent.TreeModel);
                    }
                }
            }
        }

        /// <summary>
        /// Read through the owner collection, so it needs one; code that may run on a detached node
        /// tests HasModel first.
        /// </summary>
        internal TreeViewHost TreeModel
        {
            get { return _parent.TreeModel; }
        }

        /// <summary>
        /// Gets a value indicating whether C1TreeNode is rooted to a C1TreeView control.
        /// </summary>
        internal bool HasModel
        {
            get { return _parent != null && _parent.TreeModel != null; }
        }

        /// <summary>
        /// Gets a value indicating whether this C1TreeNode is visible because a parent C1TreeNode is expanded.
        /// </summary>
        internal bool IsVisible
        {
            // A node in a collection without a parent node (the top level) is visible; deeper
            // nodes need every ancestor expanded. Example: A at the top level is expanded, B under
            // A is collapsed, C is under B: C's check fails at B, so C is not visible while B is.
            get { return OwnerCollection != null && (OwnerCollection.Parent == null || (OwnerCollection.Parent.Expanded && OwnerCollection.Parent.IsVisible)); }
        }

        /// <summary>
        /// Gets a value indicating whether node style is contains customization for node.
        /// </summary>
        internal bool HasNodeStyles
        {
            get { return _styles != null; }
        }

        /// <summary>
        /// Resolution order: a null or DBNull tag gives object; a public property named by the
        /// column's binding for this level gives its property type; a DataRow column of that name
        /// gives its DataType; anything else gives the tag's own runtime type, e.g. string for a
        /// plain string node.
        /// </summary>
        internal Type GetColumnType(int index)
        {
            if (_tag != null)
            {
                if (_tag == DBNull.Value)
                {
                    return typeof(object);
                }
                // The binding name depends on Level, so the same column can read different members
                // at different depths.
                string name = TreeModel.Columns[index].GetBinding(Level);
                PropertyInfo pi = _tag.GetType().GetProperty(name);
                if (pi != null)
                {
                    return pi.PropertyType;
                }
                else if(_tag.GetType() == typeof(DataRow) && ((DataRow)_tag).Table.Columns.Contains(name))
                {
                    return ((DataRow)_tag).Table.Columns[name].DataType;
                }
                else
                {
                    return _tag.GetType();
                }
            }
            return typeof(object);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the object that contains data about the C1TreeNode.
        /// </summary>
        [
        C1Category("Data"),
        C1Description("C1TreeNode.Tag", "Gets or sets the object that contains data about the C1TreeNode."),
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)
        ]
        public object Tag { get; set; }

        /// <summary>
        /// Gets the parent C1TreeNodeCollection.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
        C1Description("C1TreeNode.ParentCollection", "Gets the parent C1TreeNodeCollection.")
        ]
        public C1TreeNodeCollection ParentCollection
        {
            // The owning collection; the parent node, if any, is ParentCollection.Parent, and
            // top-level nodes sit in a collection whose Parent is null.
            get { return _parent; }
        }

        /// <summary>
        /// Returns node data of specified column index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns>Value of node in column specified by index.</returns>
        public object this[int index]
        {
            get 
            {
                // Reads through GetValue, so the same binding, formatting and fallback rules
                // apply.
                return GetValue( index );
            }
            set
            {
                // SetValue takes the value first and the column index second.
                SetValue(value, index);
            }
        }

        /// <summary>
        /// Gets the zero-based depth of the tree node in the C1TreeView control.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        C1Description("C1TreeNode.Level", "Gets the zero-based depth of the tree node in the C1TreeView control.")
        ]
        public int Level
        {
            // Counts parent nodes by recursion through owner collections. Example: a top-level
            // node is 0, its child 1, a grandchild 2; a detached node is also 0.
            get
            {
                if (_parent != null && _parent.Parent != null)
                {
                    return _parent.Parent.Level + 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tree node is in the expanded state.
        /// </summary>
        [
        C1Category("Behavior"),
        DefaultValue( false ),
        C1Description("C1TreeNode.Expanded", "Gets or sets a value indicating whether the tree node is in the expanded state.")
        ]
        public bool Expanded
        {
            get { return _expanded; }
            set 
            {
                // No-op when unchanged, so no events fire.
                if (_expanded == value)
                {
                    return;
                }

                // With no model the flag changes silently. With a model only one of Collapsing or
                // Expanding is raised, and a handler's Cancel leaves the state as it was.
                if (HasModel)
                {
                    C1TreeViewCancelEventArgs e = new C1TreeViewCancelEventArgs();
                    e.Node = this;
                    if (!value)
                    {
                        TreeModel.OnCollapsing(e);
                        if (e.Cancel)
                        {
                            return;
                        }
                    }
                    if (value)
                    {
                        TreeModel.OnExpanding(e);
                        if (e.Cancel)
                        {
                            return;
                        }
                    }
                }

                // Set before the after-events so their handlers see the new state.
                _expanded = value;

                if (HasModel)
                {
                    C1TreeViewEventArgs ex = new C1TreeViewEventArgs();
                    ex.Node = this;
                    if (_expanded)
                    {
                        // Virtual formatting is evaluated for this node before Expanded is raised;
                        // collapsing does not evaluate.
                        TreeModel.VirtualNodesFormatting.Evaluate(this);
                        TreeModel.OnExpanded(ex);
                    }
                    else
                    {
                        TreeModel.OnCollapsed(ex);
                    }
                }

            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tree node checkbox is in the checked state.
        /// </summary>
        [
        C1Category("Behavior"),
        DefaultValue(false),
        C1Description("C1TreeNode.Checked", "Gets or sets a value indicating whether the tree node checkbox is in the checked state.")
        ]
        public bool Checked
        {
            get
            {
                // Indeterminate counts as checked here.
                return GetState() != CheckState.Unchecked;
            }
            set
            {
                // Because Indeterminate reads as checked, Checked = true on an Indeterminate node
                // returns here and the state stays Indeterminate.
                if (value == this.Checked)
                {
                    return;
                }

                CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Gets or sets the state of the tree node checkbox.
        /// </summary>
        [
        C1Category("Behavior"),
        DefaultValue(CheckState.Unchecked),
        C1Description("C1TreeNode.CheckState", "Gets or sets the state of the tree node checkbox.")
        ]
        public System.Windows.Forms.CheckState CheckState
        {
            get { return GetState(); }
            set 
            {
                // A disabled node ignores check changes, except while the tree is doing a shift
                // selection.
                bool inShiftSelection = HasModel && TreeModel.IsInShiftSelection;
                if (!Enabled && !inShiftSelection)
                {
                    return;
                }

                var curState = GetState();
                if (value != curState)
                {
                    // CheckChanging can cancel; the change is then dropped and nothing is stored.
                    if (HasModel)
                    {
                        C1TreeViewCancelEventArgs e = new C1TreeViewCancelEventArgs();
                        e.Node = this;
                        TreeModel.OnCheckChanging(e);
                        if (e.Cancel)
                        {    
                            return;
                        }
                    }

                    // SetState writes either the private field or the bound checked field; in the
                    // bound case any state other than Unchecked is stored as true.
                    SetState(value);
                    curState = value;

                    if (HasModel)
                    {
                        C1TreeViewEventArgs e = new C1TreeViewEventArgs();
                        e.Node = this;
                        TreeModel.OnCheckChanged(e);
                        
                        // HasModel is tested again because the CheckChanged handler runs in
                        // between. With _checkNodes on, CheckParent pushes the state to
                        // descendants and recomputes ancestors.
                        if (HasModel && TreeModel._checkNodes)
                        {
                            CheckParent(curState);
                        }

                        // For a bound disabled field, a disabled node re-runs DisableField after
                        // its check state changes, which outside a shift selection deselects it
                        // and its direct children.
                        if (IsDisabledField() && !Enabled)
                        {
                            DisableField();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this node is enabled.
        /// </summary>
        [
        C1Category("Behavior"),
        C1Description("C1TreeNode.Enabled", "Gets or sets a value indicating whether this node is enabled.")
        ]
        public bool Enabled
        {
            get
            {
                // GetEnabled also reports false when any ancestor is disabled, whatever this
                // node's own flag or bound field says.
                return GetEnabled();
            }
            set
            {
                // Compared with the effective value, so setting false under a disabled parent is a
                // no-op: nothing is stored and no event fires.
                if (GetEnabled() != value)
                {
                    SetEnabled(value);

                    if (HasModel)
                    {
                        C1TreeViewEventArgs e = new C1TreeViewEventArgs();
                        e.Node = this;
                        TreeModel.OnEnabledChanged(e);
                    }

                    // Disabling runs DisableField, which outside a shift selection deselects this
                    // node and its direct children; enabling again reselects nothing.
                    if (!value)
                    {
                        DisableField();
                    }
                }
            }
        }

        /// <summary>
        /// Designer serialization hook: Enabled is written only when the private flag is false,
        /// regardless of a bound disabled field.
        /// </summary>
        protected bool ShouldSerializeEnabled()
        {
            return !_enabled;
        }

        /// <summary>
        /// Designer reset hook; it goes through the setter, so events fire if the value changes.
        /// </summary>
        protected void ResetEnabled()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tree node is in the selected state.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        C1Description("C1TreeNode.Selected", "Gets or sets a value indicating whether the tree node is in the selected state.")
        ]
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // No-op when unchanged.
                if (_selected == value)
                {
                    return;
                }

                if (HasModel)
                {
                    // Selecting first asks TreeModel.Selection(this); a false answer, or a
                    // disabled node outside a shift selection, refuses it before any event.
                    // Deselecting skips these checks.
                    if (value)
                    {
                        if (!TreeModel.Selection(this) || (!this.Enabled && !TreeModel.IsInShiftSelection))
                        {
                            return;
                        }
                    }

                    C1TreeViewCancelEventArgs e = new C1TreeViewCancelEventArgs();
                    e.Node = this;
                    // SelectedChanging can cancel in either direction.
                    TreeModel.OnSelectedChanging(e);
                    if (e.Cancel)
                    {
                        return;
                    }
                }

                _selected = value;

                if (HasModel)
                {
                    C1TreeViewEventArgs e = new C1TreeViewEventArgs();
                    e.Node = this;
                    // Order after storing the flag: UnselectAll, then SelectedChanged, then
                    // SyncSelections if the node still has a model after the handler.
                    TreeModel.UnselectAll();
                    TreeModel.OnSelectedChanged(e);
                    if (HasModel)
                    {
                        TreeModel.SyncSelections();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the collection of nodes of tree.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
        C1Description("C1TreeNode.Nodes", "Gets the collection of nodes of tree.")
        ]
        public C1TreeNodeCollection Nodes
        {
            get
            {
                // Never null: every constructor creates it.
                return _nodes;
            }
        }

        /// <summary>
        /// Returns true if tree node has child nodes.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
        C1Description("C1TreeNode.HasChildren", "Returns true if tree node has child nodes.")
        ]
        public bool HasChildren
        {
            get
            {
                return _nodes.Count > 0;
            }
        }

        /// <summary>
        /// Gets the collection of images indices which displayed in node.
        /// </summary>
        [
        C1Description("C1TreeNode.Images", "Gets the collection of images indices which displayed in node."),
        DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)
        ]
        public ObservableCollection<int> Images
        {
            // Indices only; any change is reported to the tree with the Images scope.
            get { return _images; }
        }

        /// <summary>
        /// Designer serialization hook: the Images content is written only when it has entries.
        /// </summary>
        private bool ShouldSerializeImages()
        {
            return _images.Count > 0;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Indicate whether the node is readonly.
        /// </summary>
        /// <param name="columnIndex">Specify column index to check.</param>
        /// <returns></returns>
        public bool IsReadOnly(int columnIndex)
        {
            // Throws IndexOutOfRangeException for an index at or past the column count, and needs
            // an owner collection. With a tag, a bound property is editable only if it has a
            // setter, a writable DataRow column is editable, and a tag of a simple type is
            // editable only in column 0. With no tag the node is editable only in an unbound tree.
            // Everything else is read-only.
            if (TreeModel.Columns.Count <= columnIndex)
            {
                throw new IndexOutOfRangeException();
            }
            if (_tag != null)
            {
                string name = TreeModel.Columns[columnIndex].GetBinding(Level);
                PropertyInfo pi = _tag.GetType().GetProperty(name);
                if (pi != null)
                {
                    if (pi.CanWrite)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if(_tag.GetType() == typeof (DataRow) && ((DataRow)_tag).Table.Columns.Contains(name) &&
                        !((DataRow) _tag).Table.Columns[name].ReadOnly)
                {
                    return false;
                }
                else if (IsPrimitiveType() && columnIndex == 0)
                {
                    return false;
                }
            }
            else if (!TreeModel.bindingNodes)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Sets the value of the node.
        /// </summary>
        public void SetValue(object value)
        {
            // Replaces the whole tag and is ignored while the tree is bound. Like SetValue(value,
            // columnIndex), it reports an Edit change to the tree.
            if (_parent != null && TreeModel != null && TreeModel.bindingNodes)
            {
                return;
            }

            _tag = value;
            if (_parent != null && TreeModel != null)
            {
                TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Node = this, Scope = ExpressionScope.Edit });
            }
        }

        /// <summary>
        /// Sets the value of the node.
        /// </summary>
        /// <param name="value">The value to be set for the node.</param>
        /// <param name="columnIndex">Index of column.</param>
        /// <remarks>When the node is used data binding, the value will be set on the specified property of the corresponding object.</remarks>
        public void SetValue(object value, int columnIndex)
        {
            // Writes only when the column is editable and there is a tag: to the bound property
            // after Convert.ChangeType to its type (e.g. the string "42" into an int property
            // becomes 42), to the DataRow column, or by replacing a simple tag in column 0. Each
            // write to the data object is wrapped in BeginEditInternal and EndEditInternal.
            if (!IsReadOnly(columnIndex) && _tag != null)
            {
                string name = TreeModel.Columns[columnIndex].GetBinding(Level);

                PropertyInfo pi = _tag.GetType().GetProperty(name);
                if (pi != null)
                {
                    TreeModel.BeginEditInternal();
                    pi.SetValue(_tag, Convert.ChangeType(value, pi.PropertyType), null);
                    TreeModel.EndEditInternal();
                }
                else if(_tag.GetType() == typeof (DataRow) && ((DataRow)_tag).Table.Columns.Contains(name))
                {
                    TreeModel.BeginEditInternal();
                    ((DataRow) _tag)[name] = value;
                    TreeModel.EndEditInternal();
                }
                else if (IsPrimitiveType() && columnIndex == 0)
                {
                    _tag = value;
                }
            }

            // Runs even when the write above was skipped: a VirtualFormatting column stores the
            // value in the cache, so later reads of that column can return it from there; other
            // columns re-run formatting evaluation for the node.
            var column = TreeModel.Columns[columnIndex];
            if (column.VirtualFormatting)
            {
                _formatted[column] = value;
            }
            else
            {
                TreeModel.VirtualNodesFormatting.Evaluate(this);
            }

            // A node without a tag in an unbound tree adopts the value as its tag, whatever the
            // column.
            if (_tag == null && !TreeModel.bindingNodes)
            {
                _tag = value;
            }

            // The method as a whole needs an owner collection, since the lines above reach the
            // model directly; the Edit notification goes out whenever the node has a model.
            if (HasModel)
            {
                TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Node = this, Scope = ExpressionScope.Edit });
            }
        }

        /// <summary>
        /// Gets the value of the node.
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        /// <remarks>When the node is used data binding, the value will be get from the specified property of the corresponding object.</remarks>
        public object GetValue(int columnIndex)
        {
            // Throws IndexOutOfRangeException for an index at or past the column count, and needs
            // an owner collection.
            if (TreeModel.Columns.Count <= columnIndex)
            {
                throw new IndexOutOfRangeException();
            }

            // A node without a tag returns itself as its value.
            if (_tag == null)
            {
                return this;
            }

            string bindingName = TreeModel.Columns[columnIndex].GetBinding(Level);
            // The ToString placeholder binding, or a column without a display field name, returns
            // the tag itself.
            if (bindingName.Equals(C1TreeView.ToStringPlaceHolder) || string.IsNullOrEmpty(TreeModel.Columns[columnIndex].DisplayFieldName))
            {
                return _tag;
            }

            C1TreeColumn column = TreeModel.Columns[columnIndex];
            // The cache is filled lazily, with one Evaluate run on a miss. If the column is still
            // missing afterwards, the lookup falls through to the property and DataRow reads
            // below.
            if (column.VirtualFormatting)
            {
                if (!_formatted.ContainsKey(column))
                {
                    TreeModel.VirtualNodesFormatting.Evaluate(this);
                }

                if (_formatted.ContainsKey(column))
                {
                    return _formatted[column];
                }
            }

            // Lookup order: a public property with the binding's name, then a DataRow column of
            // that name; with neither, an empty string.
            PropertyInfo pi = _tag.GetType().GetProperty(bindingName);
            if (pi != null)
            {
                return pi.GetValue(_tag, null);
            }
            else
            {
                if (_tag is DataRow)
                {
                    DataRow row = _tag as DataRow;
                    if (row.Table.Columns.Contains(bindingName))
                    {
                        return row[bindingName];
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The raw tag, without any column binding or formatting.
        /// </summary>
        public object GetValue()
        {
            return _tag;
        }

        /// <summary>
        /// Collapses the tree node.
        /// </summary>
        /// <param name="allChildrens"></param>
        /// <remarks>
        /// Collapses value indicating whether node should be collapsed with all children nodes.
        /// </remarks>
        public void Collapse(bool allChildrens = false)
        {
            // The recursion does not depend on this node's result: if a Collapsing handler cancels
            // here, the children are still collapsed.
            Expanded = false;
            if (allChildrens)
            {
                foreach (C1TreeNode node in Nodes)
                {
                    node.Collapse(true);
                }
            }
        }

        /// <summary>
        /// Expands the tree node.
        /// </summary>
        /// <param name="allChildrens"></param>
        /// <remarks>
        /// Expands value indicating whether node should be expanded with all children nodes.
        /// </remarks>
        public void Expand(bool allChildrens = false)
        {
            // Events run top-down, so this node expands before its children. A cancel on this node
            // does not stop the children from expanding.
            Expanded = true;
            if (allChildrens)
            {
                foreach (C1TreeNode node in Nodes)
                {
                    node.Expand(true);
                }
            }
        }

        /// <summary>
        /// Unchecks the tree node.
        /// </summary>
        /// <param name="allChildrens"></param>
        /// <remarks>
        /// allChildrens value indicating whether node should be unchecked with all children nodes.
        /// </remarks>
        public void Uncheck(bool allChildrens = false)
        {
            // Goes through the Checked setter, so events, cancel, the disabled rule and any
            // _checkNodes cascade apply to each node visited.
            Checked = false;
            if (allChildrens)
            {
                foreach (C1TreeNode node in Nodes)
                {
                    node.Uncheck(true);
                }
            }
        }

        /// <summary>
        /// Checks the tree node.
        /// </summary>
        /// <param name="allChildrens"></param>
        /// <remarks>
        /// allChildrens value indicating whether node should be checked with all children nodes.
        /// </remarks> 
        public void Check(bool allChildrens = false)
        {
            // Works like Uncheck; an Indeterminate node is left Indeterminate by Checked = true,
            // though its children are still visited.
            Checked = true;
            if (allChildrens)
            {
                foreach (C1TreeNode node in Nodes)
                {
                    node.Check(true);
                }
            }
        }

        /// <summary>
        /// Trigger tree to show cell as normal.
        /// </summary>
        public void ResetCellStyles(int columnIndex)
        {
            // Removing the entry lets the cell fall back to the node or column style. The tree is
            // told only if an override existed, and then a model is needed.
            if (_colstyles.ContainsKey(columnIndex))
            {
                _colstyles[columnIndex].Reset();
                _colstyles.Remove(columnIndex);
                TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Scope = ExpressionScope.Style, Node = this });
            }
        }

        /// <summary>
        /// Trigger tree to show node as normal.
        /// </summary>
        public void ResetStyles()
        {
            // Same pattern for the node-wide override: reset, drop, then a Style change.
            if (_styles != null)
            {
                _styles.Reset();
                _styles = null;
                TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Scope = ExpressionScope.Style, Node = this });
            }
        }
        #endregion


        #region Internals

        /// <summary>
        /// Re-applies the bound fields to the derived state: a disabled node runs DisableField, and
        /// with a bound checked field and _checkNodes its check state is cascaded through
        /// CheckParent.
        /// </summary>
        internal void SyncStates()
        {
            if (IsDisabledField() && !Enabled)
            {
                DisableField();
            }

            if (IsCheckedField() && TreeModel._checkNodes)
            {
                CheckParent(CheckState);
            }
        }

        /// <summary>
        /// Removes the formatted value of the column from this node and its descendants.
        /// </summary>
        /// <param name="column"></param>
        internal void RemoveColumnValueRecursive(C1TreeColumn column)
        {
            // Depth-first over the whole subtree, so the next GetValue for that column
            // re-evaluates formatting.
            _formatted.Remove(column);
            foreach (C1TreeNode node in Nodes)
            {
                node.RemoveColumnValueRecursive(column);
            }
        }

        internal void RemoveColumnValue(C1TreeColumn column)
        {
            // This node only; children keep their cached values.
            _formatted.Remove(column);
        }

        /// <summary>
        /// Every descendant goes through its own CheckState setter, so events fire per node. The
        /// recursion continues into a child's subtree even when that child refused the change, e.g.
        /// because it is disabled.
        /// </summary>
        internal void SetDescendantCheckState(CheckState value)
        {
            foreach (var child in Nodes)
            {
                child.CheckState = value;
                child.SetDescendantCheckState(value);
            }
        }

        internal bool IsDescendantOf(C1TreeNode node)
        {
            // False for the node itself and for a detached node; otherwise it walks parent nodes
            // upward until it meets the given node or runs out of parents.
            if (OwnerCollection != null && (OwnerCollection.Parent == node || (OwnerCollection.Parent != null && OwnerCollection.Parent.IsDescendantOf(node))))
            {
                return true;
            }
            return false;
        }

        internal bool HasColumnStyles(int columnIndex)
        {
            return _colstyles.ContainsKey(columnIndex);
        }

        internal void SetNodeStyles(TreeNodeCellStyles styles)
        {
            // ResetStyles raises a Style change only if an override already existed; assigning the
            // new one raises no event here.
            ResetStyles(); // invalidate the existing styles
            _styles = styles;
        }

        internal void SetCellStyles(TreeNodeCellStyles styles, int columnIndex)
        {
            ResetCellStyles(columnIndex);
            // Add cannot hit a duplicate key, because ResetCellStyles has just removed any entry
            // for this index.
            _colstyles.Add(columnIndex, styles);
        }

        internal TreeNodeCellStyles GetNodeStyles()
        {
            // A node override gets the tree's styles as its parent on each call, so unset values
            // come from the tree; without an override the tree's styles are returned directly.
            TreeViewStyles viewstyle = TreeModel.Styles;
            if (_styles != null)
            {
                _styles.SetParent(viewstyle, true);
                return _styles;
            }
            return viewstyle;
        }

        internal TreeNodeCellStyles GetCellStyles(int columnIndex)
        {
            // Priority: cell override, then node override, then the column's style. Either
            // override is re-parented to the column style here, so the node override's parent is
            // the column style or the tree style depending on which getter ran last.
            TreeColumnStyles columnstyle = TreeModel.Columns[columnIndex].GetStyle();
            if (_colstyles.ContainsKey(columnIndex))
            {
                TreeNodeCellStyles cellstyle = _colstyles[columnIndex];
                cellstyle.SetParent(columnstyle, true);
                return cellstyle;
            }
            else if (_styles != null)
            {
                _styles.SetParent(columnstyle, true);
                return _styles;
            }
            else
            {
                return columnstyle;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this C1TreeNode.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            // The clone shares the tag object and has no owner, so the setters below raise no
            // events and Selected is copied as a plain flag. CheckState is assigned after Checked
            // and wins. Both run while the clone is still enabled, since a disabled node would
            // ignore them, and Enabled comes last from the private flag. Children and style
            // overrides are not copied; CopyNodesFrom handles children.
            C1TreeNode n = new C1TreeNode(_tag)
            {
                Checked = this.Checked,
                CheckState = this.CheckState,
                Expanded = this.Expanded,
                Selected = this.Selected,
                Enabled = this._enabled
            };

            // Image indices are copied one by one into the clone's own collection.
            foreach (int image in _images)
            {
                n.Images.Add(image);
            }
            return n;
        }
        #endregion

        private void DisableField()
        {
            // During a shift selection nothing is deselected, matching the Selected and CheckState
            // setters, which also let disabled nodes through then.
            if (HasModel && !TreeModel.IsInShiftSelection)
            {
                Selected = false;
            }

            // Direct children only: each is assigned Enabled = false and, outside a shift
            // selection, deselected.
            foreach (C1TreeNode child in this.Nodes)
            {
                child.Enabled = false;

                if (HasModel && !TreeModel.IsInShiftSelection)
                {
                    child.Selected = false;
                }
            }
        }

        private void CheckParent(CheckState cs)
        {
            if (cs != CheckState.Indeterminate)
            {
                // A definite state is pushed to all descendants first. Then the parent node, or
                // the tree's RootNode for a top-level node, is set to cs when every sibling, this
                // node included, has cs, and to Indeterminate otherwise. That assignment runs the
                // parent's own setter, which calls CheckParent again, so the change climbs upward.
                this.SetDescendantCheckState(cs);

                // assign "checked" value if all parent's children are of the same state
                if (ParentCollection.Parent != null && ParentCollection.Parent.CheckState != cs)
                {
                    // Reached only when the parent differs from cs. Example: parent P has
                    // unchecked children A and B. Checking A finds B unchecked and sets P
                    // Indeterminate. Checking B then finds all siblings Checked and sets P
                    // Checked, whose cascade pushes Checked to A and B with no further change.
                    foreach (C1TreeNode node in ParentCollection)
                    {
                        if (node.CheckState != cs)
                        {
                            ParentCollection.Parent.CheckState = CheckState.Indeterminate;
                            return;
                        }
                    }
                    ParentCollection.Parent.CheckState = cs;
                }

                // Top-level nodes update the tree's RootNode the same way.
                if (ParentCollection.Parent == null && TreeModel.RootNode.CheckState != cs)
                {
                    foreach (C1TreeNode node in ParentCollection)
                    {
                        if (node.CheckState != cs)
                        {
                            TreeModel.RootNode.CheckState = CheckState.Indeterminate;
                            return;
                        }
                    }
                    TreeModel.RootNode.CheckState = cs;
                    return;
                }
            }
            else
            {
                // An Indeterminate change is not pushed down. Any sibling that is not
                // Indeterminate makes the parent Indeterminate, and so does a full set of
                // Indeterminate siblings, so either way the parent becomes Indeterminate.
                if (ParentCollection.Parent != null)
                {
                    foreach (C1TreeNode node in ParentCollection)
                    {
                        if (node.CheckState != cs)
                        {
                            ParentCollection.Parent.CheckState = CheckState.Indeterminate;
                            return;
                        }
                    }
                    ParentCollection.Parent.CheckState = cs;
                }
                else
                {
                    foreach (C1TreeNode node in ParentCollection)
                    {
                        if (node.CheckState != cs)
                        {
                            TreeModel.RootNode.CheckState = CheckState.Indeterminate;
                            return;
                        }
                    }
                    TreeModel.RootNode.CheckState = cs;
                }
            }
        }

        private CheckState GetState()
        {
            if (IsCheckedField())
            {
                // The bound field name can differ per level.
                var state = TreeModel.GetBindingCheckedField(Level);
                object objstate = GetField(state, new Type[] { typeof(bool), typeof(bool?) });
                // A missing member, wrong type, null or DBNull reads as Unchecked, and a bound
                // node never reports Indeterminate.
                if (objstate != null && objstate != DBNull.Value)
                {
                    return ((bool)objstate) == false ? CheckState.Unchecked : CheckState.Checked;
                }
                else
                {
                    return CheckState.Unchecked;
                }
            }
            else
            {
                return _checkState;
            }
        }

        private void SetState(CheckState state)
        {
            if (IsCheckedField())
            {
                // Bound fields only hold booleans, so Indeterminate is stored as true and reads
                // back as Checked.
                bool bState = state != CheckState.Unchecked;
                var bindings = TreeModel.GetBindingCheckedField(Level);
                SetField(bindings, bState, new Type[] { typeof(bool), typeof(bool?) });
            }
            else
            {
                _checkState = state;
            }
        }

        private bool IsCheckedField()
        {
            // Bound mode needs a model, a bound tree and a checked field name; otherwise the
            // private _checkState is used.
            return HasModel && TreeModel.bindingNodes && !string.IsNullOrEmpty(TreeModel.Bindings.CheckedFieldName);
        }

        private bool GetEnabled()
        {
            // Parent.Enabled runs this same method on the parent, so one disabled ancestor at any
            // height disables the whole subtree below it.
            C1TreeNode parent = this.ParentCollection?.Parent;
            if (parent != null && !parent.Enabled)
            {
                return false;
            }

            if (IsDisabledField())
            {
                var bindings = TreeModel.GetBindingDisabledField(Level);
                object bDisabled = GetField(bindings, new Type[] { typeof(bool), typeof(bool?) });
                // The bound field holds the inverse, "disabled". Null, from a missing member or an
                // empty bool?, and DBNull, from an empty DataRow column, mean enabled.
                return bDisabled == null || bDisabled == DBNull.Value || ((bool)bDisabled) == false;
            }
            else
            {
                return _enabled;
            }
        }

        private void SetEnabled(bool value)
        {
            if (IsDisabledField())
            {
                var bindings = TreeModel.GetBindingDisabledField(Level);
                // The bound field means "disabled", so the inverse is written.
                SetField(bindings, !value, new Type[] { typeof(bool), typeof(bool?) });
            }
            else
            {
                _enabled = value;
            }
        }

        private bool IsDisabledField()
        {
            // Same conditions as IsCheckedField, with the disabled field name.
            return HasModel && TreeModel.bindingNodes && !string.IsNullOrEmpty(TreeModel.Bindings.DisabledFieldName);
        }

        private bool IsPrimitiveType()
        {
            // DBNull counts as simple only in an unbound tree; callers only get here with a
            // non-null tag.
            if (_tag == DBNull.Value && !TreeModel.bindingNodes)
            {
                return true;
            }

            // Primitive runtime types such as int, double, bool and char count, as do string,
            // DateTime, TimeSpan and Color; decimal is not a primitive type and does not count.
            return _tag.GetType().IsPrimitive || _tag.GetType() == typeof (string) || _tag.GetType() == typeof (DateTime) || _tag.GetType() == typeof (TimeSpan) || _tag.GetType() == typeof (Color);
        }

        private void _images_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Without a model, image edits are kept but not announced.
            if (HasModel)
            {
                TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Node = this, Scope = ExpressionScope.Images });
            }
        }

        private void SetField(string fieldName, object value, Type[] allowedTypes)
        {
            // The property is written only if its type is exactly one of allowedTypes and it has a
            // setter; a DataRow column only if it exists, is not read-only and has an allowed
            // DataType. A mismatch writes nothing and raises nothing.
            PropertyInfo pi = _tag.GetType().GetProperty(fieldName);
            if (pi != null && allowedTypes.Contains(pi.PropertyType) && pi.CanWrite)
            {
                TreeModel.BeginEditInternal();
                pi.SetValue(_tag, value, null);
                TreeModel.EndEditInternal();
            }

            if (_tag.GetType() == typeof (DataRow))
            {
                DataRow row = (DataRow) _tag;
                DataColumnCollection columns = row.Table.Columns;

                // don't assign values to readonly cols --> will cause exception otherwise
                if (columns.Contains(fieldName) && !columns[fieldName].ReadOnly && allowedTypes.Contains(columns[fieldName].DataType))
                {
                    TreeModel.BeginEditInternal();
                    row[fieldName] = value;
                    TreeModel.EndEditInternal();
                }
            }
        }

        private object GetField(string fieldName, Type[] allowedTypes)
        {
            // Returns the first match, property before DataRow column, and null when there is
            // neither or the type is not in allowedTypes; callers read that null as unchecked or
            // enabled.
            PropertyInfo pi = _tag.GetType().GetProperty(fieldName);
            if (pi != null && allowedTypes.Contains(pi.PropertyType))
            {
                return pi.GetValue(_tag, null);
            }

            if (_tag is DataRow)
            {
                DataRow row = _tag as DataRow;
                DataColumnCollection columns = row.Table.Columns;
                if (columns.Contains(fieldName) && allowedTypes.Contains(columns[fieldName].DataType))
                {
                    return row[fieldName];
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Represents a collection of C1TreeNode instances.
    /// </summary>
    public class C1TreeNodeCollection : IEnumerable<C1TreeNode>, IList, INotifyCollectionChanged
    {
        /// <summary>
        /// The backing list; public changes go through the methods below so owners and
        /// notifications stay in step.
        /// </summary>
        private readonly List<C1TreeNode> _nodes;
        /// <summary>
        /// treeModel is null for the children of a node not yet placed in a tree; parent is null
        /// for the top-level collection.
        /// </summary>
        internal C1TreeNodeCollection(TreeViewHost treeModel, C1TreeNode parent)
        {
            _nodes = new List<C1TreeNode>(0);
            TreeModel = treeModel;
            Parent = parent;
        }

        #region properties

        /// <summary>
        /// Gets the number of tree nodes contained in the C1TreeNodeCollection instance.
        /// </summary>
        [C1Description("C1TreeNodeCollection.Count", "Gets the number of tree nodes contained in the C1TreeNodeCollection instance.")]
        public int Count
        {
            get { return _nodes.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether the C1TreeNodeCollection is read-only.
        /// </summary>
        [C1Description("C1TreeNodeCollection.IsReadOnly", "Gets a value indicating whether the C1TreeNodeCollection is read-only.")]
        public bool IsReadOnly
        {
            // Always false: nodes can be added and removed freely.
            get { return false; }
        }

        /// <summary>
        /// Gets a parent node of this collection.
        /// </summary>
        [C1Description("C1TreeNodeCollection.Parent", "Gets a parent node of this collection.")]
        public C1TreeNode Parent
        {
            // Fixed at construction: the node whose children these are, or null for the top level.
            get;
        }

        /// <summary>
        /// Gets the tree node at the specified position.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public C1TreeNode this[int index]
        {
            // Read-only here; replacing a node goes through the explicit IList indexer.
            get { return _nodes[index]; }
        }
        #endregion

        /// <summary>
        /// Changed only through SetTreeModel, which also updates the child collections of the nodes
        /// below.
        /// </summary>
        internal TreeViewHost TreeModel { get; private set; }

        /// <summary>
        /// Updates this collection and, through each node's Nodes, the whole subtree below it, so
        /// all of its nodes reach the same model.
        /// </summary>
        internal void SetTreeModel(TreeViewHost treeModel)
        {
            this.TreeModel = treeModel;
            foreach (C1TreeNode node in _nodes)
            {
                // set tree model recursively
                node.Nodes.SetTreeModel(treeModel);
            }
        }

        #region methods

        /// <summary>
        /// Adds a new node to the end of this node collection.
        /// </summary>
        /// <param name="treeNode"></param>
        public void Add(C1TreeNode treeNode)
        {
            // The node is detached first, raising the old collection's removal events. This also
            // happens when it already belongs to this collection, so Add moves it to the end.
            // Example: in [A, B, C], Add(A) gives [B, C, A].
            if (treeNode.ParentCollection != null)
            {
                // remove from prev collection
                treeNode.ParentCollection.Remove(treeNode);
            }

            // set new parent for node
            treeNode.OwnerCollection = this;

            this._nodes.Add(treeNode);
            // The tree hears of the addition only when this collection has a model;
            // CollectionChanged listeners hear of it either way.
            if (TreeModel != null)
            {
                TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                e.Scope = ExpressionScope.NodeAdd;
                e.Node = treeNode;
                TreeModel.TriggerTreeChanged(e);
            }

            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, treeNode, _nodes.IndexOf(treeNode)));
        }

        /// <summary>
        /// Adds a new node to the end of this node collection.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public C1TreeNode Add(object value)
        {
            // The internal constructor sets this collection as the owner and gives the node's
            // children this model, so no detach step is needed.
            C1TreeNode node = new C1TreeNode(value, this);
            this._nodes.Add(node);
            if (this.TreeModel != null)
            {
                TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                e.Scope = ExpressionScope.NodeAdd;
                e.Node = node;
                TreeModel.TriggerTreeChanged(e);
            }

            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, node, _nodes.IndexOf(node)));

            return node;
        }

        /// <summary>
        /// Adds tree nodes in the collection to this node collection.
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<C1TreeNode> collection)
        {
            // Taken once before the nodes leave their collections, which may be the argument itself.
            collection = collection.ToList();

            // remove from prev parents
            collection.Where(x => x.ParentCollection != null).ToList().ForEach(x => x.ParentCollection.Remove(x));

            // set new parents
            collection.ToList().ForEach(x => x.OwnerCollection = this);

            // Captured before the append as the starting index reported to CollectionChanged.
            // Example: with 3 existing nodes and 2 added, the event reports both starting at index
            // 3.
            var index = this._nodes.Count;
            this._nodes.AddRange(collection);
            if (this.TreeModel != null)
            {
                // One NodeAdd notification per node, in the given order.
                foreach (C1TreeNode node in collection)
                {
                    TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                    e.Scope = ExpressionScope.NodeAdd;
                    e.Node = node;
                    TreeModel.TriggerTreeChanged(e);
                }
            }

            // collection is a List by now, so it passes as the IList of changed items.
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, collection as IList ?? collection.ToList(), index));
        }

        /// <summary>
        /// Remove all nodes 
        /// </summary>
        public void Clear()
        {
            // we must save the current node, because we detach it
            C1TreeNode[] nodes = new C1TreeNode[this._nodes.Count];
            // The array keeps the removed nodes for the NodeClear notification and for detaching
            // them afterwards.
            this._nodes.CopyTo(nodes, 0);

            this._nodes.Clear();
            
            // The tree is notified after the list is emptied but before the nodes lose their
            // owner, so they still reach the model during the handler.
            if (TreeModel != null)
            {
                TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                e.Scope = ExpressionScope.NodeClear;
                e.AnchorNode = Parent;
                e.Nodes = nodes;
                TreeModel.TriggerTreeChanged(e);
            }

            foreach(C1TreeNode node in nodes)
            {
                // Detached after the notification; their child collections keep the old model.
                node.OwnerCollection = null;
            }

            // Reset carries no item list.
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Gets index of the node in this collection.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public int IndexOf(C1TreeNode node)
        {
            // -1 when the node is not in this collection.
            return _nodes.IndexOf(node);   
        }

        /// <summary>
        /// Gets a value indicating whether node exists in this collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(C1TreeNode item)
        {
            return _nodes.Contains(item);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<C1TreeNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the collection.
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        public bool Remove(C1TreeNode treeNode)
        {
            // Captured before removal so both notifications report the node's former position. A
            // node not in the collection returns false with no notification.
            int index = _nodes.IndexOf(treeNode);
            bool ret = _nodes.Remove(treeNode);
            if (ret)
            {
                // Detached before the notifications, so handlers see the node without an owner.
                treeNode.OwnerCollection = null;
                if (TreeModel != null)
                {
                    TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                    e.TargetIndex = index;
                    e.AnchorNode = Parent;
                    e.Scope = ExpressionScope.NodeRemove;
                    e.Node = treeNode;
                    TreeModel.TriggerTreeChanged(e);
                }
                OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Remove, treeNode, index));
            }
            return ret;
        }

        /// <summary>
        /// Remove the tree node at the specified index from the collection.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public void RemoveAt(int index)
        {
            // An invalid index throws here, before anything changes.
            C1TreeNode node = this[index];

            _nodes.RemoveAt(index);
            node.OwnerCollection = null;

            if (TreeModel != null)
            {
                TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                e.TargetIndex = index;
                e.AnchorNode = Parent;
                e.Scope = ExpressionScope.NodeRemove;
                e.Node = node;
                TreeModel.TriggerTreeChanged(e);
            }

            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Remove, node, index));
        }

        /// <summary>
        /// Insert the node before of index specified in the collection.
        /// </summary>
        /// <param name="nodeIndex"></param>
        /// <param name="node"></param>
        public void Insert(int nodeIndex, C1TreeNode node)
        {
            // The node leaves its old collection first. If that was this collection at a lower
            // index, nodeIndex applies to the list after the removal. Example: in [A, B, C],
            // Insert(2, A) removes A to get [B, C] and inserts at 2, giving [B, C, A].
            if (node.ParentCollection != null)
            {
                // remove from prev collection
                node.ParentCollection.Remove(node);
            }

            // set new parent for node
            node.OwnerCollection = this;

            _nodes.Insert(nodeIndex, node);
            if (TreeModel != null)
            {
                TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                // The insert position travels in SourceIndex.
                e.SourceIndex = nodeIndex;
                e.Scope = ExpressionScope.NodeInsert;
                e.Node = node;
                TreeModel.TriggerTreeChanged(e);
            }
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, node, nodeIndex));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Moving node.
        /// </summary>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>
        public void Move(int oldIndex, int newIndex)
        {
            // Reorders in place without changing the owner, so there is no detach and no model
            // change. Example: in [A, B, C], Move(0, 2) removes A to get [B, C]; 2 equals the
            // count, so A is appended, giving [B, C, A].
            C1TreeNode node = this[oldIndex];

            _nodes.Remove(node);

            if (newIndex == _nodes.Count)
            {
                _nodes.Add(node);
            }
            else
            {
                _nodes.Insert(newIndex, node);
            }

            if (TreeModel != null)
            {
                TreeNodeDragEventArgs e = new TreeNodeDragEventArgs();
                e.Scope = ExpressionScope.NodeMove;
                // The tree notification carries the new index in SourceIndex and the old one in
                // TargetIndex; the CollectionChanged arguments take the new index, then the old.
                e.SourceIndex = newIndex;
                e.TargetIndex = oldIndex;
                e.Node = node;
                TreeModel.TriggerTreeChanged(e);
            }

            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Move, node, newIndex, oldIndex));
        }

        /// <summary>
        /// Deep copy: each node is cloned, added here (which gives its child collection this
        /// model), deselected, and then its children are copied into the clone recursively.
        /// Clearing Selected after Add goes through the setter, so with a model the selection
        /// events fire.
        /// </summary>
        internal void CopyNodesFrom(C1TreeNodeCollection nodes)
        {
            foreach (C1TreeNode node in nodes)
            {
                C1TreeNode n = (node as ICloneable).Clone() as C1TreeNode;
                Add(n);

                n.Selected = false;
                n.Nodes.CopyNodesFrom(node.Nodes);
            }
        }

        #region IList Members
        int IList.Add(object node)
        {
            C1TreeNode n = node as C1TreeNode;
            this.Add(n);
            // The index after Add, normally Count - 1 since Add appends.
            return this.IndexOf(n);
        }

        void IList.Clear()
        {
            Clear();
        }

        bool IList.Contains(object node)
        {
            // A value that is not a node becomes null for the lookup.
            return Contains(node as C1TreeNode);
        }

        int IList.IndexOf(object node)
        {
            return IndexOf(node as C1TreeNode);
        }

        void IList.Insert(int nodeIndex, object node)
        {
            Insert(nodeIndex, node as C1TreeNode);
        }

        bool IList.IsFixedSize
        {
            // Delegates to the List, which is not fixed size.
            get { return ((IList)_nodes).IsFixedSize; }
        }

        bool IList.IsReadOnly
        {
            get { return ((IList)_nodes).IsReadOnly; }
        }

        void IList.Remove(object node)
        {
            Remove(node as C1TreeNode);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // An invalid index throws here, before any change.
                C1TreeNode oldnode = _nodes[index];
                C1TreeNode node = value as C1TreeNode;
                // As in Insert, the new node first leaves its old collection and then takes the
                // old node's place and this collection's tree model; the old node is detached. The
                // tree hears of a removal and an insert, CollectionChanged listeners of a replacement.
                if (oldnode != value)
                {
                    node.ParentCollection?.Remove(node);
                    // Re-read because removing the new node from this same collection can shift
                    // the old node. Example: in [A, B, C], setting this[2] = A removes A to get
                    // [B, C]; C is now at 1, and the result is [B, A].
                    index = _nodes.IndexOf(oldnode);
                    _nodes[index] = node;
                    oldnode.OwnerCollection = null;
                    node.OwnerCollection = this;
                    if (TreeModel != null)
                    {
                        TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Node = oldnode, Scope = ExpressionScope.NodeRemove, TargetIndex = index, AnchorNode = Parent });
                        TreeModel.TriggerTreeChanged(new TreeNodeDragEventArgs { Node = node, Scope = ExpressionScope.NodeInsert, SourceIndex = index });
                    }
                    OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Replace, value, oldnode, index));
                }
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            // The target array is used as object[], which also accepts a C1TreeNode[] through
            // array covariance; items are written from index onward in list order.
            object[] items = array as object[];
            for (int i = 0, n = this._nodes.Count; i < n; i++)
            {
                items[index++] = this._nodes[i];
            }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)_nodes).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)_nodes).SyncRoot; }
        }

        /// <summary>
        /// Raised after each change, after the tree itself has been notified.
        /// </summary>
        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Single raise point for the event; derived classes can override it to observe changes.
        /// </summary>
        protected virtual void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, e);
        }

        private void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedAction action, object value, int index)
        {
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(action, value, index));
        }

        #endregion
    }
}
