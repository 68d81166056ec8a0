/*
 * Rows flattens the visible nodes, ColumnWidths sizes the columns from them, and OnPaint stores
 * both, sets AutoScrollMinSize, then paints the rows under the scroll offset and the header with
 * the horizontal offset only. Mouse handlers map points back through RowAt, the _widths kept by
 * the last paint and ContentBounds, then expand, check, select, edit or pass the click to a
 * presenter. Node state, checking and binding sit in TreeModel; the On* methods relayout or
 * repaint before raising their public events. Relayout clears the row cache, which is rebuilt on
 * the next read, while BeginUpdate and BeginInit hold back repainting and rebinding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using C1.Win.TreeView.Localization;

namespace C1.Win.TreeView
{
    /// <summary>
    /// A tree of nodes shown in columns, with check boxes, a header check box, selection, in-cell
    /// editing and data binding. It paints rows, expand buttons, check boxes and column headers.
    /// </summary>
    [Designer(typeof(Design.C1TreeViewDesigner))]
    public class C1TreeView : ScrollableControl, ISupportInitialize
    {
        /// <summary>
        /// Pixels per tree level; also the width of the check box slot and the offset of the header
        /// text past its check box.
        /// </summary>
        private const int Indent = 16;
        private readonly CheckBoxInfo _headerCheckBox = new CheckBoxInfo();
        /// <summary>
        /// Nesting depth of BeginUpdate; Relayout only repaints at zero.
        /// </summary>
        private int _updateCount;
        /// <summary>
        /// While above zero, BindingInfo changes do not rebind; the outermost EndInit rebinds once.
        /// </summary>
        private int _initCount;
        /// <summary>
        /// Cache of Rows; null means it is rebuilt on the next read.
        /// </summary>
        private List<C1TreeNode> _rows;
        /// <summary>
        /// Column widths from the last paint; null until the first OnPaint, and hit testing and
        /// ContentBounds read them.
        /// </summary>
        private int[] _widths;
        /// <summary>
        /// Row under the mouse, painted with the Hot or HotSelected style.
        /// </summary>
        private C1TreeNode _hotNode;
        /// <summary>
        /// Where a Shift range starts; every plain click resets it.
        /// </summary>
        private C1TreeNode _anchorNode;
        /// <summary>
        /// Open in-cell editor, or null; _editNode and _editColumn name the cell it writes back to.
        /// </summary>
        private Control _editor;
        private C1TreeNode _editNode;
        private int _editColumn;

        public C1TreeView()
        {
            // UserPaint with double buffering, and ResizeRedraw so that a resize repaints the
            // whole control.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            TreeModel = new TreeViewHost(this);
            Styles = new TreeViewStyles();
            Styles.PropertyChanged += (s, e) => Invalidate();
            Columns = new C1TreeColumnCollection(this);
            BindingInfo = new BindingInfo();
            // Outside BeginInit/EndInit, every single binding property change rebinds immediately.
            BindingInfo.PropertyChanged += (s, e) =>
            {
                if (_initCount == 0)
                {
                    TreeModel.Rebind();
                }
            };
            Nodes = new C1TreeNodeCollection(TreeModel, null);
            CheckImageList = new ImageList();
            ButtonImageList = new ImageList();
            // A header check box change is passed on to TreeModel.
            _headerCheckBox.CheckStateChanged += (s, e) => TreeModel.OnHeaderCheckStateChanged(_headerCheckBox);
            _headerCheckBox.PropertyChanged += (s, e) => Invalidate();
        }

        /// <summary>
        /// Marks a display field name that shows the node value's own text.
        /// </summary>
        public static string ToStringPlaceHolder
        {
            get { return "<ToString()>"; }
        }

        internal TreeViewHost TreeModel { get; }

        [C1Category("Behavior"), C1Description("C1TreeView.Nodes", "Gets the collection of top-level nodes.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public C1TreeNodeCollection Nodes { get; }

        [C1Category("Behavior"), C1Description("C1TreeView.Columns", "Gets the collection of columns.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(Design.ColumnCollectionEditor), typeof(UITypeEditor))]
        public C1TreeColumnCollection Columns { get; }

        [C1Category("Appearance"), C1Description("C1TreeView.Styles", "Gets the styles of the tree.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeViewStyles Styles { get; }

        [C1Category("Data"), C1Description("C1TreeView.BindingInfo", "Gets the data binding settings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BindingInfo BindingInfo { get; }

        /// <summary>
        /// Images of the check boxes, indexed by CheckState.
        /// </summary>
        [C1Category("Appearance"), C1Description("C1TreeView.CheckImageList", "Gets the images of the check boxes.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(Design.CheckImageListEditor), typeof(UITypeEditor))]
        public ImageList CheckImageList { get; }

        /// <summary>
        /// Images of the expand buttons: 0 collapsed, 1 expanded.
        /// </summary>
        [C1Category("Appearance"), C1Description("C1TreeView.ButtonImageList", "Gets the images of the expand buttons.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageList ButtonImageList { get; }

        [C1Category("Behavior"), DefaultValue(false)]
        public bool AllowEditing { get; set; }

        /// <summary>
        /// When true, checking a node checks its descendants, and parents show whether all, some or
        /// none of their children are checked.
        /// </summary>
        [C1Category("Behavior"), DefaultValue(false)]
        public bool AutoCheckChildNodes
        {
            // Stored on TreeModel; the control keeps no copy.
            get { return TreeModel._checkNodes; }
            set { TreeModel._checkNodes = value; }
        }

        /// <summary>
        /// The check box in the header of the first column; it shows and sets the state of all
        /// top-level nodes.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1TreeView.HeaderCheckBox", "Gets the check box of the column header.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckBoxInfo HeaderCheckBox
        {
            get
            {
                // Synced on every read, so painting and clicks, which use this getter rather than
                // the field, see the current state.
                TreeModel.SyncHeader(_headerCheckBox);
                return _headerCheckBox;
            }
        }

        internal object DataSource
        {
            get { return BindingInfo.DataSource; }
        }

        /// <summary>
        /// Set while the tree serves a designer dialog.
        /// </summary>
        internal bool InternalUse { get; set; }

        public event C1TreeViewCancelEventHandler Expanding;
        public event C1TreeViewEventHandler Expanded;
        public event C1TreeViewCancelEventHandler Collapsing;
        public event C1TreeViewEventHandler Collapsed;
        public event C1TreeViewCancelEventHandler CheckStateChanging;
        public event C1TreeViewEventHandler CheckStateChanged;
        public event C1TreeViewCancelEventHandler SelectionChanging;
        public event C1TreeViewEventHandler SelectionChanged;
        public event C1TreeViewEventHandler NodeEnabledChanged;
        public event C1TreeViewNodeCellCancelEventHandler CellBeginEdit;
        public event C1TreeViewNodeCellEventHandler CellEndEdit;
        public event C1TreeViewNodeStylesEventHandler ApplyNodeStyles;
        public event C1TreeViewNodeCellStylesEventHandler ApplyNodeCellStyles;

        protected internal virtual void OnExpanding(C1TreeViewCancelEventArgs e) { Expanding?.Invoke(this, e); }

        /// <summary>
        /// Relayout drops the row cache first, because expanding or collapsing changes which rows
        /// are visible; the check, selection and enabled handlers below only repaint.
        /// </summary>
        protected internal virtual void OnExpanded(C1TreeViewEventArgs e) { Relayout(); Expanded?.Invoke(this, e); }

        protected internal virtual void OnCollapsing(C1TreeViewCancelEventArgs e) { Collapsing?.Invoke(this, e); }

        protected internal virtual void OnCollapsed(C1TreeViewEventArgs e) { Relayout(); Collapsed?.Invoke(this, e); }

        protected internal virtual void OnCheckStateChanging(C1TreeViewCancelEventArgs e) { CheckStateChanging?.Invoke(this, e); }

        protected internal virtual void OnCheckStateChanged(C1TreeViewEventArgs e) { Invalidate(); CheckStateChanged?.Invoke(this, e); }

        protected internal virtual void OnSelectionChanging(C1TreeViewCancelEventArgs e) { SelectionChanging?.Invoke(this, e); }

        protected internal virtual void OnSelectionChanged(C1TreeViewEventArgs e) { Invalidate(); SelectionChanged?.Invoke(this, e); }

        protected internal virtual void OnNodeEnabledChanged(C1TreeViewEventArgs e) { Invalidate(); NodeEnabledChanged?.Invoke(this, e); }

        public void BeginUpdate()
        {
            // Calls nest; only the last matching EndUpdate lays out.
            _updateCount++;
        }

        public void EndUpdate()
        {
            // An EndUpdate without a matching BeginUpdate is ignored, and the count never goes
            // below zero.
            if (_updateCount > 0 && --_updateCount == 0)
            {
                Relayout();
            }
        }

        public void ExpandAll()
        {
            foreach (C1TreeNode node in Nodes)
            {
                node.Expand(true);
            }
        }

        public void CheckAll()
        {
            foreach (C1TreeNode node in Nodes)
            {
                node.Check(true);
            }
        }

        public void UncheckAll()
        {
            foreach (C1TreeNode node in Nodes)
            {
                node.Uncheck(true);
            }
        }

        public void ShowAboutBox()
        {
            // Shows the assembly name and version, with the type name as the caption.
            MessageBox.Show(GetType().Assembly.GetName().Name + " " + GetType().Assembly.GetName().Version, GetType().Name);
        }

        /// <summary>
        /// Gives the cell a style set of its own, lets ApplyNodeCellStyles handlers change it and
        /// repaints.
        /// </summary>
        public void RaiseApplyNodeCellStyles(C1TreeNode node, int columnIndex)
        {
            ApplyCellStyles(node, columnIndex);
            Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
            _initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            // Rebinds only when the outermost init ends and there is a data source or bindingNodes
            // is set.
            if (--_initCount == 0 && (DataSource != null || TreeModel.bindingNodes))
            {
                TreeModel.Rebind();
            }
        }

        /// <summary>
        /// Rows are laid out again and repainted, unless updates are suspended.
        /// </summary>
        internal void Relayout()
        {
            // The cache is dropped even while updates are suspended; only the repaint waits for
            // EndUpdate.
            _rows = null;
            if (_updateCount == 0)
            {
                Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // VirtualNodesFormatting is disposed together with the control.
                TreeModel.VirtualNodesFormatting.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Layout and painting

        private int RowHeight
        {
            // Tall enough for the font or the check images, plus 4: a 15 px font with the default
            // 16 px image size gives a 20 px row.
            get { return Math.Max(Font.Height, CheckImageList.ImageSize.Height) + 4; }
        }

        private int HeaderHeight
        {
            // With no columns, no header is drawn and the rows start at the top.
            get { return Columns.Count > 0 ? RowHeight : 0; }
        }

        private bool ShowCheckBoxes
        {
            get { return CheckImageList.Images.Count > 0 || _headerCheckBox.Visible; }
        }

        /// <summary>
        /// The visible nodes, top to bottom: top-level nodes and the children of expanded ones.
        /// </summary>
        private List<C1TreeNode> Rows
        {
            get
            {
                if (_rows == null)
                {
                    _rows = new List<C1TreeNode>();
                    // Depth-first, so children follow their parent; a collapsed node hides all its
                    // descendants, even expanded ones.
                    AddRows(Nodes);
                }
                return _rows;
            }
        }

        private void AddRows(C1TreeNodeCollection nodes)
        {
            foreach (C1TreeNode node in nodes)
            {
                _rows.Add(node);
                if (node.Expanded)
                {
                    AddRows(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Width of the expand button and check box in front of a node's first cell.
        /// </summary>
        private int TreePartWidth(C1TreeNode node)
        {
            // A level 1 node with check boxes needs (1 + 1) * 16 + 16 = 48 pixels, or 32 without
            // check boxes.
            return (node.Level + 1) * Indent + (ShowCheckBoxes ? Indent : 0);
        }

        private string CellText(C1TreeNode node, int column)
        {
            object value = node.GetValue(column);
            string format = Columns[column].Format;
            // Node values and DBNull show as blank text.
            if (value is C1TreeNode || value == DBNull.Value)
            {
                return string.Empty;
            }
            // Format applies only to IFormattable values, in the current culture because the
            // provider is null; any other value goes through Convert.ToString, which gives empty
            // text for null.
            return format != null && value is IFormattable ? ((IFormattable)value).ToString(format, null) : Convert.ToString(value);
        }

        private int[] ColumnWidths()
        {
            int[] widths = new int[Columns.Count];
            for (int c = 0; c < widths.Length; c++)
            {
                C1TreeColumn column = Columns[c];
                widths[c] = column.Width;
                // Fixed widths are kept as set, and a column with a presenter is never auto-sized.
                if (column.AutoWidth && column.CustomContentPresenter == null)
                {
                    // Widest cell over all visible rows, counting the tree part in column 0; 0
                    // when there are no rows.
                    int cells = Rows.Select(n => TextRenderer.MeasureText(CellText(n, c), Font).Width + (c == 0 ? TreePartWidth(n) : 0)).DefaultIfEmpty(0).Max();
                    // The header text and 8 pixels of padding also count: text 60 px wide at level
                    // 1 with check boxes makes 108, so the column gets 116 unless the header is
                    // wider.
                    widths[c] = Math.Max(TextRenderer.MeasureText(column.HeaderText ?? string.Empty, Font).Width, cells) + 8;
                }
            }
            return widths;
        }

        /// <summary>
        /// The cell's area in unscrolled coordinates, less the tree part in the first column.
        /// </summary>
        private Rectangle ContentBounds(int row, int column)
        {
            // The left edge is the sum of the widths before the column, so _widths must already be
            // filled.
            int x = _widths.Take(column).Sum();
            Rectangle cell = new Rectangle(x, HeaderHeight + row * RowHeight, _widths[column], RowHeight);
            if (column == 0)
            {
                int tree = TreePartWidth(Rows[row]);
                cell.X += tree;
                // A column narrower than the tree part leaves a content width of 0, never a
                // negative one.
                cell.Width = Math.Max(0, cell.Width - tree);
            }
            return cell;
        }

        private TreeNodeCellStyles ApplyCellStyles(C1TreeNode node, int column)
        {
            // The node's cell style set is created on first use and handed to the handlers;
            // whatever e.NodeCellStyles holds after them is returned.
            if (!node.HasColumnStyles(column))
            {
                node.SetCellStyles(new TreeNodeCellStyles(), column);
            }
            C1TreeViewNodeCellStylesEventArgs e = new C1TreeViewNodeCellStylesEventArgs { Node = node, ColumnIndex = column, NodeCellStyles = node.GetCellStyles(column) };
            ApplyNodeCellStyles?.Invoke(this, e);
            return e.NodeCellStyles;
        }

        private NodeCellStyle StateStyle(TreeNodeCellStyles styles, C1TreeNode node)
        {
            // Disabled wins over selected, and selected over hot; a selection without focus uses
            // UnfocusedSelected even under the mouse.
            if (!node.Enabled)
            {
                return styles.Disabled;
            }
            if (node.Selected)
            {
                return !Focused ? styles.UnfocusedSelected : node == _hotNode ? styles.HotSelected : styles.Selected;
            }
            return node == _hotNode ? styles.Hot : styles.Default;
        }

        private void DrawCheck(Graphics g, Rectangle r, CheckState state, bool enabled)
        {
            // An image is used only if the list reaches the state's index (Unchecked 0, Checked 1,
            // Indeterminate 2), so a two-image list still draws indeterminate boxes with
            // ControlPaint.
            if (CheckImageList.Images.Count > (int)state)
            {
                g.DrawImage(CheckImageList.Images[(int)state], r);
            }
            else if (state == CheckState.Indeterminate)
            {
                ControlPaint.DrawMixedCheckBox(g, r, ButtonState.Checked);
            }
            else
            {
                // Disabled nodes get an inactive box.
                ControlPaint.DrawCheckBox(g, r, (state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal) | (enabled ? 0 : ButtonState.Inactive));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Recomputed on every paint and kept for the mouse handlers and BeginEdit.
            _widths = ColumnWidths();
            Size total = new Size(_widths.Sum(), HeaderHeight + Rows.Count * RowHeight);
            // Assigned only when it changes, so an unchanged size leaves the scroll state alone.
            if (AutoScrollMinSize != total)
            {
                AutoScrollMinSize = total;
            }
            // AutoScrollPosition is negative while scrolled, so this shifts the rows, laid out at
            // unscrolled positions, up and left by the scroll offset.
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            for (int row = 0; row < Rows.Count; row++)
            {
                PaintRow(g, row);
            }
            g.ResetTransform();
            // The header follows only horizontal scrolling, so it stays at the top.
            g.TranslateTransform(AutoScrollPosition.X, 0);
            PaintHeader(g);
            base.OnPaint(e);
        }

        private void PaintRow(Graphics g, int row)
        {
            C1TreeNode node = Rows[row];
            // Raised once per node while handlers are attached; later paints reuse the stored set.
            if (ApplyNodeStyles != null && !node.HasNodeStyles)
            {
                node.SetNodeStyles(new TreeNodeCellStyles());
                ApplyNodeStyles(this, new C1TreeViewNodeStylesEventArgs { Node = node, NodeStyles = node.GetNodeStyles() });
            }
            for (int c = 0; c < Columns.Count; c++)
            {
                C1TreeColumn column = Columns[c];
                // ApplyNodeCellStyles runs only for a cell without its own style set; after that,
                // the stored set is used.
                TreeNodeCellStyles styles = ApplyNodeCellStyles != null && !node.HasColumnStyles(c) ? ApplyCellStyles(node, c) : node.GetCellStyles(c);
                NodeCellStyle style = StateStyle(styles, node);
                Rectangle content = ContentBounds(row, c);
                // The background covers the full cell, tree part included, while text and
                // presenters use the content area.
                Rectangle cell = new Rectangle(_widths.Take(c).Sum(), content.Y, _widths[c], content.Height);
                using (Brush back = new SolidBrush(style.BackColor))
                {
                    g.FillRectangle(back, cell);
                }
                if (c == 0)
                {
                    // The expand button sits at x + 3 and is centred vertically: in a 20 px row it
                    // starts (20 - 9) / 2 = 5 px down.
                    int x = node.Level * Indent;
                    if (node.HasChildren)
                    {
                        Rectangle button = new Rectangle(x + 3, cell.Y + (cell.Height - 9) / 2, 9, 9);
                        // With fewer than two images, a box with a minus is drawn, and the
                        // vertical bar turns it into a plus while collapsed.
                        if (ButtonImageList.Images.Count > 1)
                        {
                            g.DrawImage(ButtonImageList.Images[node.Expanded ? 1 : 0], button);
                        }
                        else
                        {
                            g.DrawRectangle(SystemPens.ControlDark, button);
                            g.DrawLine(SystemPens.ControlText, button.X + 2, button.Y + 4, button.Right - 2, button.Y + 4);
                            if (!node.Expanded)
                            {
                                g.DrawLine(SystemPens.ControlText, button.X + 4, button.Y + 2, button.X + 4, button.Bottom - 2);
                            }
                        }
                    }
                    if (ShowCheckBoxes)
                    {
                        // The box starts one Indent after the button, at x + 16, and ends 3 px
                        // before the content, which begins at (level + 1) * 16 + 16.
                        DrawCheck(g, new Rectangle(x + Indent, cell.Y + (cell.Height - 13) / 2, 13, 13), node.CheckState, node.Enabled);
                    }
                }
                CustomContentPresenter presenter = column.CustomContentPresenter;
                if (presenter != null)
                {
                    // The column has one presenter, which is reset for each cell before it paints.
                    LayoutPresenter(g, presenter, node, c, content, styles);
                    presenter.Paint(g);
                }
                else
                {
                    // NoPrefix keeps an ampersand in the text literal.
                    TextRenderer.DrawText(g, CellText(node, c), Font, content, style.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
        }

        private void LayoutPresenter(Graphics g, CustomContentPresenter presenter, C1TreeNode node, int column, Rectangle content, TreeNodeCellStyles styles)
        {
            presenter.Node = node;
            presenter.SetValue(node.GetValue(column));
            presenter.SetStyle(styles);
            presenter.SetFormat(Columns[column].Format);
            presenter.Bounds = content;
            presenter.Layout(g);
        }

        private void PaintHeader(Graphics g)
        {
            int x = 0;
            for (int c = 0; c < Columns.Count; c++)
            {
                HeaderStyle header = Columns[c].GetStyle().ColumnHeader;
                Rectangle cell = new Rectangle(x, 0, _widths[c], HeaderHeight);
                using (Brush back = new SolidBrush(header.BackColor))
                {
                    g.FillRectangle(back, cell);
                }
                // Drawn one pixel in, so the right and bottom edges stay inside the cell.
                g.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                Rectangle text = Rectangle.Inflate(cell, -2, 0);
                if (c == 0 && _headerCheckBox.Visible)
                {
                    // Reads the property, not the field, so the box shows the synced state.
                    DrawCheck(g, new Rectangle(cell.X + 3, (cell.Height - 13) / 2, 13, 13), HeaderCheckBox.CheckState, true);
                    // The header text moves right past the check box.
                    text.X += Indent;
                    text.Width -= Indent;
                }
                if (Columns[c].ExpressionInfo.HasEditableLevel)
                {
                    // The mark of a header whose click opens the column's expressions.
                    TextRenderer.DrawText(g, "fx", header.Font, text, header.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
                // Alignment and word wrap come from the column's header style; left alignment uses
                // no flag.
                TextRenderer.DrawText(g, Columns[c].HeaderText, header.Font, text, header.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | (header.WordWrap ? TextFormatFlags.WordBreak : 0)
                    | (header.HorizontalAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : header.HorizontalAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : 0));
                x += _widths[c];
            }
        }

        #endregion

        #region Mouse, selection and editing

        private int RowAt(int y)
        {
            // y is in client coordinates, and subtracting the negative AutoScrollPosition.Y adds
            // the scroll offset: with RowHeight 20, header 20 and 40 px scrolled, y = 35 gives (35
            // + 40 - 20) / 20 = 2; a y inside the header gives -1.
            int row = (y - AutoScrollPosition.Y - HeaderHeight) / RowHeight;
            return y >= HeaderHeight && row < Rows.Count ? row : -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row = RowAt(e.Y);
            C1TreeNode hot = row >= 0 ? Rows[row] : null;
            // Repaints only when the hot row changes, not on every move.
            if (hot != _hotNode)
            {
                _hotNode = hot;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotNode = null;
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Selected rows use a different style without focus, so a focus change repaints.
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>
        /// A click on the header check box or on an expression header, on an expand button, a check
        /// box or a cell presenter acts on it; otherwise it selects the row (Shift: the range from
        /// the last clicked row), and a double click edits the cell.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Focus is taken first, then any open edit is committed; if the focus change already
            // closed the editor through its Leave handler, EndEdit finds none and returns.
            Focus();
            EndEdit(false);
            // Hit testing needs the widths of a finished paint; other mouse buttons do nothing.
            if (_widths == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The point in unscrolled content coordinates, matching ContentBounds.
            Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            int column = 0;
            // Walks the right edges to the first column that ends past p.X: with widths 100 and
            // 80, x = 130 gives column 1, and any x from 180 on gives _widths.Length.
            for (int right = 0; column < _widths.Length && p.X >= (right += _widths[column]); column++)
            {
            }
            // e.Y, not p.Y, because the header does not scroll vertically.
            if (e.Y < HeaderHeight)
            {
                // The hot spot is the first Indent + 3 = 19 pixels of the first column, over the
                // whole header height.
                if (column == 0 && _headerCheckBox.Visible && p.X < Indent + 3)
                {
                    HeaderCheckBox.Checked = !HeaderCheckBox.Checked;
                }
                else if (column < Columns.Count && Columns[column].ExpressionInfo.HasEditableLevel)
                {
                    TreeModel.VirtualNodesFormatting.EditColumnExpressions(Columns[column]);
                }
                return;
            }
            int row = RowAt(e.Y);
            // Clicks below the last row or right of the last column do nothing.
            if (row < 0 || column >= Columns.Count)
            {
                return;
            }
            C1TreeNode node = Rows[row];
            Rectangle content = ContentBounds(row, column);
            // A click in the tree part left of (level + 1) * Indent toggles expansion; the rest of
            // the tree part toggles the check box when boxes are shown.
            if (column == 0 && p.X < content.X)
            {
                if (p.X < (node.Level + 1) * Indent)
                {
                    node.Expanded = !node.Expanded;
                }
                else if (ShowCheckBoxes)
                {
                    node.Checked = !node.Checked;
                }
                return;
            }
            CustomContentPresenter presenter = Columns[column].CustomContentPresenter;
            if (presenter != null)
            {
                // The presenter still holds whatever cell was painted last, so it is laid out
                // again for this cell before hit testing.
                using (Graphics g = CreateGraphics())
                {
                    LayoutPresenter(g, presenter, node, column, content, node.GetCellStyles(column));
                }
                // A handled click neither selects nor starts an edit.
                if (presenter.PerformClick(p))
                {
                    return;
                }
            }
            SelectRow(node, (ModifierKeys & Keys.Shift) != 0);
            // The first click of a double click has already selected the row.
            if (e.Clicks == 2)
            {
                BeginEdit(node, column);
            }
        }

        private void SelectRow(C1TreeNode node, bool range)
        {
            // A plain click, or an anchor that is unset or no longer visible, restarts the range
            // at this node.
            if (!range || _anchorNode == null || !Rows.Contains(_anchorNode))
            {
                _anchorNode = node;
                node.Selected = true;
                return;
            }
            // An anchor at row 5 and a click at row 2 select rows 2 to 5, four rows, whichever was
            // clicked first.
            int from = Math.Min(Rows.IndexOf(_anchorNode), Rows.IndexOf(node)), to = Math.Max(Rows.IndexOf(_anchorNode), Rows.IndexOf(node));
            // The flag spans the whole change and is reset in finally, even if a handler throws.
            TreeModel.IsInShiftSelection = true;
            try
            {
                // Copied first, so the loop does not enumerate a collection that the assignments
                // may change.
                foreach (C1TreeNode other in TreeModel.SelectedNodes.ToArray())
                {
                    other.Selected = false;
                }
                foreach (C1TreeNode inRange in Rows.Skip(from).Take(to - from + 1).ToArray())
                {
                    inRange.Selected = true;
                }
            }
            finally
            {
                TreeModel.IsInShiftSelection = false;
            }
        }

        /// <summary>
        /// Opens the column's editor on a cell that may be edited, unless a CellBeginEdit handler
        /// cancels; false when no editor opened.
        /// </summary>
        internal bool BeginEdit(C1TreeNode node, int column)
        {
            int row = Rows.IndexOf(node);
            // No edit unless editing is allowed, the node is a visible row and the cell is not
            // read-only.
            if (!AllowEditing || row < 0 || node.IsReadOnly(column))
            {
                return false;
            }
            C1TreeViewNodeCellCancelEventArgs e = new C1TreeViewNodeCellCancelEventArgs { Node = node, ColumnIndex = column };
            CellBeginEdit?.Invoke(this, e);
            if (e.Cancel)
            {
                return false;
            }
            object value = node.GetValue(column);
            if (Columns[column].EditorType == C1TreeViewEditorType.ComboBox)
            {
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value" };
                // The items are the DataMap's entries, shown by their Value; the entry whose key
                // equals the cell value is preselected, and a null DataMap gives an empty list.
                foreach (DictionaryEntry item in Columns[column].DataMap ?? new Hashtable())
                {
                    combo.Items.Add(item);
                    if (Equals(item.Key, value))
                    {
                        combo.SelectedItem = item;
                    }
                }
                _editor = combo;
            }
            else
            {
                // A node value starts as empty text.
                _editor = new TextBox { Text = value is C1TreeNode ? string.Empty : Convert.ToString(value) };
            }
            _editNode = node;
            _editColumn = column;
            // Widths may be missing when editing starts before the first paint.
            _widths = _widths ?? ColumnWidths();
            Rectangle bounds = ContentBounds(row, column);
            // ContentBounds is unscrolled; the offset moves the editor to where the cell is shown
            // now.
            bounds.Offset(AutoScrollPosition);
            _editor.Bounds = bounds;
            // Enter commits and Escape cancels.
            _editor.KeyDown += (s, k) =>
            {
                if (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape)
                {
                    EndEdit(k.KeyCode == Keys.Escape);
                }
            };
            // Moving the focus away commits.
            _editor.Leave += (s, a) => EndEdit(false);
            Controls.Add(_editor);
            _editor.Focus();
            return true;
        }

        /// <summary>
        /// Closes the editor; unless cancelled, writes its value into the cell and raises CellEndEdit.
        /// </summary>
        internal void EndEdit(bool cancel)
        {
            Control editor = _editor;
            if (editor == null)
            {
                return;
            }
            // Cleared before anything else, so a nested call, such as one from Leave while the
            // editor is removed, returns at once.
            _editor = null;
            ComboBox combo = editor as ComboBox;
            // A combo box with nothing selected writes nothing, while a text box always writes its
            // Text string.
            if (!cancel && (combo == null || combo.SelectedItem != null))
            {
                // The combo box writes the DataMap key, not the displayed value.
                _editNode.SetValue(combo != null ? ((DictionaryEntry)combo.SelectedItem).Key : editor.Text, _editColumn);
                CellEndEdit?.Invoke(this, new C1TreeViewNodeCellEventArgs { Node = _editNode, ColumnIndex = _editColumn });
            }
            Controls.Remove(editor);
            editor.Dispose();
        }

        #endregion
    }
}
