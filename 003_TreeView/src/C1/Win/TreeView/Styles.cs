/*
 * Defines the colour styles for each state of the tree and the inheritance between them. Each
 * NodeCellStyle keeps its own colours and a pair of defaults. SetParent on a style set copies the
 * parent set's colours into those defaults, state by state, and only values that differ from their
 * defaults are reported for serialization. Style sets forward every change of a member style as
 * their own PropertyChanged, so one subscription on a set sees edits to any state. The tree-level
 * set fills the root colours from system colours, and a check-list item's styles are views onto
 * one node's set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace C1.Win.TreeView
{
    /// <summary>
    /// Colors of a node cell in one state. Each value has a default, taken from the parent style by
    /// CopySettings; a value equal to its default follows the parent.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NodeCellStyle : INotifyPropertyChanged
    {
        /// <summary>
        /// The defaults start as Color.Empty and change only through CopySettings.
        /// </summary>
        private Color _backColor, _foreColor, _defaultBackColor, _defaultForeColor;

        public NodeCellStyle()
        {
        }

        public Color BackColor
        {
            get { return _backColor; }
            // SetProperty raises PropertyChanged only when the value actually changes.
            set { SetProperty(ref _backColor, value, nameof(BackColor)); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { SetProperty(ref _foreColor, value, nameof(ForeColor)); }
        }

        protected internal bool ShouldSerializeBackColor()
        {
            // Serialized only when it differs from the inherited default, so a value equal to the
            // parent's is not written.
            return _backColor != _defaultBackColor;
        }

        protected internal void ResetBackColor()
        {
            // Goes through the property setter, so a reset raises PropertyChanged when the value
            // changes.
            BackColor = _defaultBackColor;
        }

        protected internal bool ShouldSerializeForeColor()
        {
            return _foreColor != _defaultForeColor;
        }

        protected internal void ResetForeColor()
        {
            ForeColor = _defaultForeColor;
        }

        protected internal virtual bool ShouldSerialize()
        {
            // True if either colour differs from its default.
            return ShouldSerializeBackColor() || ShouldSerializeForeColor();
        }

        protected internal virtual void Reset()
        {
            ResetBackColor();
            ResetForeColor();
        }

        internal virtual void CopyValues(NodeCellStyle style)
        {
            // Copies the current values, not the defaults, and raises PropertyChanged for each one
            // that changes.
            BackColor = style.BackColor;
            ForeColor = style.ForeColor;
        }

        /// <summary>
        /// Makes the style's values this style's defaults. With resetNotChangedStyles, values that
        /// still equal their old default take the new one.
        /// </summary>
        internal virtual void CopySettings(NodeCellStyle style, bool resetNotChangedStyles = false)
        {
            // These must be read before the defaults are replaced; afterwards they would compare
            // against the new defaults. For example, if the back colour and its default are both
            // Window and the parent now has Control, a reset makes the back colour Control, while
            // a back colour of Red stays Red.
            bool isBackDefault = !ShouldSerializeBackColor(), isForeDefault = !ShouldSerializeForeColor();
            _defaultBackColor = style.BackColor;
            _defaultForeColor = style.ForeColor;
            if (resetNotChangedStyles && isBackDefault)
            {
                ResetBackColor();
            }
            if (resetNotChangedStyles && isForeDefault)
            {
                ResetForeColor();
            }
        }

        public override bool Equals(object obj)
        {
            NodeCellStyle comp = obj as NodeCellStyle;
            // Compares the two colours only; defaults and subscribers play no part.
            return comp != null && BackColor == comp.BackColor && ForeColor == comp.ForeColor;
        }

        public override int GetHashCode()
        {
            // Built from the same two colours as Equals, so equal styles have equal hashes.
            return BackColor.GetHashCode() ^ ForeColor.GetHashCode();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetProperty<T>(ref T field, T value, string propertyName)
        {
            // An equal value leaves the field alone, raises nothing and returns false.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }

    /// <summary>
    /// The styles of a node or cell per state. A set inherits from its parent set (cell, node, column,
    /// tree) every value it has not changed itself.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeNodeCellStyles : INotifyPropertyChanged
    {
        public TreeNodeCellStyles()
        {
            // Each state style is passed through Watch, so its changes also appear on this set.
            Default = Watch(new NodeCellStyle());
            Selected = Watch(new NodeCellStyle());
            Hot = Watch(new NodeCellStyle());
            HotSelected = Watch(new NodeCellStyle());
            UnfocusedSelected = Watch(new NodeCellStyle());
            Disabled = Watch(new NodeCellStyle());
        }

        public NodeCellStyle Default { get; }

        public NodeCellStyle Selected { get; }

        public NodeCellStyle Hot { get; }

        public NodeCellStyle HotSelected { get; }

        public NodeCellStyle UnfocusedSelected { get; }

        public NodeCellStyle Disabled { get; }

        internal virtual IEnumerable<NodeCellStyle> All
        {
            // The order matters: SetParent pairs states by position, so every set lists them in
            // this same order.
            get { return new[] { Default, Selected, Hot, HotSelected, UnfocusedSelected, Disabled }; }
        }

        internal void Reset()
        {
            foreach (NodeCellStyle style in All)
            {
                style.Reset();
            }
        }

        internal void SetParent(TreeNodeCellStyles parent, bool resetNotChangedStyles)
        {
            // Zip stops at the shorter sequence. A node set of six styles under a column set of
            // seven pairs the six states and leaves ColumnHeader unused.
            foreach (var pair in All.Zip(parent.All, (own, inherited) => new { own, inherited }))
            {
                pair.own.CopySettings(pair.inherited, resetNotChangedStyles);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected T Watch<T>(T style) where T : NodeCellStyle
        {
            // The forwarded event keeps the member's arguments, so listeners see a property name
            // such as BackColor but not which state changed.
            style.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, e);
            return style;
        }
    }

    /// <summary>
    /// The styles of a column: the cell styles plus the header's.
    /// </summary>
    public class TreeColumnStyles : TreeNodeCellStyles
    {
        public TreeColumnStyles()
        {
            // Watched like the state styles, so header edits also raise this set's
            // PropertyChanged.
            ColumnHeader = Watch(new HeaderStyle());
        }

        public HeaderStyle ColumnHeader { get; }

        internal override IEnumerable<NodeCellStyle> All
        {
            // The header comes last, after the six states, so pairing by position with plain cell
            // sets still matches.
            get { return base.All.Concat(new[] { ColumnHeader }); }
        }
    }

    /// <summary>
    /// The tree's styles, the root of inheritance, with the system's colors.
    /// </summary>
    public class TreeViewStyles : TreeColumnStyles
    {
        public TreeViewStyles()
        {
            // The root takes its colours from system colours; Hot matches Default, and HotSelected
            // matches Selected.
            Default.BackColor = Hot.BackColor = SystemColors.Window;
            Default.ForeColor = Hot.ForeColor = SystemColors.WindowText;
            Disabled.ForeColor = SystemColors.GrayText;
            Disabled.BackColor = SystemColors.Window;
            Selected.BackColor = HotSelected.BackColor = SystemColors.Highlight;
            Selected.ForeColor = HotSelected.ForeColor = SystemColors.HighlightText;
            UnfocusedSelected.BackColor = SystemColors.Control;
            UnfocusedSelected.ForeColor = SystemColors.ControlText;
            ColumnHeader.BackColor = SystemColors.Control;
            ColumnHeader.ForeColor = SystemColors.ControlText;
        }
    }
}

namespace C1.Win.TreeView.Styles
{
    /// <summary>
    /// The styles of a check-list item, over the styles of the node that shows it.
    /// </summary>
    public class CheckListItemStyles
    {
        /// <summary>
        /// Shared, not copied: edits made through these properties change the node's own styles.
        /// </summary>
        private readonly TreeNodeCellStyles _nodeStyles;

        internal CheckListItemStyles(TreeNodeCellStyles nodeStyles)
        {
            _nodeStyles = nodeStyles;
        }

        public NodeCellStyle Default
        {
            get { return _nodeStyles.Default; }
        }

        public NodeCellStyle Selected
        {
            get { return _nodeStyles.Selected; }
        }

        public NodeCellStyle Disabled
        {
            get { return _nodeStyles.Disabled; }
        }
    }
}
