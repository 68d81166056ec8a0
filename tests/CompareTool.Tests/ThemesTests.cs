/*
 * Checks the child entries of three theme style bags, each given as "Name:TypeName" in order. The
 * tag bag lists the shared content entries first, then its own entries, then state variants that
 * each hold only the content entries. The remove-button bag adds Image and has no Pressed state,
 * and the check-list node bag holds just two entries.
 */
using System.Linq;
using C1.Win.C1Themes;
using Xunit;

namespace CompareTool.Tests
{
    public class ThemesTests
    {
        static string[] Names(ThemeItem item) => item.Children.Select(c => $"{c.Name}:{c.GetType().Name}").ToArray();

        /// <summary>
        /// The four entries every content bag starts with, which each state variant also holds.
        /// </summary>
        static readonly string[] ContentBag = ["Background:BackgroundProp", "Border:ThicknessProp", "BorderColor:ColorProp", "ForeColor:ColorProp"];

        [Fact]
        public void TagBagHoldsInheritedEntriesFirstThenItsOwnAndStateVariants()
        {
            var tag = new C1TagEditorTagStylesPropBag();

            // The tag bag is marked InitChildren.
            Assert.Equal(ThemeItemAttrs.InitChildren, tag.Attrs);
            Assert.Equal([.. ContentBag, "Corners:IntProp", "Margins:ThicknessProp", "Padding:ThicknessProp",
                "Hot:C1MultiSelectBaseContentStylesPropBag", "Pressed:C1MultiSelectBaseContentStylesPropBag", "Disabled:C1MultiSelectBaseContentStylesPropBag"], Names(tag));
            // Children returns the same collection each time rather than building a new one.
            Assert.Same(tag.Children, tag.Children);
            // Skip(7) passes over the 4 content entries and the 3 own entries, which leaves the
            // three state variants.
            Assert.All(tag.Children.Skip(7), state => Assert.Equal(ContentBag, Names(state)));
        }

        [Fact]
        public void RemoveButtonBagHasImageAndNoPressedState()
        {
            Assert.Equal([.. ContentBag, "Corners:IntProp", "Image:ImageProp", "Margins:ThicknessProp", "Padding:ThicknessProp",
                "Hot:C1MultiSelectBaseContentStylesPropBag", "Disabled:C1MultiSelectBaseContentStylesPropBag"], Names(new C1TagEditorRemoveButtonStylesPropBag()));
        }

        [Fact]
        public void CheckListNodeBagHoldsOnlyTextColorAndBackground()
        {
            // This bag lists ForeColor before Background, the opposite of their order in the
            // content bags.
            Assert.Equal(["ForeColor:ColorProp", "Background:BackgroundProp"], Names(new C1CheckListNodeStylesPropBag()));
        }
    }
}
