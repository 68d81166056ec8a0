/*
 * Declares nested theme property bags for tag-editor tags, their remove buttons, check-list nodes
 * and a shared multi-select style base. Each class overrides InitChildren to add named child
 * properties to Children, and subclasses call base.InitChildren first, so inherited entries come
 * before their own. The base bag holds Background, Border and BorderColor, and the content bag
 * adds ForeColor. The tag and remove-button bags add layout properties and per-state sub-bags that
 * are themselves content bags.
 */
using System.Drawing;

namespace C1.Win.C1Themes
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class C1TagEditorTagStylesPropBag : C1.Win.C1Themes.C1MultiSelectBaseContentStylesPropBag
    {
        public override ThemeItemAttrs Attrs
        {
            get { return ThemeItemAttrs.InitChildren; }
        }
        protected override void InitChildren()
        {
            base.InitChildren();

            // By this point Children already holds Background, Border, BorderColor and ForeColor
            // from the base chain, and these entries follow them.
            Children.AddInt(new IntProp() { Name = "Corners" });
            Children.AddInt(new ThicknessProp() { Name = "Margins" });
            Children.AddInt(new ThicknessProp() { Name = "Padding" });
            // State bags are plain content bags, so each of Hot, Pressed and Disabled carries only
            // colors, background and border, not Corners, Margins or Padding.
            Children.AddInt(new C1MultiSelectBaseContentStylesPropBag() { Name = "Hot" });
            Children.AddInt(new C1MultiSelectBaseContentStylesPropBag() { Name = "Pressed" });
            Children.AddInt(new C1MultiSelectBaseContentStylesPropBag() { Name = "Disabled" });
        }
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class C1TagEditorRemoveButtonStylesPropBag : C1.Win.C1Themes.C1MultiSelectBaseContentStylesPropBag
    {
        public override ThemeItemAttrs Attrs
        {
            get { return ThemeItemAttrs.InitChildren; }
        }

        protected override void InitChildren()
        {
            base.InitChildren();
            Children.AddInt(new IntProp() { Name = "Corners" });
            Children.AddInt(new ImageProp() { Name = "Image" });
            Children.AddInt(new ThicknessProp() { Name = "Margins" });
            Children.AddInt(new ThicknessProp() { Name = "Padding" });
            // Unlike the tag bag, the remove button has no Pressed state bag.
            Children.AddInt(new C1MultiSelectBaseContentStylesPropBag() { Name = "Hot" });
            Children.AddInt(new C1MultiSelectBaseContentStylesPropBag() { Name = "Disabled" });
        }
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class C1CheckListNodeStylesPropBag : ThemeItem
    {
        public override ThemeItemAttrs Attrs
        {
            get { return ThemeItemAttrs.InitChildren; }
        }

        protected override void InitChildren()
        {
            // Derives straight from ThemeItem and calls no base.InitChildren, so a node has only
            // these two entries and no border properties.
            Children.AddInt(new ColorProp() { Name = "ForeColor" });
            Children.AddInt(new BackgroundProp() { Name = "Background" });
        }
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class C1MultiSelectBaseContentStylesPropBag : C1MultiSelectBasePropStylesPropBag
    {
        public override ThemeItemAttrs Attrs
        {
            get { return ThemeItemAttrs.InitChildren; }
        }
        protected override void InitChildren()
        {
            base.InitChildren();
            // Added after base.InitChildren, so ForeColor follows the three background and border
            // entries.
            Children.AddInt(new ColorProp() { Name = "ForeColor" });
        }

    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class C1MultiSelectBasePropStylesPropBag : ThemeItem
    {
        public override ThemeItemAttrs Attrs
        {
            get { return ThemeItemAttrs.InitChildren; }
        }
        protected override void InitChildren()
        {
            // Root of the multi-select chain, so every bag shown that derives from it starts with
            // these three entries.
            Children.AddInt(new BackgroundProp() { Name = "Background" });
            Children.AddInt(new ThicknessProp() { Name = "Border" });
            Children.AddInt(new ColorProp() { Name = "BorderColor" });
        }
    }
}
