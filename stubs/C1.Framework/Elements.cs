// Stands in for ComponentOne's element framework (C1.Framework): the few layout elements that
// C1.Win.TreeView's cell presenters and brush info use, drawn with plain GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Framework
{
    /// <summary>
    /// Placement of an element inside the space its panel gives it.
    /// </summary>
    public enum Alignment
    {
        Near,
        Center,
        Far,
    }

    /// <summary>
    /// Layout style of an element.
    /// </summary>
    public class Style
    {
        public Alignment VerticalAlignment { get; set; }
    }

    /// <summary>
    /// Holder of the brush that paints a background.
    /// </summary>
    public class BackgroundBrushProvider
    {
    }

    /// <summary>
    /// A visual element: it is given its bounds by its parent, lays itself out, paints and takes clicks.
    /// </summary>
    public class Element
    {
        public bool Visible { get; set; } = true;

        public int Width { get; set; }

        public int Height { get; set; }

        public Style Style { get; set; }

        public Rectangle Bounds { get; set; }

        public virtual void Layout(Graphics g)
        {
        }

        public virtual void Paint(Graphics g)
        {
        }

        /// <summary>
        /// Hands a click at the point to the element under it; true when an element took it.
        /// </summary>
        public virtual bool PerformClick(Point pt)
        {
            return false;
        }
    }

    /// <summary>
    /// An element that hosts one child filling its bounds.
    /// </summary>
    public class ContentElement : Element
    {
        public Element Child { get; set; }

        public override void Layout(Graphics g)
        {
            if (Child != null)
            {
                Child.Bounds = Bounds;
                Child.Layout(g);
            }
        }

        public override void Paint(Graphics g)
        {
            if (Child != null && Child.Visible)
            {
                Child.Paint(g);
            }
        }

        public override bool PerformClick(Point pt)
        {
            return Child != null && Child.Visible && Child.Bounds.Contains(pt) && Child.PerformClick(pt);
        }
    }

    /// <summary>
    /// Lays its visible children out left to right, each at its own size, aligned vertically by Style.
    /// </summary>
    public class RowPanel : Element
    {
        public List<Element> Children { get; } = new List<Element>();

        public override void Layout(Graphics g)
        {
            int x = Bounds.X;
            foreach (Element child in Children)
            {
                if (!child.Visible)
                {
                    continue;
                }
                int h = child.Height > 0 ? Math.Min(child.Height, Bounds.Height) : Bounds.Height;
                Alignment align = Style != null ? Style.VerticalAlignment : Alignment.Near;
                int y = align == Alignment.Center ? Bounds.Y + (Bounds.Height - h) / 2 : align == Alignment.Far ? Bounds.Bottom - h : Bounds.Y;
                child.Bounds = new Rectangle(x, y, child.Width, h);
                child.Layout(g);
                x += child.Width;
            }
        }

        public override void Paint(Graphics g)
        {
            Children.ForEach(c => { if (c.Visible) c.Paint(g); });
        }

        public override bool PerformClick(Point pt)
        {
            return Children.Exists(c => c.Visible && c.Bounds.Contains(pt) && c.PerformClick(pt));
        }
    }

    /// <summary>
    /// A clickable image button.
    /// </summary>
    public class ButtonElement : Element
    {
        public Image Image { get; set; }

        public event EventHandler Click;

        public override void Paint(Graphics g)
        {
            if (Image != null)
            {
                g.DrawImage(Image, Bounds);
            }
            else
            {
                g.DrawRectangle(Pens.Gray, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
            }
        }

        public override bool PerformClick(Point pt)
        {
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
