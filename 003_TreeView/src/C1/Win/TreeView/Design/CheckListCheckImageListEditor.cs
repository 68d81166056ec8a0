/*
 * Reuses the check image editor for a C1CheckList by unwrapping its inner TreeView, falls back to
 * the base lookup for any other instance, and labels its undo unit separately.
 */
using System.Windows.Forms.Design;
using System.Drawing.Design;
using C1.Win.TreeView.Localization;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace C1.Win.TreeView.Design
{
    internal class CheckListCheckImageListEditor : CheckImageListEditor
    {
        protected override C1TreeView GetTree(object instance)
        {
            C1CheckList list = instance as C1CheckList;
            return list != null ? list.TreeView : base.GetTree(instance);
        }

        protected override string TransactionName
        {
            get { return "Edit CheckListCheckImageListEditor"; }
        }
    }
}
