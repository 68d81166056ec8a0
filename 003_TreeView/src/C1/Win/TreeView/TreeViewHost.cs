using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.TreeView
{
    /// <summary>
    /// The model behind a C1TreeView that its nodes and collections report to: events, check
    /// cascading, bound fields, selection, editing and expressions.
    /// </summary>
    internal class TreeViewHost
    {
        private List<C1TreeNode> _selection = new List<C1TreeNode>();
        private int _editing;
        private bool _syncingHeader;
        private IBindingList _boundList;

        /// <summary>
        /// True: a check change is pushed down to the descendants and rolled up to the parents
        /// (C1TreeView.AutoCheckChildNodes).
        /// </summary>
        internal bool _checkNodes;

        /// <summary>
        /// True while the nodes are made from BindingInfo.DataSource.
        /// </summary>
        internal bool bindingNodes;

        internal TreeViewHost(C1TreeView owner)
        {
            Owner = owner;
            // Detached: it only stores the roll-up of the top-level nodes for the header check box.
            RootNode = new C1TreeNode();
            VirtualNodesFormatting = new ColumnExpressionManager(this);
        }

        internal C1TreeView Owner { get; }

        internal C1TreeNode RootNode { get; }

        internal ColumnExpressionManager VirtualNodesFormatting { get; }

        internal C1TreeColumnCollection Columns
        {
            get { return Owner.Columns; }
        }

        internal TreeViewStyles Styles
        {
            get { return Owner.Styles; }
        }

        internal BindingInfo Bindings
        {
            get { return Owner.BindingInfo; }
        }

        /// <summary>
        /// Nodes whose cells expressions fill; evaluation goes down into expanded children itself.
        /// </summary>
        internal IEnumerable<C1TreeNode> CellNodes
        {
            get { return Owner.Nodes; }
        }

        internal bool IsDesignMode
        {
            get { return Owner.Site != null && Owner.Site.DesignMode; }
        }

        /// <summary>
        /// True while a Shift+click selects a range of rows.
        /// </summary>
        internal bool IsInShiftSelection { get; set; }

        internal IEnumerable<C1TreeNode> SelectedNodes
        {
            get { return _selection; }
        }

        internal string GetBindingCheckedField(int level)
        {
            return Bindings.CheckedMemberPath.GetValue(level);
        }

        internal string GetBindingDisabledField(int level)
        {
            return Bindings.DisabledMemberPath.GetValue(level);
        }

        internal string GetColDataMember(int level)
        {
            return Bindings.DataMemberPath.GetValue(level);
        }

        internal void OnExpanding(C1TreeViewCancelEventArgs e) { Owner.OnExpanding(e); }

        internal void OnExpanded(C1TreeViewEventArgs e) { Owner.OnExpanded(e); }

        internal void OnCollapsing(C1TreeViewCancelEventArgs e) { Owner.OnCollapsing(e); }

        internal void OnCollapsed(C1TreeViewEventArgs e) { Owner.OnCollapsed(e); }

        internal void OnCheckChanging(C1TreeViewCancelEventArgs e) { Owner.OnCheckStateChanging(e); }

        internal void OnCheckChanged(C1TreeViewEventArgs e) { Owner.OnCheckStateChanged(e); }

        internal void OnEnabledChanged(C1TreeViewEventArgs e) { Owner.OnNodeEnabledChanged(e); }

        internal void OnSelectedChanging(C1TreeViewCancelEventArgs e) { Owner.OnSelectionChanging(e); }

        internal void OnSelectedChanged(C1TreeViewEventArgs e) { Owner.OnSelectionChanged(e); }

        /// <summary>
        /// The tree has one selection mode, so every attached node may be selected.
        /// </summary>
        internal bool Selection(C1TreeNode node)
        {
            return true;
        }

        /// <summary>
        /// Called after a node's flag changed. When a node was selected (every node of the last
        /// selection is still selected), the others are deselected, except in a range selection.
        /// </summary>
        internal void UnselectAll()
        {
            if (IsInShiftSelection || _selection.Exists(n => !n.Selected))
            {
                return;
            }
            foreach (C1TreeNode node in _selection.ToArray())
            {
                node.Selected = false;
            }
        }

        internal void SyncSelections()
        {
            _selection = AllNodes(Owner.Nodes).Where(n => n.Selected).ToList();
            Owner.Invalidate();
        }

        internal static IEnumerable<C1TreeNode> AllNodes(C1TreeNodeCollection nodes)
        {
            return nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
        }

        internal void TriggerTreeChanged(TreeNodeDragEventArgs e)
        {
            switch (e.Scope)
            {
                case ExpressionScope.NodeAdd:
                case ExpressionScope.NodeInsert:
                    e.Node.SyncStates();
                    break;
                case ExpressionScope.NodeRemove:
                case ExpressionScope.NodeClear:
                    SyncSelections();
                    break;
            }
            Owner.Relayout();
        }

        internal void BeginEditInternal()
        {
            _editing++;
        }

        internal void EndEditInternal()
        {
            _editing--;
        }

        internal void ApplyExpressions()
        {
            VirtualNodesFormatting.ReapplyExpressionColumns();
        }

        internal void UpdateExpression(C1TreeColumn column)
        {
            VirtualNodesFormatting.ApplyColumnExpressions(column);
        }

        /// <summary>
        /// Copies the roll-up of the top-level nodes into the header check box.
        /// </summary>
        internal void SyncHeader(CheckBoxInfo header)
        {
            if (header.CheckState != RootNode.CheckState)
            {
                _syncingHeader = true;
                header.CheckState = RootNode.CheckState;
                _syncingHeader = false;
            }
        }

        /// <summary>
        /// Checking or unchecking the header check box does the same to every top-level node.
        /// </summary>
        internal void OnHeaderCheckStateChanged(CheckBoxInfo header)
        {
            if (_syncingHeader || header.CheckState == CheckState.Indeterminate)
            {
                return;
            }
            RootNode.CheckState = header.CheckState;
            foreach (C1TreeNode node in Owner.Nodes.ToList())
            {
                node.CheckState = header.CheckState;
            }
        }

        /// <summary>
        /// Makes the nodes anew from the data source, then hands it to the expressions.
        /// </summary>
        internal void Rebind()
        {
            if (_boundList != null)
            {
                _boundList.ListChanged -= BoundListChanged;
                _boundList = null;
            }
            object source = Bindings.DataSource;
            if (source != null || bindingNodes)
            {
                Owner.Nodes.Clear();
            }
            bindingNodes = source != null;
            if (source != null)
            {
                if (source is DataSet)
                {
                    source = ((DataSet)source).Tables[GetColDataMember(0)];
                }
                if (source is IListSource)
                {
                    source = ((IListSource)source).GetList();
                }
                _boundList = source as IBindingList;
                if (_boundList != null)
                {
                    _boundList.ListChanged += BoundListChanged;
                }
                List<object> items = ((IEnumerable)source ?? new object[0]).Cast<object>().Select(o => o is DataRowView ? ((DataRowView)o).Row : o).ToList();
                bool byKeys = !string.IsNullOrEmpty(Bindings.KeyField) && !string.IsNullOrEmpty(Bindings.ParentKeyField);
                if (byKeys)
                {
                    HashSet<object> keys = new HashSet<object>(items.Select(i => GetField(i, Bindings.KeyField)));
                    AddByKeys(Owner.Nodes, items, items.Where(i => !keys.Contains(GetField(i, Bindings.ParentKeyField))));
                }
                else
                {
                    AddByMembers(Owner.Nodes, items, 0);
                }
            }
            VirtualNodesFormatting.SetDataSourceOnEditors();
            VirtualNodesFormatting.SetDataMemberOnEditors();
            VirtualNodesFormatting.ReapplyExpressionColumns();
        }

        private void AddByMembers(C1TreeNodeCollection nodes, IEnumerable<object> items, int level)
        {
            string member = GetColDataMember(level + 1);
            foreach (object item in items)
            {
                C1TreeNode node = nodes.Add(item);
                object children = string.IsNullOrEmpty(member) ? null
                    : item is DataRow ? (((DataRow)item).Table.ChildRelations.Contains(member) ? ((DataRow)item).GetChildRows(member) : null)
                    : GetField(item, member);
                if (children is IEnumerable && !(children is string))
                {
                    AddByMembers(node.Nodes, ((IEnumerable)children).Cast<object>(), level + 1);
                }
            }
        }

        private void AddByKeys(C1TreeNodeCollection nodes, List<object> all, IEnumerable<object> items)
        {
            foreach (object item in items)
            {
                C1TreeNode node = nodes.Add(item);
                object key = GetField(item, Bindings.KeyField);
                AddByKeys(node.Nodes, all, all.Where(i => Equals(GetField(i, Bindings.ParentKeyField), key)));
            }
        }

        /// <summary>
        /// The named DataRow column or property of an item; null when it has none.
        /// </summary>
        internal static object GetField(object item, string name)
        {
            DataRow row = item as DataRow;
            if (row != null)
            {
                return row.Table.Columns.Contains(name) ? row[name] : null;
            }
            return item?.GetType().GetProperty(name)?.GetValue(item, null);
        }

        /// <summary>
        /// Changes of the bound list made by others remake the nodes; the nodes' own writes
        /// (bracketed by BeginEditInternal) only repaint.
        /// </summary>
        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (_editing == 0 && e.ListChangedType != ListChangedType.ItemChanged)
            {
                Rebind();
            }
            else
            {
                Owner.Relayout();
            }
        }
    }
}
