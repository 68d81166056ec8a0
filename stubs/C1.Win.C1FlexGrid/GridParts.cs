// Stand-in for the ComponentOne grid (C1.Win.C1FlexGrid), which no registry serves: the grid's rows,
// columns, styles, ranges, events and setting enums, as the program's forms use them (see README,
// "Stand-ins"). The control itself is in C1FlexGrid.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum
    {
        None,
        Columns,
    }

    /// <summary>The grid does not sort by header clicks; the setting is kept.</summary>
    public enum AllowSortingEnum
    {
        None,
        SingleColumn,
    }

    /// <summary>FromCursor: typing selects the next row, from the cursor on, whose text starts with what was typed.</summary>
    public enum AutoSearchEnum
    {
        None,
        FromCursor,
    }

    /// <summary>What AutoClipboard copies: the selected cells, and with DataAndColumnHeaders the column captions first.</summary>
    public enum ClipboardCopyModeEnum
    {
        DataOnly,
        DataAndColumnHeaders,
    }

    /// <summary>When the selection is drawn highlighted: only while the grid has the focus, or always.</summary>
    public enum HighLightEnum
    {
        WithFocus,
        Always,
    }

    /// <summary>Default and CellRange select ranges of cells; Row one whole row; RowRange a range of whole rows.</summary>
    public enum SelectionModeEnum
    {
        Default,
        CellRange,
        Row,
        RowRange,
    }

    /// <summary>How a column's mapped image is drawn: at its own size on the left, or scaled into the cell.</summary>
    public enum ImageAlignEnum
    {
        LeftCenter,
        Scale,
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>
    /// A cell of an event, by grid row and column (fixed ones included).
    /// </summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            this.Row = row;
            this.Col = col;
        }

        public int Row { get; }

        public int Col { get; }
    }

    /// <summary>
    /// A block of cells from (r1, c1) to (r2, c2); all -1 when nothing is selected.
    /// </summary>
    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        internal CellRange(int r1, int c1, int r2, int c2)
        {
            this.r1 = r1;
            this.c1 = c1;
            this.r2 = r2;
            this.c2 = c2;
        }

        public int TopRow => Math.Min(this.r1, this.r2);

        internal int BottomRow => Math.Max(this.r1, this.r2);

        internal int LeftCol => Math.Min(this.c1, this.c2);

        internal int RightCol => Math.Max(this.c1, this.c2);

        public bool IsValid => this.r1 >= 0 && this.r2 >= 0 && this.c1 >= 0 && this.c2 >= 0;

        internal bool Contains(int row, int col) => this.IsValid && row >= this.TopRow && row <= this.BottomRow && col >= this.LeftCol && col <= this.RightCol;
    }

    /// <summary>
    /// A named cell look: colours and font; an empty colour or null font takes the grid's.
    /// </summary>
    public class CellStyle
    {
        internal CellStyle(string name)
        {
            this.Name = name;
        }

        internal string Name { get; }

        internal Color BackColor { get; set; }

        internal Color ForeColor { get; set; }

        internal Font Font { get; set; }
    }

    /// <summary>
    /// The grid's styles by name: the built-in Normal, Fixed, Highlight and EmptyArea, and those of StyleInfo.
    /// </summary>
    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection()
        {
            this.Add("Normal");
            this.Add("Fixed").BackColor = SystemColors.Control;
            this.Add("Highlight").BackColor = SystemColors.Highlight;
            this["Highlight"].ForeColor = SystemColors.HighlightText;
            this.Add("EmptyArea").BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name] => this.styles.TryGetValue(name, out var style) ? style : null;

        internal CellStyle Add(string name)
        {
            if (!this.styles.TryGetValue(name, out var style))
            {
                style = new CellStyle(name);
                this.styles[name] = style;
            }

            return style;
        }

        /// <summary>
        /// Reads StyleInfo: entries separated by tabs or line breaks, each "StyleName{Key:Value;...}". Keys read:
        /// BackColor and ForeColor (a colour name, a system colour name, "#RRGGBB" or "R, G, B") and Font
        /// (as "Meiryo UI, 9pt"); other keys are skipped. Example:
        /// "Normal{BackColor:White;}\tEmptyArea{BackColor:AppWorkspace;}\tDiffRow{BackColor:255, 255, 192;ForeColor:Black;}".
        /// </summary>
        internal void Parse(string styleInfo)
        {
            foreach (var entry in styleInfo.Split(new[] { '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var open = entry.IndexOf('{');
                if (open <= 0)
                {
                    continue;
                }

                var style = this.Add(entry.Substring(0, open).Trim());
                foreach (var (key, value) in C1FlexGrid.Pairs(entry.Substring(open + 1).TrimEnd('}')))
                {
                    switch (key)
                    {
                        case "BackColor":
                            style.BackColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
                            break;
                        case "ForeColor":
                            style.ForeColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
                            break;
                        case "Font":
                            style.Font = (Font)new FontConverter().ConvertFromInvariantString(value);
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The outline data of a row: its level and image.
    /// </summary>
    public class Node
    {
        private readonly C1FlexGrid grid;
        private int level;

        internal Node(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>Depth in the outline; the rows below with a greater level are its children.</summary>
        public int Level
        {
            get => this.level;
            set
            {
                this.level = value;
                this.grid.RowsChanged();
            }
        }

        /// <summary>Drawn before the text in the tree column.</summary>
        public Image Image { get; set; }

        internal bool Collapsed;
    }

    /// <summary>
    /// A grid row: its visibility, outline node, and for an unbound row its values.
    /// </summary>
    public class Row
    {
        private readonly C1FlexGrid grid;
        private bool visible = true;
        private bool isNode;
        private Node node;

        internal Row(C1FlexGrid grid, DataRowView dataRow = null)
        {
            this.grid = grid;
            this.DataRow = dataRow;
        }

        public bool Visible
        {
            get => this.visible;
            set
            {
                this.visible = value;
                this.grid.RowsChanged();
            }
        }

        /// <summary>Whether the row is an outline node, drawn with indent and image in the tree column.</summary>
        public bool IsNode
        {
            get => this.isNode;
            set
            {
                this.isNode = value;
                this.grid.RowsChanged();
            }
        }

        public Node Node => this.node ??= new Node(this.grid);

        /// <summary>The data row a bound row shows.</summary>
        internal DataRowView DataRow;

        /// <summary>Values of unbound cells, by column index.</summary>
        internal readonly Dictionary<int, object> Values = new Dictionary<int, object>();

        /// <summary>Styles set on single cells, by column index.</summary>
        internal readonly Dictionary<int, CellStyle> Styles = new Dictionary<int, CellStyle>();

        /// <summary>Hidden by a column filter.</summary>
        internal bool FilteredOut;
    }

    /// <summary>
    /// The grid's rows, fixed rows first. Indices include the fixed rows.
    /// </summary>
    public class RowCollection
    {
        private readonly C1FlexGrid grid;
        internal readonly List<Row> Items = new List<Row>();

        internal RowCollection(C1FlexGrid grid)
        {
            this.grid = grid;
            this.Items.Add(new Row(grid));
        }

        /// <summary>Number of header rows at the top (one).</summary>
        public int Fixed => 1;

        /// <summary>All rows, fixed ones included. Shrinking drops the last rows with their values and styles; growing adds empty rows.</summary>
        public int Count
        {
            get => this.Items.Count;
            set
            {
                value = Math.Max(value, this.Fixed);
                if (value < this.Items.Count)
                {
                    this.Items.RemoveRange(value, this.Items.Count - value);
                }

                while (this.Items.Count < value)
                {
                    this.Items.Add(new Row(this.grid));
                }

                this.grid.RowsChanged();
            }
        }

        public Row this[int index] => this.Items[index];

        /// <summary>Appends an empty row; its index is the old Count.</summary>
        public Row Add()
        {
            var row = new Row(this.grid);
            this.Items.Add(row);
            this.grid.RowsChanged();
            return row;
        }
    }

    /// <summary>
    /// A grid column. Name matches a bound data column; the other settings come from ColumnInfo.
    /// </summary>
    public class Column
    {
        public string Name { get; internal set; }

        /// <summary>Images by cell value; a cell whose value is a key shows the image.</summary>
        public IDictionary ImageMap { get; set; }

        /// <summary>Whether a cell with a mapped image shows its text as well.</summary>
        public bool ImageAndText { get; set; } = true;

        public ImageAlignEnum ImageAlign { get; set; }

        /// <summary>"n*": the column takes n shares of the width the other columns leave.</summary>
        public string StarWidth { get; set; }

        internal string Caption;
        internal int Width = -1;
        internal bool Visible = true;
        internal bool AllowEditing = true;
        internal bool AllowFiltering = true;
        internal string ComboList;

        /// <summary>Text a shown cell of this column must contain (case ignored); empty for none.</summary>
        internal string Filter = string.Empty;
    }

    /// <summary>
    /// The grid's columns, fixed columns first. Indices include the fixed columns.
    /// </summary>
    public class ColumnCollection
    {
        internal readonly List<Column> Items = new List<Column>();

        public int Count => this.Items.Count;

        /// <summary>Number of fixed columns at the left.</summary>
        public int Fixed { get; internal set; }

        public Column this[int index] => this.Items[index];

        /// <summary>The column of that name, or null.</summary>
        public Column this[string name] => this.Items.Find(c => c.Name == name);
    }

    /// <summary>
    /// The grid's outline settings.
    /// </summary>
    public class GridTree
    {
        /// <summary>Index of the column that shows the outline; -1 for none.</summary>
        public int Column { get; set; } = -1;
    }
}
