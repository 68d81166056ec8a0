/*
 * Design-time modal editor for a tree's CheckImageList. EditValue finds the target C1TreeView
 * through the overridable GetTree, opens a designer transaction named by TransactionName, and
 * shows CheckImageListForm for that tree. Only an OK result makes UpdateImageList copy the form's
 * image list into the tree's CheckImageList, after which the transaction commits; any other result
 * cancels it. The property value is returned unchanged because the edit changes the existing list
 * in place. Subclasses can change which component supplies the tree and how the undo unit is
 * labelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using C1.Win.TreeView.Localization;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace C1.Win.TreeView.Design
{
    internal class CheckImageListEditor : UITypeEditor
    {
        /// <summary>
        /// Without a context or instance the base style applies, so the modal button is offered
        /// only for a real component.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null)
                return base.GetEditStyle(context);

            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Hook for subclasses; it gives null when the instance is not a C1TreeView, and EditValue
        /// then does nothing.
        /// </summary>
        protected virtual C1TreeView GetTree(object instance)
        {
            return instance as C1TreeView;
        }

        protected virtual void UpdateImageList(ITypeDescriptorContext context, 
            IComponentChangeService changeService,
            ImageList displayImageList)
        {
            object instance = context.Instance;
            C1TreeView tree = this.GetTree(instance);

            // Invoke Transaction changing events...
            PropertyDescriptor member = TypeDescriptor.GetProperties(instance)["CheckImageList"];
            // Both notifications name the CheckImageList property and enclose the edit, so the
            // designer records it inside the transaction opened in EditValue.
            changeService.OnComponentChanging(instance, member);

            // Updates are suspended while the list is rebuilt. ImageSize is copied before the
            // images so the added images take that size, and the old images are cleared so the
            // result matches the dialog's list key for key.
            tree.BeginUpdate();
            tree.CheckImageList.ImageSize = displayImageList.ImageSize;
            tree.CheckImageList.Images.Clear();
            foreach (string key in displayImageList.Images.Keys)
            {
                tree.CheckImageList.Images.Add(key, displayImageList.Images[key]);
            }
            tree.EndUpdate();
            changeService.OnComponentChanged(instance, member, tree.CheckImageList, displayImageList);
        }

        /// <summary>
        /// Label of the undo unit that EditValue creates; subclasses override it so each editor
        /// records its own name.
        /// </summary>
        protected virtual string TransactionName
        {
            get { return "Edit CheckImageListEditor"; }
        }

        public override object EditValue(ITypeDescriptorContext context, 
                                         IServiceProvider provider, 
                                         object value)
        {
            if (context == null || context.Instance == null || provider == null)
                return value;

            C1TreeView tree = this.GetTree(context.Instance);

            if (tree != null)
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc == null)
                    return value;

                IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
                if (host == null)
                    return value;

                // The change service comes from the designer host and is passed to
                // UpdateImageList, which raises the change notifications through it.
                IComponentChangeService changeService = (IComponentChangeService)host.GetService(typeof(IComponentChangeService));

                using (DesignerTransaction transaction = host.CreateTransaction(TransactionName))
                {
                    // construct the edit template
                    using (CheckImageListForm form = new CheckImageListForm(tree))
                    {
                        // display the form
                        if (edSvc.ShowDialog(form) == DialogResult.OK)
                        {
                            this.UpdateImageList(context, changeService, form.DisplayImageList);
                            transaction.Commit();
                        }
                        else
                            transaction.Cancel();
                    }
                }
            }

            return value;
        }
    }
}
