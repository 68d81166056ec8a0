using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using C1.Win.TreeView.Localization;

namespace C1.Win.TreeView
{
    /// <summary>
    /// A list of items with check boxes, shown by an inner C1TreeView with one column and bound
    /// through CheckListBindingInfo.
    /// </summary>
    public class C1CheckList : Control
    {
        public C1CheckList()
        {
            TreeView = new C1TreeView { Dock = DockStyle.Fill };
            TreeView.Columns.Add("Item");
            TreeView.CheckStateChanged += (s, e) => ItemCheckedChanged?.Invoke(this, new C1CheckListEventArgs(new C1CheckListItem(e.Node, this)));
            TreeView.ApplyNodeStyles += (s, e) => ApplyItemStyles?.Invoke(this, new C1CheckListItemStylesEventArgs(e, new C1CheckListItem(e.Node, this)));
            Controls.Add(TreeView);
            BindingInfo = new CheckListBindingInfo();
            BindingInfo.PropertyChanged += (s, e) => Bind();
        }

        internal C1TreeView TreeView { get; }

        [C1Category("Data"), C1Description("C1CheckList.BindingInfo", "Gets the data binding settings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckListBindingInfo BindingInfo { get; }

        [C1Category("Appearance"), C1Description("C1CheckList.CheckImageList", "Gets the images of the check boxes.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(Design.CheckListCheckImageListEditor), typeof(UITypeEditor))]
        public ImageList CheckImageList
        {
            get { return TreeView.CheckImageList; }
        }

        /// <summary>
        /// The items, one per top-level node of the inner tree.
        /// </summary>
        [Browsable(false)]
        public IList<C1CheckListItem> Items
        {
            get { return TreeView.Nodes.Select(n => new C1CheckListItem(n, this)).ToList(); }
        }

        public event EventHandler<C1CheckListEventArgs> ItemCheckedChanged;

        public event EventHandler<C1CheckListItemStylesEventArgs> ApplyItemStyles;

        /// <summary>
        /// Hands the binding settings to the inner tree: members to its BindingInfo, the display
        /// member to its column.
        /// </summary>
        private void Bind()
        {
            TreeView.BeginUpdate();
            ((ISupportInitialize)TreeView).BeginInit();
            TreeView.BindingInfo.DataMember = BindingInfo.DataMember;
            TreeView.BindingInfo.CheckedFieldName = BindingInfo.CheckedMemberPath;
            TreeView.BindingInfo.DisabledFieldName = BindingInfo.DisabledMemberPath;
            TreeView.Columns[0].DisplayFieldName = BindingInfo.DisplayMemberPath;
            TreeView.BindingInfo.DataSource = BindingInfo.DataSource;
            ((ISupportInitialize)TreeView).EndInit();
            TreeView.EndUpdate();
        }
    }

    /// <summary>
    /// An item of a C1CheckList, over the node that shows it.
    /// </summary>
    public class C1CheckListItem
    {
        private readonly C1TreeNode _node;
        private readonly C1CheckList _owner;

        internal C1CheckListItem(C1TreeNode node, C1CheckList owner)
        {
            _node = node;
            _owner = owner;
        }

        /// <summary>
        /// The member that ValueMemberPath names, else the bound item itself.
        /// </summary>
        public object Value
        {
            get
            {
                string path = _owner.BindingInfo.ValueMemberPath;
                return string.IsNullOrEmpty(path) ? _node.GetValue() : TreeViewHost.GetField(_node.GetValue(), path);
            }
        }

        public bool Checked
        {
            get { return _node.Checked; }
            set { _node.Checked = value; }
        }

        public override bool Equals(object obj)
        {
            return obj is C1CheckListItem && ((C1CheckListItem)obj)._node == _node;
        }

        public override int GetHashCode()
        {
            return _node.GetHashCode();
        }
    }
}
