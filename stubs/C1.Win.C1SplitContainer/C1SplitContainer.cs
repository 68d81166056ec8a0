// Stand-in for the ComponentOne split container (C1.Win.C1SplitContainer), which no registry serves: a
// WinForms control that shows its panels side by side, each under a caption header, with draggable
// splitters between them (see README, "Stand-ins").
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Framework;

namespace C1.Win.C1SplitContainer
{
    /// <summary>
    /// Side of the container a panel keeps to.
    /// </summary>
    public enum PanelDockStyle
    {
        Left,
        Right,
    }

    /// <summary>
    /// Alignment of a panel's header text.
    /// </summary>
    public enum PanelTextAlign
    {
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// Panels of a split container, in the order they were added.
    /// </summary>
    public class SplitterPanelCollection : List<C1SplitterPanel>
    {
        private readonly C1SplitContainer owner;

        internal SplitterPanelCollection(C1SplitContainer owner)
        {
            this.owner = owner;
        }

        public new void Add(C1SplitterPanel panel)
        {
            base.Add(panel);
            this.owner.Controls.Add(panel);
        }
    }

    /// <summary>
    /// Shows its panels from left to right (Left-docked first), each below a header with its Text. A panel
    /// other than the last takes SizeRatio percent of the width (or keeps its width when SizeRatio is 0);
    /// the last takes the rest; no panel gets narrower than its MinWidth while there is room.
    /// </summary>
    public class C1SplitContainer : Control, ISupportInitialize
    {
        private const int SplitterWidth = 4;

        private C1SplitterPanel dragged;
        private int headerHeight = 24;

        public C1SplitContainer()
        {
            this.Panels = new SplitterPanelCollection(this);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public SplitterPanelCollection Panels { get; }

        public AutoSizeElement AutoSizeElement { get; set; }

        public Color CollapsingAreaColor { get; set; }

        public Color CollapsingCueColor { get; set; }

        public Color HeaderForeColor { get; set; } = SystemColors.ControlText;

        public int HeaderHeight
        {
            get => this.headerHeight;
            set
            {
                this.headerHeight = value;
                this.PerformLayout();
                this.Invalidate();
            }
        }

        public int HeaderLineWidth { get; set; } = 1;

        public Color SplitterMovingColor { get; set; }

        public bool UseParentVisualStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.PerformLayout();
        }

        private List<C1SplitterPanel> Ordered => this.Panels.Where(p => p.Dock == PanelDockStyle.Left).Concat(this.Panels.Where(p => p.Dock != PanelDockStyle.Left)).ToList();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = this.Ordered;
            var available = this.Width - (SplitterWidth * Math.Max(0, panels.Count - 1));
            var x = 0;
            for (var i = 0; i < panels.Count; i++)
            {
                var panel = panels[i];
                var rest = available - x + (SplitterWidth * i);
                var width = rest;
                if (i < panels.Count - 1)
                {
                    width = panel.SizeRatio > 0 ? (int)Math.Round(available * panel.SizeRatio / 100) : panel.Width;
                    width = Math.Max(Math.Min(width, rest - panels.Skip(i + 1).Sum(p => p.MinWidth)), panel.MinWidth);
                }

                panel.SetBounds(x, this.headerHeight, Math.Max(0, width), Math.Max(0, this.Height - this.headerHeight));
                x += width + SplitterWidth;
            }

            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var panel in this.Panels)
            {
                var header = new Rectangle(panel.Left, 0, panel.Width, this.headerHeight);
                using (var back = new SolidBrush(panel.HeaderBackColor))
                {
                    e.Graphics.FillRectangle(back, header);
                }

                var align = panel.HeaderTextAlign == PanelTextAlign.Left ? TextFormatFlags.Left : panel.HeaderTextAlign == PanelTextAlign.Right ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
                var fore = panel.HeaderForeColor.IsEmpty ? this.HeaderForeColor : panel.HeaderForeColor;
                TextRenderer.DrawText(e.Graphics, panel.Text, panel.Font, header, fore, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                using var line = new SolidBrush(SystemColors.ControlDark);
                e.Graphics.FillRectangle(line, header.Left, header.Bottom - this.HeaderLineWidth, header.Width, this.HeaderLineWidth);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.dragged = this.SplitterAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragged != null)
            {
                // The panel left of the splitter takes the new width as its share of the room.
                var available = this.Width - (SplitterWidth * Math.Max(0, this.Panels.Count - 1));
                this.dragged.SizeRatio = Math.Max(0, e.X - this.dragged.Left) * 100d / Math.Max(1, available);
                this.PerformLayout();
            }

            this.Cursor = this.dragged != null || this.SplitterAt(e.X) != null ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragged = null;
        }

        /// <summary>The panel whose right edge touches the splitter at x, if any.</summary>
        private C1SplitterPanel SplitterAt(int x)
        {
            var panels = this.Ordered;
            return panels.Take(panels.Count - 1).FirstOrDefault(p => x >= p.Right && x < p.Right + SplitterWidth);
        }
    }

    /// <summary>
    /// A panel of a <see cref="C1SplitContainer"/>; its Text is shown in the header above it.
    /// </summary>
    public class C1SplitterPanel : Panel
    {
        public new PanelDockStyle Dock { get; set; }

        public Color HeaderBackColor { get; set; } = SystemColors.Control;

        public Color HeaderForeColor { get; set; }

        public PanelTextAlign HeaderTextAlign { get; set; }

        public int MinWidth { get; set; }

        /// <summary>Share of the container's width, in percent; 0 keeps the panel's own width.</summary>
        public double SizeRatio { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Parent?.Invalidate();
        }
    }
}
