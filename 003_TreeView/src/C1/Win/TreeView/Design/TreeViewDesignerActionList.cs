/*
 * Smart-tag panel for the tree designer. GetSortedActionItems builds method items once, grouped
 * under Edit, CheckBoxes and Information. Each item names one of the private methods below, and
 * that method forwards the call to the designer or to the tree.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;
using C1.Win.TreeView.Localization;
using System.Design;

namespace C1.Win.TreeView.Design
{
	internal class TreeViewDesignerActionList : DesignerActionList
    {
        private C1TreeViewDesigner _designer;
        private DesignerActionItemCollection _actions;
		private C1TreeView _tv;

        public TreeViewDesignerActionList(C1TreeViewDesigner designer)
            : base(designer.Component)
        {
            _designer = designer;
			_tv = designer.Component as C1TreeView;
		}

        /// <summary>
        /// Gets the collection of DesignerActionItem objects contained in the list.
        /// </summary>
        /// <returns>A DesignerActionItem array that contains the items in this list.</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // The collection is cached after the first call, so the captions are read only once.
            // Each method string must match a method name here, because the item finds its target
            // by that name.
            if (_actions == null)
            {
				_actions = new DesignerActionItemCollection();
				_actions.Add(new DesignerActionMethodItem(this, "EditNodes", DesignStrings.EditNodes, "Edit"));
				_actions.Add(new DesignerActionMethodItem(this, "EditColumns", DesignStrings.EditColumns, "Edit"));

				_actions.Add(new DesignerActionMethodItem(this, "CheckAll", DesignStrings.CheckAll, "CheckBoxes"));
				_actions.Add(new DesignerActionMethodItem(this, "UncheckAll", DesignStrings.UncheckAll, "CheckBoxes"));
				_actions.Add(new DesignerActionMethodItem(this, "ShowAboutBox", C1TreeViewDesigner.GetAboutVerbCaption(_tv.GetType().Name), "Information"));
			}
            return _actions;
        }

		/// <summary>
		/// This action runs on the tree rather than the designer.
		/// </summary>
		private void ShowAboutBox()
		{
			_tv.ShowAboutBox();
		}

		private void EditNodes()
		{
			_designer.EditNodes();
		}

		private void EditColumns()
		{
			_designer.EditColumns();
		}

        private void CheckAll()
        {
            _designer.CheckAll();
        }

        private void UncheckAll()
        {
            _designer.UncheckAll();
        }
    }
}
