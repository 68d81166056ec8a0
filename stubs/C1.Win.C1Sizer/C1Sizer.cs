// Stand-in for the ComponentOne grid layout panel (C1.Win.C1Sizer.C1Sizer), which no registry serves: a
// WinForms panel that lays its controls out on a grid of row and column bands (see README, "Stand-ins").
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
    /// <summary>
    /// Whether the sizer keeps its controls on their grid cells.
    /// </summary>
    public enum AutoSizeEnum
    {
        None,
        Grid,
    }

    /// <summary>
    /// One row or column of the grid.
    /// </summary>
    public class Band
    {
        /// <summary>Size in percent of the sizer's whole width (columns) or height (rows), padding included.</summary>
        internal double Size { get; set; }

        internal bool IsSplitter { get; set; }

        /// <summary>A fixed band keeps its pixels when the sizer is resized; the others share the rest.</summary>
        internal bool IsFixedSize { get; set; }

        internal int Pixels;
        internal int Start;
        internal int Length;
    }

    /// <summary>
    /// The rows and columns of a sizer.
    /// </summary>
    public class Grid
    {
        public List<Band> Rows { get; } = new List<Band>();

        public List<Band> Columns { get; } = new List<Band>();

        /// <summary>Leaves one row and one column, each taking the whole sizer.</summary>
        public void Clear()
        {
            this.Rows.Clear();
            this.Columns.Clear();
            this.Rows.Add(new Band { Size = 100 });
            this.Columns.Add(new Band { Size = 100 });
        }
    }

    /// <summary>
    /// The sizer's border.
    /// </summary>
    public class Border
    {
        public Padding Thickness { get; set; }

        internal Color Color { get; set; } = SystemColors.ControlDark;
    }

    /// <summary>
    /// A panel whose controls sit on the cells of a grid. Each control keeps the cells its bounds covered
    /// when the grid was defined (or when AutoSizeMode became Grid) and fills them whenever the sizer is laid out.
    /// </summary>
    public class C1Sizer : Panel, ISupportInitialize
    {
        /// <summary>Gap between neighbouring bands, in pixels.</summary>
        private const int Gap = 4;

        private readonly Dictionary<Control, Rectangle> spans = new Dictionary<Control, Rectangle>();
        private AutoSizeEnum autoSizeMode = AutoSizeEnum.Grid;
        private bool initializing;

        public C1Sizer()
        {
            this.Grid.Clear();
            this.Padding = new Padding(4);
        }

        public Grid Grid { get; } = new Grid();

        public Border Border { get; } = new Border();

        /// <summary>
        /// The grid as text: the row bands, a tab, then the column bands; each band is
        /// "percent:IsSplitter:IsFixedSize;" with the percent in invariant culture, for example
        /// "8.36:False:True;75.58:False:False;\t99.18:False:False;". Null or empty leaves a 1x1 grid.
        /// </summary>
        public string GridDefinition
        {
            get
            {
                var text = new StringBuilder();
                foreach (var bands in new[] { this.Grid.Rows, this.Grid.Columns })
                {
                    foreach (var band in bands)
                    {
                        text.Append(band.Size.ToString(CultureInfo.InvariantCulture)).Append(':').Append(band.IsSplitter).Append(':').Append(band.IsFixedSize).Append(';');
                    }

                    if (bands == this.Grid.Rows)
                    {
                        text.Append('\t');
                    }
                }

                return text.ToString();
            }

            set
            {
                this.Grid.Clear();
                var parts = (value ?? string.Empty).Split('\t');
                if (parts.Length == 2 && ParseBands(parts[0]) is { Count: > 0 } rows && ParseBands(parts[1]) is { Count: > 0 } columns)
                {
                    this.Grid.Rows.Clear();
                    this.Grid.Rows.AddRange(rows);
                    this.Grid.Columns.Clear();
                    this.Grid.Columns.AddRange(columns);
                }

                if (!this.initializing)
                {
                    this.MeasureFixedBands();
                    this.PerformLayout();
                }
            }
        }

        /// <summary>
        /// Grid: the controls follow their cells. None: they stay where they are put. Setting Grid takes each
        /// control's cells anew from its current bounds.
        /// </summary>
        public new AutoSizeEnum AutoSizeMode
        {
            get => this.autoSizeMode;
            set
            {
                this.autoSizeMode = value;
                if (value == AutoSizeEnum.Grid && !this.initializing)
                {
                    this.TakeSpans();
                    this.PerformLayout();
                }
            }
        }

        /// <summary>Bounds of one cell, in the sizer's client coordinates.</summary>
        public Rectangle GetCellBounds(int row, int col)
        {
            return this.GetCellBounds(row, col, 1, 1);
        }

        /// <summary>Bounds of the cells from (row, col) spanning rowSpan rows and colSpan columns.</summary>
        public Rectangle GetCellBounds(int row, int col, int rowSpan, int colSpan)
        {
            this.ArrangeBands();
            var rows = this.Grid.Rows;
            var cols = this.Grid.Columns;
            var lastRow = rows[Math.Min(row + rowSpan - 1, rows.Count - 1)];
            var lastCol = cols[Math.Min(col + colSpan - 1, cols.Count - 1)];
            return Rectangle.FromLTRB(cols[col].Start, rows[row].Start, lastCol.Start + lastCol.Length, lastRow.Start + lastRow.Length);
        }

        public void BeginInit()
        {
            this.initializing = true;
        }

        public void EndInit()
        {
            this.initializing = false;
            this.MeasureFixedBands();
            this.TakeSpans();
            this.PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!this.initializing)
            {
                this.spans[e.Control] = this.SpanOf(e.Control.Bounds);
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            this.spans.Remove(e.Control);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.autoSizeMode != AutoSizeEnum.Grid || this.initializing)
            {
                return;
            }

            foreach (var span in this.spans)
            {
                span.Key.Bounds = this.GetCellBounds(span.Value.Y, span.Value.X, span.Value.Height, span.Value.Width);
            }
        }

        /// <summary>Fixed bands grow and shrink with the form's scaling, like the rest of its layout.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            this.Grid.Rows.ForEach(band => band.Pixels = (int)Math.Round(band.Pixels * factor.Height));
            this.Grid.Columns.ForEach(band => band.Pixels = (int)Math.Round(band.Pixels * factor.Width));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var t = this.Border.Thickness;
            using var brush = new SolidBrush(this.Border.Color);
            e.Graphics.FillRectangle(brush, 0, 0, this.Width, t.Top);
            e.Graphics.FillRectangle(brush, 0, this.Height - t.Bottom, this.Width, t.Bottom);
            e.Graphics.FillRectangle(brush, 0, 0, t.Left, this.Height);
            e.Graphics.FillRectangle(brush, this.Width - t.Right, 0, t.Right, this.Height);
        }

        private static List<Band> ParseBands(string text)
        {
            var bands = new List<Band>();
            foreach (var item in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var fields = item.Split(':');
                bands.Add(new Band
                {
                    Size = double.Parse(fields[0], CultureInfo.InvariantCulture),
                    IsSplitter = fields.Length > 1 && bool.Parse(fields[1]),
                    IsFixedSize = fields.Length > 2 && bool.Parse(fields[2]),
                });
            }

            return bands;
        }

        /// <summary>Fixes the pixels of the fixed bands from their percentages of the sizer's current size.</summary>
        private void MeasureFixedBands()
        {
            this.Grid.Rows.ForEach(band => band.Pixels = (int)Math.Round(band.Size * this.Height / 100));
            this.Grid.Columns.ForEach(band => band.Pixels = (int)Math.Round(band.Size * this.Width / 100));
        }

        /// <summary>Places the bands in the current size: fixed bands keep their pixels, the others share the rest by percent.</summary>
        private void ArrangeBands()
        {
            var t = this.Border.Thickness;
            Arrange(this.Grid.Rows, this.Padding.Top + t.Top, this.Height - this.Padding.Bottom - t.Bottom);
            Arrange(this.Grid.Columns, this.Padding.Left + t.Left, this.Width - this.Padding.Right - t.Right);
        }

        private static void Arrange(List<Band> bands, int start, int end)
        {
            var free = end - start - (Gap * (bands.Count - 1)) - bands.Where(b => b.IsFixedSize).Sum(b => b.Pixels);
            var flexPercent = bands.Where(b => !b.IsFixedSize).Sum(b => b.Size);
            double flexDone = 0;
            var position = start;
            foreach (var band in bands)
            {
                band.Start = position;
                if (band.IsFixedSize)
                {
                    band.Length = band.Pixels;
                }
                else
                {
                    // Rounded on the running total, so the flexible bands add up to the free space exactly.
                    var before = (int)Math.Round(free * flexDone / flexPercent);
                    flexDone += band.Size;
                    band.Length = Math.Max(0, (int)Math.Round(free * flexDone / flexPercent) - before);
                }

                position += band.Length + Gap;
            }
        }

        /// <summary>Takes each control's cells from its current bounds.</summary>
        private void TakeSpans()
        {
            this.spans.Clear();
            foreach (Control control in this.Controls)
            {
                this.spans[control] = this.SpanOf(control.Bounds);
            }
        }

        /// <summary>
        /// The cells that bounds cover (X, Y: first column and row; Width, Height: spans): each band whose
        /// middle lies inside them, or else the band nearest their centre.
        /// </summary>
        private Rectangle SpanOf(Rectangle bounds)
        {
            this.ArrangeBands();
            var (col, colSpan) = Covered(this.Grid.Columns, bounds.Left, bounds.Right);
            var (row, rowSpan) = Covered(this.Grid.Rows, bounds.Top, bounds.Bottom);
            return new Rectangle(col, row, colSpan, rowSpan);
        }

        private static (int First, int Count) Covered(List<Band> bands, int from, int to)
        {
            var middles = bands.Select(b => b.Start + (b.Length / 2)).ToList();
            var inside = Enumerable.Range(0, bands.Count).Where(i => middles[i] >= from && middles[i] < to).ToList();
            if (inside.Count > 0)
            {
                return (inside.First(), inside.Last() - inside.First() + 1);
            }

            var centre = (from + to) / 2;
            return (Enumerable.Range(0, bands.Count).OrderBy(i => Math.Abs(middles[i] - centre)).First(), 1);
        }
    }
}
