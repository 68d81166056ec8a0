/*
 * Modal design-time editor for a column's DisplayFieldName. EditValue requires the instance to be
 * a C1TreeColumn and also needs the C1TreeView that owns it. It takes that tree from the context
 * or, failing that, through reflection on the editor window's Context property. It then opens a
 * named designer transaction and shows DisplayFieldNameForm seeded with the owner tree and the
 * current value. On OK, UpdateDisplayFieldName writes the edited path with change notifications
 * and the transaction commits; otherwise it is cancelled. The incoming value is always returned,
 * since the property is set directly on the column.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using C1.Win.TreeView.Localization;
using System.Data;
using System.Reflection;

namespace C1.Win.TreeView.Design
{
    /// <summary>
    /// Represents DisplayFieldName editor.
    /// </summary>
    internal class DisplayFieldNameEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null)
                return base.GetEditStyle(context);

            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Updates DisplayFieldName.
        /// </summary>
        /// <param name="column">Column that contains DiplayFieldName to update.</param>
        /// <param name="newDisplayFieldName">New DisplayFieldName value.</param>
        /// <param name="changeService">Changing service.</param>
        protected virtual void UpdateDisplayFieldName(C1TreeColumn column, 
            string newDisplayFieldName, IComponentChangeService changeService)
        {
            // Invoke Transaction changing events...
            PropertyDescriptor member = TypeDescriptor.GetProperties(column)["DisplayFieldName"];
            // The notifications enclose the assignment, the second with the old and new values, so
            // the change is recorded in the open transaction.
            string oldDisplayFieldName = column.DisplayFieldName;
            changeService.OnComponentChanging(column, member);
            column.DisplayFieldName = newDisplayFieldName;
            changeService.OnComponentChanged(column, member, oldDisplayFieldName, newDisplayFieldName);
        }

        public override object EditValue(ITypeDescriptorContext context, 
                                         IServiceProvider provider, 
                                         object value)
        {
            if (context == null || context.Instance == null || provider == null)
                return value;

            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc == null)
                return value;

            // Find TreeView, that is used for item editing.
            C1TreeView ownerTree = context.Instance as C1TreeView;
            // When the instance is not the tree itself, the tree is sought through the Context
            // property, public or not, of the editor service's top-level window. Each missing link
            // leaves ownerTree null.
            if (ownerTree == null)
            {
                Control cntrl = edSvc as Control;
                if (cntrl != null)
                {
                    Control topLevelControl = cntrl.TopLevelControl;
                    if (topLevelControl != null)
                    {
                        System.Reflection.PropertyInfo prop = topLevelControl.GetType().GetProperty("Context",
                            BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        if (prop != null)
                        {
                            ITypeDescriptorContext parent = prop.GetValue(topLevelControl, null) as ITypeDescriptorContext;
                             if (parent != null && parent.Instance != null)
                                 ownerTree = parent.Instance as C1TreeView;
                        }
                    }
                }
            }

            // Without an owner tree the dialog has no binding to list fields from, so nothing is
            // edited.
            if (ownerTree == null)
                return value;

            C1TreeColumn column = context.Instance as C1TreeColumn;
            if (column == null)
                return value;
            
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            // With no designer host the dialog is never shown and the value comes back unchanged.
            if (host != null)
            {
                IComponentChangeService changeService = (IComponentChangeService)host.GetService(typeof(IComponentChangeService));

                // The label includes the column name; for example, a column named Column1 gives
                // "Edit DisplayFieldName of Column1".
                using (DesignerTransaction transaction = host.CreateTransaction(
                    string.Format("Edit DisplayFieldName of {0}", column.Name)))
                {
                    // The form receives the current path so it can rebuild its chain of levels;
                    // its result is read only after OK.
                    using (DisplayFieldNameForm form = new DisplayFieldNameForm(ownerTree, column.DisplayFieldName))
                    {
                        if (edSvc.ShowDialog(form) == DialogResult.OK)
                        {
                            UpdateDisplayFieldName(column, form.GetDisplayFieldName(), changeService);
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
