/*
 * Connects a tree view's column expressions to an expression-editor library that is loaded at
 * runtime and reached only through reflection. ExpressionEditorProxy wraps one editor collection
 * instance. It caches that instance's methods and properties once, and when the library could not
 * be instantiated its operations do nothing or return a default. ColumnExpressionManager keeps a
 * list of these proxies, one per data level, and node levels past the end of the list share the
 * last proxy. Expressions flow from a column's ExpressionInfo into the proxies, are evaluated per
 * node against the node's item, and the results are written into the node's cells. Nothing runs
 * until EnsureEditors has created the list and either a data source is set or the host is in
 * design mode.
 */
using C1.Reflection;
using C1.Win.TreeView;
using C1.Win.TreeView.Localization;
using C1.Win.TreeView.UI;
using EnvDTE;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VSLangProj;

/// <summary>
/// Wraps one runtime-created expression collection, so callers never touch its type directly; each
/// operation checks IsAvailable before invoking a cached member.
/// </summary>
internal class ExpressionEditorProxy : ReflectiveProxyBase, IDisposable
{
    /// <summary>
    /// Full type name handed to the loader; the instance is created from this name, not from a
    /// compile-time reference.
    /// </summary>
    private const string EXPRESSIONS = "C1.Win.ExpressionEditor.ExpressionEditorCollection";

    /// <summary>
    /// Stays null when the loader is null or cannot create the type, which makes IsAvailable false
    /// and every operation a no-op.
    /// </summary>
    private object instance;
    private MethodInfo _Update;
    private MethodInfo _Remove;
    private MethodInfo _Clear;
    private MethodInfo _Rename;
    private MethodInfo _Evaluate;
    private MethodInfo _ThemeChanged;
    private MethodInfo _OpenExpressionEditorForm;
    private MethodInfo _OpenCustomExpressionEditorForm;
    private PropertyInfo _DataSource;
    private PropertyInfo _DataMember;
    private PropertyInfo _ItemContext;

    public ExpressionEditorProxy(AssemblyEditorLoader lm)
    {
        // A null loader gives a null instance instead of throwing, so an unavailable library
        // degrades quietly.
        instance = lm?.CreateInstance(EXPRESSIONS, null);
        if (IsAvailable)
        {
            CacheMethodsAndProperties();
        }
    }

    public bool IsAvailable
    {
        get { return instance != null; }
    }

    public bool TrySetDataSource(object value)
    {
        return TrySetProperty(_DataSource, value);
    }

    public bool TrySetDataMember(string value)
    {
        return TrySetProperty(_DataMember, value);
    }

    public bool TrySetItemContext(object value)
    {
        return TrySetProperty(_ItemContext, value);
    }

    public void Update(string columnName, string expression)
    {
        if (IsAvailable)
        {
            _Update.Invoke(instance, new object[] { columnName, expression });
        }
    }

    public bool Remove(string columnName)
    {
        // The && short-circuits, so the cached member is never invoked on a missing instance and
        // the result is false.
        return IsAvailable && (bool)_Remove.Invoke(instance, new object[] { columnName });
    }

    public void Clear()
    {
        if (IsAvailable)
        {
            _Clear.Invoke(instance, null);
        }
    }

    public bool Rename(string oldName, string newName)
    {
        return IsAvailable && (bool)_Rename.Invoke(instance, new object[] { oldName, newName });
    }

    public object Evaluate(string columnName)
    {
        return IsAvailable ? _Evaluate.Invoke(instance, new object[] { columnName }) : null;
    }

    public void ThemeChanged(object theme)
    {
        if (IsAvailable)
        {
            _ThemeChanged.Invoke(instance, new object[] { theme });
        }
    }

    public string OpenExpressionEditor(string columnName, Point location)
    {
        if (IsAvailable)
        {
            string dialogText = string.Format(Strings.EditExpression, columnName);
            // The argument array is positional and must match the target method's parameter order:
            // column name, dialog title, a false flag, then the screen location.
            return (string)_OpenExpressionEditorForm.Invoke(instance, new object[] { columnName, dialogText, false, location });
        }
        return null;
    }
    public string OpenCustomExpressionEditor(string columnName, string expression, Point location)
    {
        if (IsAvailable)
        {
            string dialogText = string.Format(Strings.EditExpression, columnName);
            // Unlike OpenExpressionEditor, the first argument is the expression text itself; the
            // column name only feeds the dialog title.
            return (string)_OpenCustomExpressionEditorForm.Invoke(instance, new object[] { expression, dialogText, false, location });
        }
        return null;
    }

    internal object EditorInstance
    {
        get { return instance; }
    }

    private void CacheMethodsAndProperties()
    {
        Type type = instance.GetType();
        _Update = type.GetMethod("Update");
        _Remove = type.GetMethod("Remove");
        _Clear = type.GetMethod("Clear");
        _Rename = type.GetMethod("Rename");
        // Evaluate is looked up by its single string parameter, because a lookup by name alone
        // fails when more than one overload exists.
        _Evaluate = type.GetMethod("Evaluate", new Type[] { typeof(string) });
        _ThemeChanged = type.GetMethod("ThemeChanged");
        _OpenExpressionEditorForm = type.GetMethod("OpenExpressionEditorForm");
        // Non-public members are searched too, so this method is found even if the target does not
        // expose it publicly.
        _OpenCustomExpressionEditorForm = type.GetMethod("OpenCustomExpressionEditorForm", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

        _DataSource = type.GetProperty("DataSource");
        _DataMember = type.GetProperty("DataMember");
        _ItemContext = type.GetProperty("ItemContext");
    }

    /// <summary>
    /// Writes only when the current value differs and reports whether it wrote. Both sides are
    /// typed object, so != compares references, and an equal but distinct string still counts as a
    /// change. A missing property returns false.
    /// </summary>
    protected bool TrySetProperty(PropertyInfo property, object value)
    {
        if (property != null && property.GetValue(instance, null) != value)
        {
            property.SetValue(instance, value, null);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Clears the wrapped collection before dropping the reference, so IsAvailable is false
    /// afterwards.
    /// </summary>
    protected virtual void Dispose(bool Disposing)
    {
        if (Disposing)
        {
            Clear();
            instance = null;
        }
    }

    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}

/// <summary>
/// Encapsulates the quantity and content of all expressions defined for the <see cref="C1TreeView"/> control and its items.
/// </summary>
internal class ColumnExpressionManager : IDisposable
{
    /// <summary>
    /// Host tree supplying columns, cell nodes, the owner's data source and per-level data members.
    /// </summary>
    private TreeViewHost treeView;
    /// <summary>
    /// Created lazily and reused across edit sessions and theme changes.
    /// </summary>
    private ExpressionsForm _expressionsForm;
    /// <summary>
    /// One proxy per data level, where index i is bound to GetColDataMember(i). It is null until
    /// EnsureEditors runs, and null again after Dispose; entries may be null.
    /// </summary>
    private List<ExpressionEditorProxy> Editors;
    /// <summary>
    /// Loader cached by GetLicenseManager and shared by every proxy this manager creates.
    /// </summary>
    private AssemblyEditorLoader lm;

    public ColumnExpressionManager(TreeViewHost treeView)
    {
        this.treeView = treeView;
    }
    public bool HasNoEditors
    {
        get { return Editors == null; }
    }
    /// <summary>
    /// The list is created only when the loader reports Enabled, so a disabled loader leaves
    /// HasNoEditors true and IsActive false.
    /// </summary>
    public void EnsureEditors()
    {
        if (Editors == null && GetLicenseManager().Enabled)
        {
            Editors = new List<ExpressionEditorProxy>();
        }
    }
    /// <summary>
    /// Needs at least one editor and a real data source; design mode alone is not enough here,
    /// unlike IsActive.
    /// </summary>
    public void Evaluate(C1TreeNode node)
    {
        if (!IsActive || Editors.Count <= 0 || !HasDataSource)
        {
            return;
        }

        foreach (C1TreeColumn column in treeView.Columns)
        {
            if (column.HasExpression)
            {
                Evaluate(node, column);
            }
        }
    }
    /// <summary>
    /// A valid new name is passed to every editor, but the method then returns false. A null or
    /// empty new name removes the old name's expressions instead and returns whether any editor
    /// removed them.
    /// </summary>
    public bool Rename(string oldName, string newName)
    {
        if (IsActive)
        {
            if (IsValidName(newName))
            {
                foreach (ExpressionEditorProxy editor in Editors)
                {
                    editor?.Rename(oldName, newName);
                }
            }
            else
            {
                return Remove(oldName);
            }
        }

        return false;
    }
    /// <summary>
    /// Every cell node is given SetExpressionValue for the column before the name is dropped from
    /// each editor.
    /// </summary>
    public bool Remove(C1TreeColumn column)
    {
        if (IsActive)
        {
            foreach (C1TreeNode node in treeView.CellNodes)
            {
                node.SetExpressionValue(column);
            }

            return Remove(column.Name);
        }

        return false;
    }
    public void Clear()
    {
        if (IsActive)
        {
            foreach (ExpressionEditorProxy editor in Editors)
            {
                editor?.Clear();
            }

            Editors.Clear();
        }
    }
    /// <summary>
    /// Pushes the owner's current data source to every editor; true means at least one editor's
    /// property was replaced.
    /// </summary>
    public bool SetDataSourceOnEditors()
    {
        bool flag = false;
        if (IsActive)
        {
            foreach (ExpressionEditorProxy editor in Editors)
            {
                if (editor != null)
                {
                    // Uses non-short-circuit |= so every editor gets the source, and the result is
                    // true if any editor changed.
                    flag |= editor.TrySetDataSource(treeView.Owner.DataSource);
                }
            }
        }

        return flag;
    }
    public bool SetDataMemberOnEditors()
    {
        bool flag = false;
        if (IsActive)
        {
            for (int i = 0; i < Editors.Count; i++)
            {
                ExpressionEditorProxy editor = Editors[i];
                if (editor != null)
                {
                    // As for the data source, every editor gets the member of its level.
                    flag |= editor.TrySetDataMember(treeView.GetColDataMember(i));
                }
            }
        }

        return flag;
    }
    /// <summary>
    /// Re-sends each expression column through ApplyColumnExpressions, for example after the
    /// editors were rebuilt.
    /// </summary>
    public void ReapplyExpressionColumns()
    {
        if (!IsActive)
        {
            return;
        }

        foreach (C1TreeColumn column in treeView.Columns)
        {
            if (column.HasExpression)
            {
                ApplyColumnExpressions(column);
            }
        }
    }

    /// <summary>
    /// Grows the editor list to at least the number of expressions, gives each editor its
    /// expression, then evaluates the column over all cell nodes. An empty or null expression array
    /// removes the column instead.
    /// </summary>
    public void ApplyColumnExpressions(C1TreeColumn column)
    {
        EnsureEditors();
        if (IsActive)
        {
            string name = column.Name;
            if (IsValidName(name))
            {
                string[] expressions = column.ExpressionInfo.Expressions;
                if (expressions == null || expressions.Length == 0)
                {
                    Remove(column);
                    return;
                }

                // A negative or zero difference is ignored by EnsureExpressionCount. For example,
                // with 1 editor and 3 expressions it adds 2 editors.
                EnsureExpressionCount(expressions.Length - Editors.Count);
                for (int i = 0; i < Editors.Count; i++)
                {
                    ExpressionEditorProxy editor = Editors[i];
                    if (editor != null)
                    {
                        // Editors beyond the expression array reuse the last expression. With 3
                        // editors and 2 expressions, editor 2 gets expressions[1].
                        string expression = ((i >= expressions.Length) ? expressions[expressions.Length - 1] : expressions[i]);
                        editor.Update(column.Name, expression);
                    }
                }

                if (Editors.Count > 0)
                {
                    Evaluate(column);
                }
            }
            else
            {
                throw new ExpressionException(Strings.Errors.InvalidExpressionColumnName);
            }
        }
    }
    public void ThemeChanged(object theme)
    {
        if (IsActive)
        {
            foreach (ExpressionEditorProxy editor in Editors)
            {
                editor?.ThemeChanged(theme);
            }

            // The form is created here even if no edit has happened yet, so it already carries the
            // theme when first shown.
            if (_expressionsForm == null)
            {
                _expressionsForm = new ExpressionsForm(treeView);
            }
            _expressionsForm.ThemeChanged(theme);
        }
    }
    public void EditColumnExpressions(C1TreeColumn column)
    {
        if (!IsActive)
        {
            return;
        }

        string name = column.Name;
        if (!IsValidName(name))
        {
            throw new ExpressionException(Strings.Errors.InvalidExpressionColumnName);
        }
        // The current cursor position is where either dialog opens.
        Point mousePosition = new Point(Cursor.Position.X,Cursor.Position.Y);
        ExpressionInfo expressionInfo = column.ExpressionInfo;
        // In CellBuilder mode only the expression at the target data column is edited, through
        // that level's editor. The other mode edits the whole array in the shared ExpressionsForm.
        if(expressionInfo.Mode == ExpressionMode.CellBuilder)
        {
            string newExpression;
            int index = expressionInfo.TargetDataColumnIndex;
            if (index >= 0)
            {
                newExpression = GetEditorAt(index)?.OpenExpressionEditor(name, mousePosition);
                // A cancelled dialog, or no editor at that index, gives null, which keeps the
                // stored expression.
                if (newExpression != null && column.ExpressionInfo.Expressions[index] != newExpression)
                {
                    // The array is changed in place, so the column is reapplied explicitly before
                    // its change event is raised.
                    column.ExpressionInfo.Expressions[index] = newExpression;
                    ApplyColumnExpressions(column);
                    column.OnExpressionChanged(EventArgs.Empty);
                }  
            }
        }
        else
        {
            if (_expressionsForm == null)
            {
                // The first use builds the form around this column's ExpressionInfo; later uses
                // swap in the new column's info.
                _expressionsForm = new ExpressionsForm(treeView, column.ExpressionInfo);
            }
            else
            {
                _expressionsForm.ExpressionInfo = column.ExpressionInfo;
            }

            _expressionsForm.OpenLocation = mousePosition;

            if (DialogResult.OK == _expressionsForm.ShowDialog())
            {
                // The array is assigned only on OK; a cancelled dialog leaves the column
                // unchanged.
                column.ExpressionInfo.Expressions = _expressionsForm.Expressions;
            }
        }
    }
    public string OpenCustomEditorAt(string columnName, string expression, int dataColumn)
    {
        if (IsActive)
        {
            // GetEditorAt clamps to the last editor, so a new editor is created only when the list
            // is empty. That editor is not added to Editors.
            var editor = GetEditorAt(dataColumn) ?? CreateEditor(dataColumn);
            return editor?.OpenCustomExpressionEditor(columnName, expression, new Point(Cursor.Position.X, Cursor.Position.Y));
        }
        // Returns an empty string when inactive, but null when the editor is unavailable or
        // returns null.
        return "";
    }
    /// <summary>
    /// Design mode keeps the manager active without a data source, so expressions can be edited
    /// before data is bound.
    /// </summary>
    internal bool IsActive
    {
        get { return Editors != null && (HasDataSource || treeView.IsDesignMode); }
    }
    internal bool HasDataSource
    {
        get { return treeView.Owner.DataSource != null; }
    }

    private void Evaluate(C1TreeColumn column)
    {
        foreach (C1TreeNode node in treeView.CellNodes)
        {
            Evaluate(node, column);
        }
    }

    /// <summary>
    /// Evaluates only down through expanded nodes. Children of a collapsed node get
    /// InvalidateExpressionValue instead, so a collapsed subtree is never walked here.
    /// </summary>
    private void Evaluate(C1TreeNode node, C1TreeColumn column)
    {
        if (HasDataSource)
        {
            object value = Evaluate(node, column.Name);
            node.SetValue(value, treeView.Columns.IndexOf(column));

            if (node.Expanded)
            {
                foreach (C1TreeNode child in node.Nodes)
                {
                    Evaluate(child, column);
                }
            }
            else
            {
                foreach (C1TreeNode child in node.Nodes)
                {
                    child.InvalidateExpressionValue(column);
                }
            }
        }
    }

    private object Evaluate(C1TreeNode node, string columnName)
    {
        ExpressionEditorProxy editor = GetEditorAt(node.Level);
        // The editor's item context is set to the node's item (unless it is already), then the
        // column's expression is evaluated against it.
        if (editor != null)
        {
            editor.TrySetItemContext(node.GetValue());
            return editor.Evaluate(columnName);
        }
        return null;
    }

    /// <summary>
    /// Levels at or past the list end map to the last editor. With 3 editors, level 5 uses index 2.
    /// </summary>
    internal ExpressionEditorProxy GetEditorAt(int level)
    {
        if (Editors == null || Editors.Count == 0)
        {
            return null;
        }

        int index = ((level >= Editors.Count) ? (Editors.Count - 1) : level);
        return Editors[index];
    }

    /// <summary>
    /// Loads the editor assembly by name relative to the executing assembly, once per manager.
    /// </summary>
    private AssemblyEditorLoader GetLicenseManager()
    {
        if (lm == null)
        {
            lm = new AssemblyEditorLoader("C1.Win.ExpressionEditor", Assembly.GetExecutingAssembly());
        }

        return lm;
    }

    /// <summary>
    /// Adds count editors, each bound to the data member at its own new index; nothing is added
    /// while inactive.
    /// </summary>
    private void EnsureExpressionCount(int count = 1)
    {
        if (count < 1)
        {
            return;
        }

        EnsureEditors();
        if (IsActive)
        {
            for (int i = 0; i < count; i++)
            {
                Editors.Add(CreateEditor(Editors.Count));
            }
        }
    }

    /// <summary>
    /// A proxy is returned even when unavailable, so its slot in Editors is filled and later
    /// indexes stay aligned.
    /// </summary>
    private ExpressionEditorProxy CreateEditor(int dataColumn)
    {
        ExpressionEditorProxy editor = new ExpressionEditorProxy(GetLicenseManager());
        if (editor.IsAvailable)
        {
            editor.TrySetDataSource(treeView.Owner.DataSource);
            editor.TrySetDataMember(treeView.GetColDataMember(dataColumn));
        }

        return editor;
    }

    /// <summary>
    /// Calls Remove on every editor rather than stopping at the first match; true if any editor
    /// held the name.
    /// </summary>
    private bool Remove(string name)
    {
        bool flag = false;
        foreach (ExpressionEditorProxy editor in Editors)
        {
            if (editor != null)
            {
                flag |= editor.Remove(name);
            }
        }

        return flag;
    }

    private bool IsValidName(string name)
    {
        return !string.IsNullOrEmpty(name);
    }

    /// <summary>
    /// Takes the last run of a dot followed by digits and dots, then trims trailing dots. A name
    /// such as Lib.Part.N.M gives .N.M, and a name with no such run gives an empty string.
    /// </summary>
    private static string LastMatch(string Text)
    {
        return new Regex("\\.[0-9][0-9\\.]*").Matches(Text).Cast<Match>().Select(x => x.Value?.TrimEnd('.')).LastOrDefault() ?? string.Empty;            
    }

    /// <summary>
    /// Adds a project reference to the editor assembly that matches this assembly's version suffix,
    /// unless a reference with that name already exists. Every exception is swallowed, so any
    /// failure leaves the project unchanged.
    /// </summary>
    internal static void AddEditorReferenceToProject(IServiceProvider provider)
    {
        try
        {
            EnvDTE.DTE service = (EnvDTE.DTE)provider.GetService(typeof(EnvDTE.DTE));
            EnvDTE.Project containingProject = service?.ActiveDocument?.ProjectItem?.ContainingProject;
            if (containingProject == null) return;

            var vsProject = (VSLangProj.VSProject)containingProject.Object;
            if (vsProject == null) return;
            // The suffix keeps its leading dot, so it can be appended directly to the base
            // assembly name.
            string version = LastMatch(Assembly.GetExecutingAssembly().GetName().Name);
            foreach (VSLangProj.Reference item in vsProject.References)
            {
                // The reference name, like the assembly loaded below, has the version (with its
                // leading dot) appended directly.
                if (item.Name == $"C1.Win.ExpressionEditor{version}")
                {
                    return;
                }
            }
            Type expressionEditorType = null;
            AssemblyEditorLoader licenseManager = null;
            // The versioned name is loaded here, unlike the unsuffixed name used by
            // GetLicenseManager.
            licenseManager = new AssemblyEditorLoader($"C1.Win.ExpressionEditor{version}");
            if (licenseManager != null)
            {
                if (licenseManager.Types.ContainsKey("C1.Win.ExpressionEditor.C1ExpressionEditor"))
                {
                    expressionEditorType = licenseManager.Types["C1.Win.ExpressionEditor.C1ExpressionEditor"];
                }
                else
                {
                    return;
                }
            }
            if (expressionEditorType == null)
            {
                return;
            }

            // The reference is added from the loaded assembly's own file location, converted from
            // a URI to a local path.
            Assembly expressionEditorAssembly = Assembly.GetAssembly(expressionEditorType);
            if (expressionEditorAssembly != null)
            {
                string CodeBase = new Uri(expressionEditorAssembly.CodeBase).LocalPath;
                vsProject.References.Add(CodeBase);
            }
        }
        catch (AssemblyLoadingException) { }
        catch (Exception) { }
    }

    #region IDisposable Members

    /// <summary>
    /// Disposing each proxy clears its collection, and nulling the list turns HasNoEditors true and
    /// IsActive false afterwards.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            _expressionsForm?.Dispose();

            if (Editors != null)
            {
                foreach (ExpressionEditorProxy editor in Editors)
                {
                    editor?.Dispose();
                }

                Editors.Clear();
                Editors = null;
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
