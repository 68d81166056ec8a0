/*
 * Builds five theme property bags, each given a name, and walks each one depth-first, writing one
 * console line per item with its name and its runtime type name.
 */
using System;
using C1.Win.C1Themes;

namespace ThemesExample
{
    // Prints the children (names and kinds) of each theme property bag, nested bags included.
    internal class Program
    {
        static void Main()
        {
            Print(new C1TagEditorTagStylesPropBag { Name = "Tag" }, "");
            Print(new C1TagEditorRemoveButtonStylesPropBag { Name = "RemoveButton" }, "");
            Print(new C1CheckListNodeStylesPropBag { Name = "CheckListNode" }, "");
            Print(new C1MultiSelectBaseContentStylesPropBag { Name = "MultiSelectContent" }, "");
            Print(new C1MultiSelectBasePropStylesPropBag { Name = "MultiSelectProp" }, "");
        }

        static void Print(ThemeItem item, string indent)
        {
            Console.WriteLine($"{indent}{item.Name} ({item.GetType().Name})");
            foreach (var child in item.Children)
            {
                // Each nesting level adds two spaces, so a grandchild of a bag prints four spaces
                // in.
                Print(child, indent + "  ");
            }
        }
    }
}
