using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1Themes
{
    /// <summary>
    /// Attributes of a theme item.
    /// </summary>
    [Flags]
    public enum ThemeItemAttrs
    {
        None = 0,
        /// <summary>
        /// The item's children are made by InitChildren, once, when they are first asked for.
        /// </summary>
        InitChildren = 1,
    }

    /// <summary>
    /// A named node of a theme's property tree: a property bag holding other items, or a single property.
    /// </summary>
    public class ThemeItem
    {
        private ThemeItemCollection _children;

        public string Name { get; set; }

        public virtual ThemeItemAttrs Attrs
        {
            get { return ThemeItemAttrs.None; }
        }

        public ThemeItemCollection Children
        {
            get
            {
                if (_children == null)
                {
                    // The collection is set before InitChildren runs, so InitChildren adds to this same instance.
                    _children = new ThemeItemCollection();
                    if ((Attrs & ThemeItemAttrs.InitChildren) != 0)
                    {
                        InitChildren();
                    }
                }
                return _children;
            }
        }

        protected virtual void InitChildren()
        {
        }
    }

    /// <summary>
    /// The children of a theme item, in the order they were added.
    /// </summary>
    public class ThemeItemCollection : IEnumerable<ThemeItem>
    {
        private readonly List<ThemeItem> _items = new List<ThemeItem>();

        internal void AddInt(ThemeItem item)
        {
            _items.Add(item);
        }

        public IEnumerator<ThemeItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>An integer property, such as Corners.</summary>
    public class IntProp : ThemeItem
    {
    }

    /// <summary>A thickness property, such as Margins, Padding or Border.</summary>
    public class ThicknessProp : ThemeItem
    {
    }

    /// <summary>An image property.</summary>
    public class ImageProp : ThemeItem
    {
    }

    /// <summary>A color property, such as ForeColor or BorderColor.</summary>
    public class ColorProp : ThemeItem
    {
    }

    /// <summary>A background property (solid or gradient).</summary>
    public class BackgroundProp : ThemeItem
    {
    }
}
