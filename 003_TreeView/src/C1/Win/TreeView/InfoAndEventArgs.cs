/*
 * Holds settings objects and event-argument types for a tree view and a check-list control.
 * CheckBoxInfo and CheckListBindingInfo keep values behind setters that raise PropertyChanged only
 * on a real change. CheckBoxInfo also offers a cancellable changing event before its check state
 * moves. ExpressionInfo keeps per-level flags and expression strings for a column, and on change
 * it asks the column's tree model to reapply expressions and has the column raise its changed
 * event. PropertyPath maps node levels to property names, converting to and from a
 * backslash-separated string with a cached form. HeaderStyle adds font, alignment and wrap values
 * to a cell style, each tracked against a replaceable default for serialization, reset and
 * copying.
 */
using System;
using System.Drawing;
using C1.Win.TreeView;

namespace C1.Win.TreeView {
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Windows.Forms;
   using C1.Win.TreeView.Localization;

   /// <summary>
   /// Check box settings shown as an expandable property. The internal events let the owner veto or
   /// react to a state change, while PropertyChanged serves binding and designers.
   /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public class CheckBoxInfo : INotifyPropertyChanged {
      CheckState _headerCheckState;
      bool _headerCheckBoxVisible;
      /// <summary>
      /// Raised before CheckState changes; a handler that sets Cancel leaves the state as it was
      /// and suppresses both later notifications.
      /// </summary>
      internal event CancelEventHandler CheckStateChanging;
      /// <summary>
      /// Raised after the new state is stored and before PropertyChanged, so handlers already see
      /// the updated CheckState.
      /// </summary>
      internal event EventHandler CheckStateChanged;

      /// <summary>
      /// Starts unchecked and hidden, matching the DefaultValue attributes on CheckState, Checked
      /// and Visible.
      /// </summary>
      internal CheckBoxInfo() {
         _headerCheckState = CheckState.Unchecked;
         _headerCheckBoxVisible = false;
      }

      [C1Description("CheckBoxInfo.Visible", "Gets or sets a value indicating whether the CheckBox are displayed in header of first visible C1TreeColumn.")]
      [C1Category("Behavior")]
      [DefaultValue(false)]
      public bool Visible {
         get {
            return _headerCheckBoxVisible;
         }
         set {
            // Goes through SetField, so only PropertyChanged is raised here; the changing/changed
            // pair belongs to CheckState alone.
            SetField(ref _headerCheckBoxVisible, value, nameof(Visible));
         }
      }

      [C1Description("CheckBoxInfo.Checked", "Gets or sets a value indicating whether the tree node checkbox is in the checked state.")]
      [C1Category("Behavior")]
      [DefaultValue(false)]
      public bool Checked {
         get {
            // Indeterminate counts as checked, so Checked is false only for Unchecked.
            return _headerCheckState != CheckState.Unchecked;
         }
         set {
            // Because Indeterminate reads as checked, setting true while indeterminate returns
            // here and leaves the state indeterminate; setting false from Indeterminate moves to
            // Unchecked.
            if (value == this.Checked) {
               return;
            }
            this.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
         }
      }

      [C1Description("CheckBoxInfo.CheckState", "Gets or sets the state of the tree node checkbox.")]
      [C1Category("Behavior")]
      [DefaultValue(CheckState.Unchecked)]
      public CheckState CheckState {
         get {
            return _headerCheckState;
         }
         set {
            // The order is: cancellable changing event, store, changed event, then
            // PropertyChanged. Assigning the current value raises nothing. Only CheckState's name
            // is reported, although Checked may also read differently afterwards.
            if (value != _headerCheckState) {
               var e = new CancelEventArgs();
               this.OnCheckStateChanging(e);
               if (e.Cancel) {
                  return;
               }
               _headerCheckState = value;
               this.OnCheckStateChanged(EventArgs.Empty);
               OnPropertyChanged(nameof(CheckState));
            }
         }
      }

      internal void OnCheckStateChanging(CancelEventArgs e) {
         CheckStateChanging?.Invoke(this, e);
      }

      internal void OnCheckStateChanged(EventArgs args) {
         CheckStateChanged?.Invoke(this, args);
      }

      public event PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(string propertyName = null) {
         this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      /// <summary>
      /// Compares with the default equality comparer for T and, only if the value differs, stores
      /// it and raises PropertyChanged; the return value tells whether anything changed.
      /// </summary>
      internal bool SetField<T>(ref T field, T value, string propertyName = null) {
         if (EqualityComparer<T>.Default.Equals(field, value)) {
            return false;
         }
         field = value;
         OnPropertyChanged(propertyName);
         return true;
      }
   }
}
namespace C1.Win.TreeView {
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using C1.Win.TreeView.Localization;

   /// <summary>
   /// Binding settings for a check list: a data source plus member names and paths. Each setter
   /// raises PropertyChanged for its own property only when the value differs.
   /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public class CheckListBindingInfo : INotifyPropertyChanged {
      /// <summary>
      /// Starts null while the string paths start empty, matching their DefaultValue attributes.
      /// </summary>
      object _dataSource;
      string _dataMember = string.Empty;
      string _checkedMemberPath = string.Empty;
      string _displayMemberPath = string.Empty;
      string _disabledMemberPath = string.Empty;
      string _valueMemberPath = string.Empty;

      internal CheckListBindingInfo() {
      }

      [C1Category("Data"), C1Description("C1CheckList.DataSource", "Gets or sets the object used as the data source for the current C1CheckList control.")]
      [DefaultValue(null)]
      [AttributeProvider(typeof(IListSource))]
      public object DataSource {
         get {
            return _dataSource;
         }
         set {
            // For an object field the default comparer falls back to the object's Equals, so
            // assigning a source equal to the current one raises nothing.
            SetField(ref _dataSource, value, nameof(DataSource));
         }
      }

      [C1Category("Data"), C1Description("C1CheckList.DataMember", "Gets or sets a name of a specific record set within the DataSource.")]
      [DefaultValue("")]
      public string DataMember {
         get {
            return _dataMember;
         }
         set {
            SetField(ref _dataMember, value, nameof(DataMember));
         }
      }

      [C1Category("Data"), C1Description("C1CheckList.CheckedMemberPath", "Gets or sets the name of the property used to control the check boxes placed next to each item.")]
      [DefaultValue("")]
      public string CheckedMemberPath {
         get {
            return _checkedMemberPath;
         }
         set {
            SetField(ref _checkedMemberPath, value, nameof(CheckedMemberPath));
         }
      }

      [C1Category("Data"), C1Description("C1CheckList.DisabledMemberPath", "Gets or sets the name of the property used to control the enable or disable status to each item.")]
      [DefaultValue("")]
      public string DisabledMemberPath {
         get {
            return _disabledMemberPath;
         }
         set {
            SetField(ref _disabledMemberPath, value, nameof(DisabledMemberPath));
         }
      }

      [C1Category("Data"), C1Description("C1CheckList.DisplayMemberPath", "Gets or sets a path to a value on the source object to serve as the visual representation of the object.")]
      [DefaultValue("")]
      public string DisplayMemberPath {
         get {
            return _displayMemberPath;
         }
         set {
            SetField(ref _displayMemberPath, value, nameof(DisplayMemberPath));
         }
      }

      [C1Category("Data"), C1Description("C1CheckList.ValueMemberPath", "The property path that is used to get the value of item in the C1CheckList.")]
      [DefaultValue("")]
      public string ValueMemberPath {
         get {
            return _valueMemberPath;
         }
         set {
            SetField(ref _valueMemberPath, value, nameof(ValueMemberPath));
         }
      }

      public event PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(string propertyName = null) {
         this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      internal bool SetField<T>(ref T field, T value, string propertyName = null) {
         if (EqualityComparer<T>.Default.Equals(field, value)) {
            return false;
         }
         field = value;
         OnPropertyChanged(propertyName);
         return true;
      }
   }
}
namespace C1.Win.TreeView {
   using System;

   /// <summary>
   /// Carries the check-list item an event refers to; Item is fixed at construction.
   /// </summary>
   public class C1CheckListEventArgs : EventArgs {
      public C1CheckListEventArgs(C1CheckListItem item) {
         this.Item = item;
      }

      public C1CheckListItem Item {
         get;
         private set;
      }
   }
}
namespace C1.Win.TreeView {
   using System;
   using C1.Win.TreeView.Localization;

   public class C1CheckListItemStylesEventArgs : EventArgs{

         public C1CheckListItemStylesEventArgs(C1CheckListItem item) {
            this.Item = item;
         }

         /// <summary>
         /// Used when a node-styles event from the tree is translated for a check list: the node's
         /// cell styles are wrapped in CheckListItemStyles. The public constructor leaves
         /// ItemStyles null.
         /// </summary>
         internal C1CheckListItemStylesEventArgs(C1TreeViewNodeStylesEventArgs e, C1CheckListItem item) : this(item) {
            this.ItemStyles = new Styles.CheckListItemStyles(e.NodeStyles);
         }

         public C1CheckListItem Item {
            get;
            private set;
         }

      /// <summary>
      /// Gets the item styles of C1CheckList control.
      /// </summary>
      [C1Description("CheckListItemStyles.ItemStyles", "Gets the item styles of C1CheckList control.")]
      public Styles.CheckListItemStyles ItemStyles { get; internal set; }
   }
}
namespace C1.Win.TreeView {
   using System;
   using System.Windows.Forms;
   using System.Drawing;
   using System.ComponentModel;
   using C1.Win.TreeView.Localization;

   // event args classes
   public class C1TreeViewEventArgs : EventArgs {
      /// <summary>
      /// The setter is internal, so handlers can read the node but only the control fills it in.
      /// </summary>
      public C1TreeNode Node { get; internal set; }
   }

   public class C1TreeViewCancelEventArgs : CancelEventArgs{
      public C1TreeNode Node { get; internal set; }
   }

   public class C1TreeViewNodeStylesEventArgs : C1TreeViewEventArgs{
      public TreeNodeCellStyles NodeStyles  { get; internal set; }
   }

   public class C1TreeViewNodeCellEventArgs : C1TreeViewEventArgs{
      public int ColumnIndex  { get; internal set; }
   }

   /// <summary>
   /// Standard mouse data plus the index of the column the pointer event belongs to, fixed at
   /// construction.
   /// </summary>
   public class C1TreeViewColumnMouseEventArgs : MouseEventArgs{
         public C1TreeViewColumnMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int columnIndex)
            : base(button, clicks, x, y, delta) {
            this.ColumnIndex = columnIndex;
         }
         public int ColumnIndex { get; }
      }
      

   /// <summary>
   /// Cancellable per-cell event; ColumnIndex picks the cell within Node.
   /// </summary>
   public class C1TreeViewNodeCellCancelEventArgs : C1TreeViewCancelEventArgs {
      public int ColumnIndex  { get; internal set; }
   }
   
   /// <summary>
   /// ToolTipText alone has a public setter, so handlers can replace the text, and Cancel comes
   /// from CancelEventArgs.
   /// </summary>
   public class C1TreeViewToolTipTextEventArgs : C1TreeViewCancelEventArgs {
         
       /// <summary>
       /// Gets the index of the column under the mouse cursor.
       /// </summary>
         public int ColumnIndex { get; internal set; }

         /// <summary>
         /// Gets or sets the tooltip text.
         /// </summary>
         public string ToolTipText { get; set; }
   }

   public class C1TreeViewNodeCellStylesEventArgs : C1TreeViewNodeCellEventArgs{
         /// <summary>
         /// Gets the node cell styles.
         /// </summary>
         public TreeNodeCellStyles NodeCellStyles { get; internal set; }
   }

   /// <summary>
   /// Dragged nodes together with the data object; Node is inherited from the base event args.
   /// </summary>
   public class C1TreeViewItemDragEventArgs : C1TreeViewEventArgs{
       /// <summary>
       /// Gets the collection of nodes being dragged.
       /// </summary>
      public C1TreeNode[] Nodes{ get; internal set; }
      public IDataObject DraggedData { get; internal set; }
   }
   /// <summary>
   /// Based on HandledEventArgs, so a handler can set Handled to mark the check box action as dealt
   /// with.
   /// </summary>
   public class C1TreeViewCheckBoxEventArgs : HandledEventArgs {
      public C1TreeNode Node{ get; internal set; }
   }

   /// <summary>
   /// Expression settings for one column: per-level edit flags, expression strings, and whether the
   /// last flagged level stretches to deeper levels. Changes go to the tree model reached through
   /// the column, and the column raises its expressions-changed event.
   /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public class ExpressionInfo {
      /// <summary>
      /// Null when built from a string array; then TreeModel is null, and the setters neither
      /// update a model nor raise the column event.
      /// </summary>
      private C1TreeColumn _column = null;
      /// <summary>
      /// Index i holds the flag for node level i; null means no level is editable.
      /// </summary>
      private bool[] _nodeLevelAvailability = null;
      private bool _expandLastLevelExpression = false;
      private string[] _expressions = null;

      [C1Category("Behavior")]
      [C1Description("ExpressionInfo.AllowDelete", "Gets or sets a value indicating the ability to remove node level expression.")]
      [DefaultValue(true)]
      public bool AllowDelete { get; set; } = true;

      [C1Category("Behavior")]
      [C1Description("ExpressionInfo.AllowAddNew", "Gets or sets a value indicating the ability to add new expression for node level.")]
      [DefaultValue(true)]
      public bool AllowAddNew { get; set; } = true;

      /// <summary>
      /// Column-bound instance: flags and expressions start null and ExpandLastExpression starts
      /// false.
      /// </summary>
      internal ExpressionInfo(C1TreeColumn column) {
         this._column = column;
      }
      /// <summary>
      /// Standalone instance with level 0 editable and the last flag extended to deeper levels, so
      /// IsLevelEditable is true for every level from 0 upward.
      /// </summary>
      internal ExpressionInfo(string[] expressions) {
         this._expressions = expressions;
         this.AllowDelete = true;
         this.AllowAddNew = true;
         this._nodeLevelAvailability = new bool[] { true };
         this._expandLastLevelExpression = true;
      }

      [C1Category("Behavior")]
      [C1Description("ExpressionInfo.AllowEdit", "Gets or sets whether the expressions of this column can be edited by clicking on the ExpressionEditor icon in the column header.")]
      [DefaultValue(null)]
      public bool[] AllowEdit {
         get { return this._nodeLevelAvailability; }
         set {
            // Arrays are compared by reference, so changing an element of the current array and
            // assigning it back does not count as a change.
            if (_nodeLevelAvailability != value) {
               this._nodeLevelAvailability = value;
               var treeModel = TreeModel;
               // Expressions are reapplied only if at least one level is editable and the column
               // is attached to a tree; the changed event is raised either way.
               if (HasEditableLevel && treeModel != null) {
                  treeModel.ApplyExpressions();
               }
               this._column?.RiseExpressionsChanged(EventArgs.Empty);
            }
         }
      }

      [C1Category("Behavior")]
      [C1Description("ExpressionInfo.Expressions", "Gets or sets the expressions for column.")]
      [DefaultValue(null)]
      [Editor(typeof(ExpressionEditor), typeof(System.Drawing.Design.UITypeEditor))]
      public string[] Expressions {
         get { return this._expressions; }
         set {
            if (_expressions != value) {
               this._expressions = value;
               // Unlike AllowEdit, this updates the column's expression without checking
               // HasEditableLevel.
               TreeModel?.UpdateExpression(_column);
               this._column?.RiseExpressionsChanged(EventArgs.Empty);
            }
         }
      }

      [C1Category("Behavior")]
      [C1Description("ExpressionInfo.ExpandLastExpression", "Gets or sets the value indicating whether the last expression expand to all subsequent levels of the TreeView even if the expression is not defined for them.")]
      [DefaultValue(false)]
      public bool ExpandLastExpression {
         get { return this._expandLastLevelExpression; }
         set {
            if (_expandLastLevelExpression != value) {
               this._expandLastLevelExpression = value;
               // As for AllowEdit: expressions are reapplied when some level is editable, and the
               // changed event is raised in either case.
               if (HasEditableLevel) {
                  TreeModel?.ApplyExpressions();
               }
               this._column?.RiseExpressionsChanged(EventArgs.Empty);
            }
         }
      }

      internal C1TreeColumn Column {
         get {
            return this._column;
         }
      }
      /// <summary>
      /// Index of the first true flag, or -1 when the array is null, empty or all false.
      /// </summary>
      internal int FirstEditableLevel {
         get {
            if (_nodeLevelAvailability != null) {
               for (int i = 0; i < _nodeLevelAvailability.Length; i++) {
                  if (this._nodeLevelAvailability[i]) {
                     return i;
                  }
               }
            }
            return -1;
         }
      }
      /// <summary>
      /// Counts true flags and adds one more when the last flag is true and ExpandLastExpression is
      /// set. Example: flags {true, false, true} give 3 with expansion and 2 without it.
      /// </summary>
      internal int EditableLevelCount {
         get {
            var counter = 0;
            if (_nodeLevelAvailability != null) {
               foreach (var parameter in _nodeLevelAvailability) {
                  if (parameter) {
                     counter += 1;
                  }
               }
               if (this._nodeLevelAvailability.Length > 0 && _nodeLevelAvailability[this._nodeLevelAvailability.Length - 1] && this._expandLastLevelExpression) {
                  counter += 1;
               }
            }
            return counter;
         }
      }
      internal bool HasEditableLevel {
         get {
            if (_nodeLevelAvailability != null) {
               foreach (var flag in this._nodeLevelAvailability) {
                  if (flag) {
                     return true;
                  }
               }
            }
            return false;
         }
      }

      /// <summary>
      /// Reached through column, then tree view; null if either link is missing.
      /// </summary>
      private TreeViewHost TreeModel {
         get {
            return this._column?.TreeView?.TreeModel;
         }
      }

      /// <summary>
      /// Levels past the array inherit the last flag, but only when ExpandLastExpression is set.
      /// Example: flags {false, true} with expansion on give true for level 5, and false with it
      /// off. Negative levels are always false.
      /// </summary>
      internal bool IsLevelEditable(int levelIndex) {
         if (this._nodeLevelAvailability == null || levelIndex < 0) {
            return false;
         }
         if (levelIndex >= this._nodeLevelAvailability.Length) {
            return _expandLastLevelExpression && this._nodeLevelAvailability.Length > 0 && _nodeLevelAvailability[this._nodeLevelAvailability.Length - 1];
         }
         return this._nodeLevelAvailability[levelIndex];
      }

      /// <summary>
      /// True when any setting differs from the column-bound defaults: non-null flags or
      /// expressions, expansion on, or either Allow flag turned off.
      /// </summary>
      internal bool ShouldSerialize() {
         return this._nodeLevelAvailability != null || this._expressions != null || this._expandLastLevelExpression
            || !this.AllowDelete || !this.AllowAddNew;
      }

      /// <summary>
      /// Goes through the setters, so clearing AllowEdit, Expressions and ExpandLastExpression can
      /// update the tree model and raise the changed event for each of them.
      /// </summary>
      internal void Reset() {
         this.AllowEdit = null;
         this.Expressions = null;
         this.ExpandLastExpression = false;
         this.AllowDelete = true;
         this.AllowAddNew = true;
      }
   }
}

namespace C1.Win.TreeView {
    using System;
    using System.Collections.Generic;
    using System.Linq;
   using C1.Win.Collections.ObjectModel;

   /// <summary>
   /// Represents path to the property value within bound items.
   /// </summary>
   public class PropertyPath : ObservableDictionary<int, string> {
      /// <summary>
      /// Number of change notifications swallowed during SetPath; a positive count makes SetPath
      /// raise one Reset at the end.
      /// </summary>
      private int _suppressChangedCount;
      /// <summary>
      /// Set only while SetPath rebuilds the entries, to hold back per-entry notifications.
      /// </summary>
      private bool _isPathSetting;
      /// <summary>
      /// Cached result of GetPathString; cleared by every change notification, even a suppressed
      /// one.
      /// </summary>
      private string _pathString;

      /// <summary>
      /// Gets the path string of this instance.
      /// </summary>
      /// <returns>
      /// The path string.
      /// </returns>
      public string GetPathString() {
         if (_pathString != null) {
            return _pathString;
         }
         // Negative keys are left out. Keys up to the highest one form slots, and missing or null
         // slots become empty. Example: {0:"Name", 2:"Title"} yields Name, an empty segment and
         // Title joined by backslashes, so two separators appear in a row.
         var keys = this.Keys.Where(x => x >= 0);
         if (keys.Count() == 0) {
            _pathString = string.Empty;
            return _pathString;
         }
         string[] lines = new string[keys.Max() + 1];
         foreach (var key in keys) {
            lines[key] = this[key];
            if (lines[key] == null) {
               lines[key] = string.Empty;
            }
         }
         _pathString = string.Join("\\", lines);
         return _pathString;
      }

      /// <summary>
      /// Sets the path from the string.
      /// </summary>
      /// <param name="path">The path.</param>
      public void SetPath(string path) {
         // The counter is zeroed first so only notifications from this call decide whether the
         // final Reset is raised.
         _suppressChangedCount = 0;
         _isPathSetting = true;
         this.Clear();
         if (!string.IsNullOrEmpty(path)) {
            // Each segment becomes the entry for its level, starting at 0. Example: a path of
            // Name, Parent and [Title] separated by backslashes gives 0:Name, 1:Parent and 2:Title
            // after the bracket step.
            var lines = path.Split(new char[] { '\\' });
            for (int i = 0; i < lines.Length; i++) {
               this.Add(i, lines[i]);
            }
            string lastLine = lines.Last();
            // A last segment wrapped in square brackets has them removed; it must be longer than
            // two characters, so "[]" stays as written.
            if (lastLine.Length > 2 && lastLine[0] == '[' && lastLine[lastLine.Length - 1] == ']') {
               this[lines.Length - 1] = lastLine.Substring(1, lastLine.Length - 2);
            }
         }
         _isPathSetting = false;
         // Notifications swallowed while rebuilding are replaced by a single Reset, so listeners
         // see one change.
         if (_suppressChangedCount > 0) {
            this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
         }
      }

      /// <summary>
      /// Gets the value at the specified level.
      /// </summary>
      /// <param name="level">The level.</param>
      /// <returns>The value at the specified level.</returns>
      public string GetValue(int level) {
         // An exact entry wins, with null read as empty.
         if (this.ContainsKey(level)) {
            if (this[level] != null) {
               return this[level];
            }
            return string.Empty;
         }

         // Otherwise the greatest non-negative key below level supplies the value, so a path keeps
         // applying to deeper levels. Example: keys 0 and 1 with level 4 return the value at 1.
         // DefaultIfEmpty(0) adds key 0 only for an empty dictionary, where ContainsKey(0) then
         // fails and empty is returned.
         var lesserKeys = this.Keys.DefaultIfEmpty(0).Where(x => x >= 0).OrderBy(key => key).Where((key) => key < level);
         if (lesserKeys.Count() == 0) {
            return string.Empty;
         }
         int maxKey = lesserKeys.Last();
         if (this.ContainsKey(maxKey)) {
            if (this[maxKey] != null) {
               return this[maxKey];
            }
            return string.Empty;
         }

         return string.Empty;
      }

      /// <summary>
      /// Returns a string representing this instance.
      /// </summary>
      /// <returns>
      /// The string representing this instance.
      /// </returns>
      public override string ToString() {
         return this.GetPathString();
      }

      /// <summary>
      /// Raises the <see cref="E:System.Collections.ObjectModel.ObservableCollection`1.CollectionChanged" /> event.
      /// </summary>
      /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
      protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
         // Any change invalidates the cached path string before the notification is forwarded or
         // counted.
         _pathString = null;
         if (this._isPathSetting) {
            _suppressChangedCount++;
            return;
         }
         base.OnCollectionChanged(e);
      }

      /// <summary>
      /// Item-level changes follow the same rule as collection changes: clear the cache, count
      /// while SetPath runs, otherwise forward.
      /// </summary>
      protected override void OnItemChanged(ItemChangedEventArgs<ObservableKeyValuePair<int, string>> e) {
         _pathString = null;
         if (this._isPathSetting) {
            _suppressChangedCount++;
            return;
         }
         base.OnItemChanged(e);
      }
   }
}
/// <summary>
/// Plain container for drag details between nodes: the dragged nodes, the anchor node, the column
/// and expression scope, and the source and target row indexes.
/// </summary>
internal class TreeNodeDragEventArgs : EventArgs {
   private C1TreeNode _node;
   private C1TreeNode[] _sourceNodes;
   private C1TreeNode _destinationNode;
   private C1TreeColumn _column;
   private ExpressionScope _scope;
   private int _sourceRowIndex;
   private int _destinationRowIndex;
   public C1TreeNode Node
   {
      get
      {
         return _node;
      }
      set
      {
         _node = value;
      }
   }
    public C1TreeNode[] Nodes
    {
      get
      {
         return _sourceNodes;
      }
      set
      {
         _sourceNodes = value;
      }
   }
    public C1TreeNode AnchorNode
    {
      get
      {
         return _destinationNode;
      }
      set
      {
         _destinationNode = value;
      }
   }
    public C1TreeColumn Column
    {
      get
      {
         return _column;
      }
      set
      {
         _column = value;
      }
   }
    public ExpressionScope Scope
    {
      get
      {
         return _scope;
      }
      set
      {
         _scope = value;
      }
   }
    public int SourceIndex
    {
      get
      {
         return _sourceRowIndex;
      }
      set
      {
         _sourceRowIndex = value;
      }
   }
    public int TargetIndex
    {
      get
      {
         return _destinationRowIndex;
      }
      set
      {
         _destinationRowIndex = value;
      }
   }
}
/// <summary>
/// Two gradient colors plus a BackgroundBrushProvider created for each instance.
/// </summary>
internal class GradientBrushInfo {
    private Color _startColor;
    private Color _endColor;
    public GradientBrushInfo() {
        this.BBProvider = new C1.Framework.BackgroundBrushProvider();
    }
    public C1.Framework.BackgroundBrushProvider BBProvider { get; set; }
    public Color StartColor {
        get { return _startColor; }
        set { _startColor = value; }
    }
    public Color EndColor {
        get { return _endColor; }
        set { _endColor = value; }
    }
}
/// <summary>
/// Two gradient brush settings, both created in the constructor so neither starts null.
/// </summary>
internal class GradientBrushInfoPair {
    private GradientBrushInfo _primary;
    private GradientBrushInfo _secondary;
    public GradientBrushInfoPair() {
        this.Primary = new GradientBrushInfo();
        this.Secondary = new GradientBrushInfo();
    }
    public GradientBrushInfo Primary {
        get { return _primary; }
        set { _primary = value; }
    }
    public GradientBrushInfo Secondary {
        get { return _secondary; }
        set { _secondary = value; }
    }
}
namespace C1.Win.TreeView {
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Windows.Forms.VisualStyles;
   using System.ComponentModel;
   using System.Drawing.Design;
   using C1.Win.TreeView.Localization;

   /// <summary>
   /// Column-header style extending the cell style. Each added property keeps a current value and a
   /// default: ShouldSerialize compares them, Reset copies the default back, and CopySettings can
   /// move the defaults.
   /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public class HeaderStyle : NodeCellStyle {

      /// <summary>
      /// Defaults against which ShouldSerialize and Reset measure each header value; CopySettings
      /// replaces them.
      /// </summary>
      private Font _defaultFont;
      private HorizontalAlignment _defaultHorzAlign;
      private VerticalAlignment _defaultVertAlign;
      private bool _defaultWordWrap;

      private Font _headerFont;
      private HorizontalAlignment _headerHorzAlign;
      private VerticalAlignment _headerVertAlign;
      private bool _headerWordWrap;

      public HeaderStyle()
          : base() {
         // Both the header font and its default begin as the control default font, while the
         // alignment and wrap fields start at their enum and bool defaults.
         _defaultFont = _headerFont = Control.DefaultFont;
      }

      /// <summary>
      /// Gets or sets the font.
      /// </summary>
      [C1Description("HeaderStyle.Font", "Gets or sets the font.")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public Font Font {
         get { return _headerFont; }
         set {
            this.SetProperty(ref _headerFont, value, nameof(Font));
         }
      }
      protected internal bool ShouldSerializeFont() {
         // Font.Equals compares family, size, style, unit and character set, so a font rebuilt
         // with the same values still counts as default.
         return !this.Font.Equals(_defaultFont);
      }
      protected internal void ResetFont() {
         this.Font = this._defaultFont;
      }

      /// <summary>
      /// Gets or sets the horizontal alignment.
      /// </summary>
      [C1Description("HeaderStyle.HorizontalAlign", "Gets or sets the horizontal alignment.")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public HorizontalAlignment HorizontalAlign {
         get { return _headerHorzAlign; }
         set {
            this.SetProperty(ref _headerHorzAlign, value, nameof(HorizontalAlign));
         }
      }
      protected internal bool ShouldSerializeHorizontalAlign() {
         return !this.HorizontalAlign.Equals(_defaultHorzAlign);
      }
      protected internal void ResetHorizontalAlign() {
         this.HorizontalAlign = this._defaultHorzAlign;
      }

      /// <summary>
      /// Gets or sets the vertical alignment.
      /// </summary>
      [C1Description("HeaderStyle.VerticalAlign", "Gets or sets the vertical alignment.")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public VerticalAlignment VerticalAlign {
         get { return _headerVertAlign; }
         set {
            this.SetProperty(ref _headerVertAlign, value, nameof(VerticalAlign));
         }
      }
      protected internal bool ShouldSerializeVerticalAlign() {
         return !this.VerticalAlign.Equals(_defaultVertAlign);
      }
      protected internal void ResetVerticalAlign() {
         this.VerticalAlign = this._defaultVertAlign;
      }

      /// <summary>
      /// Gets or sets whether text should be allowed to wrap.
      /// </summary>
      [C1Description("HeaderStyle.WordWrap", "Gets or sets whether text should be allowed to wrap.")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      public bool WordWrap {
         get { return _headerWordWrap; }
         set {
            this.SetProperty(ref _headerWordWrap, value, nameof(WordWrap));
         }
      }
      protected internal bool ShouldSerializeWordWrap() {
         return !this.WordWrap.Equals(_defaultWordWrap);
      }
      protected internal void ResetWordWrap() {
         this.WordWrap = this._defaultWordWrap;
      }

      /// <summary>
      /// Serialized if the base style or any header property differs from its default.
      /// </summary>
      protected internal override bool ShouldSerialize() {
         return base.ShouldSerialize()
             || ShouldSerializeFont()
             || ShouldSerializeHorizontalAlign()
             || ShouldSerializeVerticalAlign()
             || ShouldSerializeWordWrap();
      }

      /// <summary>
      /// Base values reset first, then each header property returns to its current default through
      /// its setter.
      /// </summary>
      protected internal override void Reset() {
         base.Reset();
         ResetFont();
         ResetHorizontalAlign();
         ResetVerticalAlign();
         ResetWordWrap();
      }

      /// <summary>
      /// Expects style to be a HeaderStyle, as the casts throw otherwise. Only current values are
      /// copied; this object's defaults stay as they were.
      /// </summary>
      internal override void CopyValues(NodeCellStyle style) {
         base.CopyValues(style);
         this.Font = ((HeaderStyle)style).Font;
         this.HorizontalAlign = ((HeaderStyle)style).HorizontalAlign;
         this.VerticalAlign = ((HeaderStyle)style).VerticalAlign;
         this.WordWrap = ((HeaderStyle)style).WordWrap;
      }

      /// <summary>
      /// Records which properties still equal their defaults before the defaults are replaced by
      /// the source style's current values. With resetNotChangedStyles, those properties then take
      /// the new defaults, while changed ones keep their values. Example: a header font left at its
      /// default takes the source's font, whereas a font set explicitly stays and now counts as
      /// non-default.
      /// </summary>
      internal override void CopySettings(NodeCellStyle style, bool resetNotChangedStyles = false) {
         base.CopySettings(style, resetNotChangedStyles);
         var isFontDefault = !ShouldSerializeFont();
         var isHorizontalAlignDefault = !ShouldSerializeHorizontalAlign();
         var isVerticalAlignDefault = !ShouldSerializeVerticalAlign();
         var isWordWrapDefault = !ShouldSerializeWordWrap();

         _defaultFont = ((HeaderStyle)style).Font;
         _defaultHorzAlign = ((HeaderStyle)style).HorizontalAlign;
         _defaultVertAlign = ((HeaderStyle)style).VerticalAlign;
         _defaultWordWrap = ((HeaderStyle)style).WordWrap;
         if (resetNotChangedStyles && isFontDefault) {
            this.ResetFont();
         }
         if (resetNotChangedStyles && isHorizontalAlignDefault) {
            this.ResetHorizontalAlign();
         }
         if (resetNotChangedStyles && isVerticalAlignDefault) {
            this.ResetVerticalAlign();
         }
         if (resetNotChangedStyles && isWordWrapDefault) {
            this.ResetWordWrap();
         }
      }

      /// <summary>
      /// Two header styles are equal when header font, both alignments and wrap match and the base
      /// comparison agrees; the defaults are not compared. Any other object goes to the base
      /// comparison.
      /// </summary>
      public override bool Equals(object obj) {
         if (obj is HeaderStyle) {
            HeaderStyle comp = (HeaderStyle)obj;
            return Equals(Font, comp.Font)
               && VerticalAlign == comp.VerticalAlign
               && WordWrap == comp.WordWrap
               && HorizontalAlign == comp.HorizontalAlign
               && base.Equals(obj);
         }
         return base.Equals(obj);
      }

        public override string ToString() { 
            return "Style of column header"; 
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

      /// <summary>
      /// Writes the fields directly, bypassing SetProperty, and scales the header font and its
      /// default by the same factor so an unchanged font still matches its default. Example: 9pt
      /// with factor 1.5 becomes 13.5pt, keeping family, style, unit and character set.
      /// </summary>
      internal void ScaleFonts(float scaleFactorFont) {
         FontScaleInfo data;
         data.scaleFactorFont = scaleFactorFont;

         _headerFont = new Font(_headerFont.FontFamily, ScaleUIHelperValue(_headerFont.Size, ref data), _headerFont.Style, _headerFont.Unit, _headerFont.GdiCharSet, _headerFont.GdiVerticalFont);
         _defaultFont = new Font(_defaultFont.FontFamily, ScaleUIHelperValue(_defaultFont.Size, ref data), _defaultFont.Style, _defaultFont.Unit, _defaultFont.GdiCharSet, _defaultFont.GdiVerticalFont);
      }

      private static float ScaleUIHelperValue(float value, ref FontScaleInfo data) {
         return value * data.scaleFactorFont;
      }

      /// <summary>
      /// Passed by reference into ScaleUIHelperValue, which multiplies a size by its factor.
      /// </summary>
      private struct FontScaleInfo {
         public float scaleFactorFont;
      }
   }
}
