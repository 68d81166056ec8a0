/*
 * Modal editor for an array of expression strings, set on a C1TreeView or on an object edited in a
 * dialog opened from one. EditValue finds the tree through GetTreeFromEditor, prepares the project
 * and the tree, then shows ExpressionsForm inside a designer transaction. Unlike the other
 * editors, it returns the dialog's result as the new property value. OK commits and returns the
 * form's expressions; any other result cancels and returns the original value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using C1.Win.TreeView;
using C1.Win.TreeView.UI;

/// <summary>
/// Represents Expression editor for C1TreeView.
/// </summary>
internal class ExpressionEditor : UITypeEditor
{
    /// <summary>
    /// The style is modal even without a context, in which case EditValue returns the value
    /// unchanged.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.Modal;
    }

    /// <summary>
    /// Returns the instance itself when it is a tree. Otherwise it reads the Context property,
    /// public or not, of the editor service's top-level window and uses that context's instance.
    /// Any missing link gives null.
    /// </summary>
    protected virtual C1TreeView GetTreeFromEditor(object instance, IWindowsFormsEditorService edSvc)
    {
        if (instance is C1TreeView)
            return instance as C1TreeView;

        Control host = edSvc as Control;
        if (host == null)
            return null;

        Control topLevelControl = host.TopLevelControl;
        if (topLevelControl == null)
            return null;

        System.Reflection.PropertyInfo prop = topLevelControl.GetType().GetProperty("Context",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
        if (prop == null)
            return null;

        ITypeDescriptorContext parent = prop.GetValue(topLevelControl, null) as ITypeDescriptorContext;
        if (parent != null && parent.Instance != null)
            return parent.Instance as C1TreeView;

        return null;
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

        IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
        if (host == null)
            return value;

        C1TreeView tree = GetTreeFromEditor(context.Instance, edSvc);
        if (tree == null)
            return value;

        ColumnExpressionManager.AddEditorReferenceToProject(provider);
        tree.TreeModel.Owner.InternalUse = true;
        using (DesignerTransaction transaction = host.CreateTransaction("Edit ExpressionEditor"))
        {
            // A value that is not a string array reaches the form as null.
            using (ExpressionsForm form = new ExpressionsForm(tree, value as string[]))
            {
                if (edSvc.ShowDialog(form) == DialogResult.OK)
                {
                    string[] exps = form.Expressions;
                    value = form.Expressions;
                    // An empty array is stored as null and a null array stays null, so removing
                    // every expression clears the property.
                    if (exps != null && exps.Length == 0)
                        value = null;
                    
                    transaction.Commit();
                }
                else
                    transaction.Cancel();
            }
        }

        return value;
    }
}
