/*
 * Tests the design-time editors and smart-tag actions of the tree view and check list inside a
 * small in-process designer. Host builds a design surface, logs every closing transaction, and
 * answers as the UI service. Edit finds a property's UITypeEditor and runs it with a Context whose
 * EditorService sends ShowDialog to Host.Dialog. So each test sets Dialog to a callback that
 * inspects or drives the shown form and picks its result. Afterwards the test asserts on the
 * returned value, the component-change notifications and the transaction log. The last tests
 * exercise the display-field form and the expression columns without the designer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using C1.Framework;
using C1.Win.ExpressionEditor;
using C1.Win.TreeView;
using C1.Win.TreeView.Design;
using Xunit;

namespace CompareTool.Tests
{
    public class TreeViewDesignTests
    {
        /// <summary>
        /// The designer host's side: a design surface (designer host, change service, transactions),
        /// a UI service, and the editor service, placed in a form whose Context names the tree as
        /// the column collection editor's form does.
        /// </summary>
        class Host : IServiceProvider, IUIService
        {
            /// <summary>
            /// Designer host of the surface; editors reach it, and its change and transaction
            /// services, through Context.GetService.
            /// </summary>
            public readonly IDesignerHost Designer;
            /// <summary>
            /// One entry per closed transaction, in closing order, as "description: committed" or
            /// "description: cancelled".
            /// </summary>
            public readonly List<string> Transactions = new List<string>();
            /// <summary>
            /// Callback that stands in for every modal dialog; by default any dialog is cancelled,
            /// so an editor run without setup changes nothing.
            /// </summary>
            public Func<Form, DialogResult> Dialog = f => DialogResult.Cancel;

            public Host()
            {
                // The surface takes this Host as its parent provider, so a service the surface
                // lacks falls back to the GetService below, which supplies only IUIService.
                var surface = new DesignSurface(this);
                // Loading a root Form lets CreateComponent site new components and give them
                // designers, which GetDesigner and the editors' transactions need.
                surface.BeginLoad(typeof(Form));
                Designer = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
                // The description is read while the transaction is still closing and its
                // description is still set.
                Designer.TransactionClosing += (s, e) => Transactions.Add(Designer.TransactionDescription + (e.TransactionCommitted ? ": committed" : ": cancelled"));
            }

            /// <summary>
            /// Components made here are sited on the surface, unlike ones made with new, so their
            /// designers and editors can open transactions.
            /// </summary>
            public T Create<T>() where T : IComponent => (T)Designer.CreateComponent(typeof(T));

            /// <summary>
            /// The optional owner is the tree whose editor needs it, for example when the edited
            /// instance is a column or expression info rather than the tree itself.
            /// </summary>
            public object Edit(object instance, string property, C1TreeView owner = null)
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(instance)[property];
                var context = new Context(this, instance);
                // The editor service control is parented by a ContextForm whose Context names the
                // owner tree; the ContextForm itself is never shown.
                new ContextForm { Context = new Context(this, owner) }.Controls.Add(context.Service);
                // The same Context serves as the type descriptor context and the service provider,
                // and the current value is read through the descriptor before editing.
                return ((UITypeEditor)descriptor.GetEditor(typeof(UITypeEditor))).EditValue(context, context, descriptor.GetValue(instance));
            }

            object IServiceProvider.GetService(Type serviceType) => serviceType == typeof(IUIService) ? this : null;
            DialogResult IUIService.ShowDialog(Form form) => Dialog(form);
            IDictionary IUIService.Styles => new Hashtable();
            bool IUIService.CanShowComponentEditor(object component) => false;
            IWin32Window IUIService.GetDialogOwnerWindow() => null;
            void IUIService.SetUIDirty() { }
            bool IUIService.ShowComponentEditor(object component, IWin32Window parent) => false;
            /// <summary>
            /// Errors shown by an editor are thrown, so an editor that reports a failure fails the
            /// test instead of passing quietly.
            /// </summary>
            void IUIService.ShowError(string message) => throw new InvalidOperationException(message);
            void IUIService.ShowError(Exception ex) => throw ex;
            void IUIService.ShowError(Exception ex, string message) => throw ex;
            void IUIService.ShowMessage(string message) { }
            void IUIService.ShowMessage(string message, string caption) { }
            DialogResult IUIService.ShowMessage(string message, string caption, MessageBoxButtons buttons) => DialogResult.OK;
            bool IUIService.ShowToolWindow(Guid toolWindow) => false;
        }

        class ContextForm : Form
        {
            public ITypeDescriptorContext Context { get; set; }
        }

        /// <summary>
        /// A Control, so it can be added to ContextForm; drop-downs do nothing, and dialogs go to
        /// the host's callback.
        /// </summary>
        class EditorService : Control, IWindowsFormsEditorService
        {
            public Host Host;
            public DialogResult ShowDialog(Form dialog) => Host.Dialog(dialog);
            public void DropDownControl(Control control) { }
            public void CloseDropDown() { }
        }

        class Context : ITypeDescriptorContext
        {
            readonly Host _host;
            public readonly EditorService Service;

            public Context(Host host, object instance)
            {
                _host = host;
                Instance = instance;
                Service = new EditorService { Host = host };
            }

            public object Instance { get; }
            public IContainer Container => null;
            public PropertyDescriptor PropertyDescriptor => null;
            /// <summary>
            /// The editor service comes from here; every other request goes to the designer host,
            /// which provides the change service and transactions.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? Service : _host.Designer.GetService(serviceType);
            /// <summary>
            /// Always allows the change to proceed.
            /// </summary>
            public bool OnComponentChanging() => true;
            public void OnComponentChanged() { }
        }

        /// <summary>
        /// Depth-first listing of a control and all its descendants, the control itself first.
        /// </summary>
        static IEnumerable<Control> All(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));

        /// <summary>
        /// Clicks the first button with the given text anywhere in the form; First throws if there
        /// is none.
        /// </summary>
        static void Click(Form form, string text) => All(form).OfType<Button>().First(b => b.Text == text).PerformClick();

        [Fact]
        public void CheckImageListEditorsCopyTheDialogsImagesIntoTheTreesListOnOk()
        {
            var host = new Host();
            var tree = host.Create<C1TreeView>();
            // The tree's check image list starts with one image.
            tree.CheckImageList.Images.Add(new Bitmap(16, 16));
            host.Dialog = f =>
            {
                // The dialog works on its own copy of the images, keyed by state name, so the
                // tree's single image appears as "Unchecked".
                var images = ((CheckImageListForm)f).DisplayImageList;
                Assert.Equal(new[] { "Unchecked" }, images.Images.Keys.Cast<string>());
                images.Images.Add("Checked", new Bitmap(16, 16));
                return DialogResult.OK;
            };
            // Kept to show the editor returns the same ImageList instance it edited.
            var list = tree.CheckImageList;
            var changed = new List<int>();
            ((IComponentChangeService)host.Designer.GetService(typeof(IComponentChangeService))).ComponentChanged += (s, e) => changed.Add(tree.CheckImageList.Images.Count);
            Assert.Same(list, host.Edit(tree, "CheckImageList"));
            Assert.Equal(new[] { "Unchecked", "Checked" }, tree.CheckImageList.Images.Keys.Cast<string>());
            // The designer hears of the change once the images are in.
            Assert.Equal(new[] { 2 }, changed);

            // Clearing the dialog's copy and cancelling leaves the tree's two images alone.
            host.Dialog = f => { ((CheckImageListForm)f).DisplayImageList.Images.Clear(); return DialogResult.Cancel; };
            host.Edit(tree, "CheckImageList");
            Assert.Equal(2, tree.CheckImageList.Images.Count);

            // The check list uses its own editor, which shows up under a different name in the
            // transaction log.
            var checkList = host.Create<C1CheckList>();
            host.Dialog = f => { ((CheckImageListForm)f).DisplayImageList.Images.Add("Unchecked", new Bitmap(16, 16)); return DialogResult.OK; };
            host.Edit(checkList, "CheckImageList");
            Assert.Single(checkList.CheckImageList.Images);
            // Each edit opens one transaction: OK commits it and Cancel cancels it.
            Assert.Equal(new[] { "Edit CheckImageListEditor: committed", "Edit CheckImageListEditor: cancelled", "Edit CheckListCheckImageListEditor: committed" }, host.Transactions);
        }

        [Fact]
        public void SmartTagItemsCheckAllNodesAndEditColumnsInTheDesigner()
        {
            var host = new Host();
            var tree = host.Create<C1TreeView>();
            tree.Nodes.Add("a").Nodes.Add("b");
            // The first action list of the tree's designer carries the smart-tag items.
            var actions = ((ComponentDesigner)host.Designer.GetDesigner(tree)).ActionLists[0];
            var items = actions.GetSortedActionItems().Cast<DesignerActionMethodItem>().ToList();
            Assert.Equal(new[] { "Edit Nodes...", "Edit Columns...", "Check All", "Uncheck All", "About C1TreeView" }, items.Select(i => i.DisplayName));
            Assert.Equal(new[] { "Edit", "Edit", "CheckBoxes", "CheckBoxes", "Information" }, items.Select(i => i.Category));
            // The designer host invokes an item's method by its name.
            Action<DesignerActionMethodItem> invoke = item => actions.GetType().GetMethod(item.MemberName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(actions, null);

            // Check All reaches the nested node "b" as well as the top node "a".
            invoke(items[2]);
            Assert.True(tree.Nodes[0].Checked && tree.Nodes[0].Nodes[0].Checked);
            invoke(items[3]);
            Assert.False(tree.Nodes[0].Nodes[0].Checked);

            // The form is shown modelessly so its buttons can be clicked; OK sets the form's
            // DialogResult, which is returned as if ShowDialog had ended.
            host.Dialog = f =>
            {
                f.Show();
                Click(f, "Add");
                Click(f, "OK");
                f.Hide();
                return f.DialogResult;
            };
            // Edit Columns: Add makes one column, whose default header text is "Column".
            invoke(items[1]);
            Assert.Equal("Column", tree.Columns.Single().HeaderText);
            // Only the two check actions leave entries in the log; the columns edit adds none.
            Assert.Equal(new[] { "Check All: committed", "Uncheck All: committed" }, host.Transactions);
        }

        [Fact]
        public void DisplayFieldNameEditorEditsTheFieldChainInItsDialog()
        {
            var host = new Host();
            var tree = host.Create<C1TreeView>();
            // The leading separator puts the first level on the source's items and the second
            // level on each item's Lines.
            tree.BindingInfo.DataMember = "\\Lines";
            tree.BindingInfo.DataSource = new List<Order>();
            var column = tree.Columns.Add("Col");
            // Current value names a field only for the first level.
            column.DisplayFieldName = "Name";
            host.Dialog = f =>
            {
                // The dialog holds one inner tree with one node per level; the first top node's
                // first child is the second level.
                var inner = All(f).OfType<C1TreeView>().Single();
                var leaf = inner.Nodes[0].Nodes[0];
                // Editing column 0 of that node opens a combo box listing the fields of that
                // level.
                Assert.True(inner.BeginEdit(leaf, 0));
                var combo = inner.Controls.OfType<ComboBox>().Single();
                // The second level lists the members of the items of the first level's Lines.
                Assert.Equal(new object[] { "Name", "Qty", "Price", "Lines", C1TreeView.ToStringPlaceHolder, "" }, combo.Items.Cast<DictionaryEntry>().Select(d => d.Key));
                // Index 1 is "Qty", so the chain becomes "Name\Qty".
                combo.SelectedIndex = 1;
                inner.EndEdit(false);
                Assert.Equal("Name\\Qty", ((DisplayFieldNameForm)f).GetDisplayFieldName());

                // The Up button of the second level swaps it with the first.
                var presenter = inner.Columns[1].CustomContentPresenter;
                presenter.Node = leaf;
                // The presenter needs bounds before Layout can place its buttons.
                presenter.Bounds = new Rectangle(0, 0, 48, 16);
                using (var g = Graphics.FromImage(new Bitmap(1, 1)))
                {
                    presenter.Layout(g);
                }
                // Child 1 of the presenter's row panel is the Up button.
                var up = ((RowPanel)presenter.Child).Children[1];
                // A point just inside the button's top-left corner counts as a click on it.
                Assert.True(presenter.PerformClick(new Point(up.Bounds.X + 1, up.Bounds.Y + 1)));
                return DialogResult.OK;
            };
            var changed = new List<string>();
            ((IComponentChangeService)host.Designer.GetService(typeof(IComponentChangeService))).ComponentChanged += (s, e) => changed.Add(column.DisplayFieldName);
            // Edit returns the old value "Name", while the column itself now holds the swapped
            // chain "Qty\Name".
            Assert.Equal("Name", host.Edit(column, "DisplayFieldName", tree));
            Assert.Equal("Qty\\Name", column.DisplayFieldName);
            // The change is announced once, after the new value is in place.
            Assert.Equal(new[] { "Qty\\Name" }, changed);
            Assert.Equal(new[] { "Edit DisplayFieldName of Col: committed" }, host.Transactions);
        }

        [Fact]
        public void DisplayFieldNameFormListsTheColumnsOfABoundTable()
        {
            var table = new DataTable("Orders");
            table.Columns.Add("Name");
            table.Columns.Add("Qty", typeof(int));
            var tree = new C1TreeView();
            tree.BindingInfo.DataSource = table;
            // The form can be built directly from a tree and a current name, here empty, with no
            // designer.
            using (var form = new DisplayFieldNameForm(tree, ""))
            {
                var inner = All(form).OfType<C1TreeView>().Single();
                Assert.True(inner.BeginEdit(inner.Nodes[0], 0));
                // A bound DataTable lists its columns in order, then the ToString placeholder and
                // an empty entry.
                Assert.Equal(new object[] { "Name", "Qty", C1TreeView.ToStringPlaceHolder, "" }, inner.Controls.OfType<ComboBox>().Single().Items.Cast<DictionaryEntry>().Select(d => d.Key));
            }
        }

        [Fact]
        public void ExpressionEditorReturnsTheDialogsExpressionsAndNullForNone()
        {
            var host = new Host();
            var tree = host.Create<C1TreeView>();
            var info = tree.Columns.Add("Total").ExpressionInfo;
            info.Expressions = new[] { "Qty" };
            host.Dialog = f =>
            {
                // The dialog shows one grid row per expression.
                var grid = All(f).OfType<DataGridView>().Single();
                Assert.Equal("Qty", grid.Rows[0].Cells[0].Value);
                grid.Rows[0].Cells[0].Value = "Qty * 2";
                return DialogResult.OK;
            };
            Assert.Equal(new[] { "Qty * 2" }, host.Edit(info, "Expressions", tree));

            // With every row removed, the editor returns null rather than an empty array.
            host.Dialog = f => { All(f).OfType<DataGridView>().Single().Rows.RemoveAt(0); return DialogResult.OK; };
            Assert.Null(host.Edit(info, "Expressions", tree));
            // Cancel returns the unchanged expressions; each edit still opens and closes its own
            // transaction.
            host.Dialog = f => DialogResult.Cancel;
            Assert.Equal(new[] { "Qty" }, host.Edit(info, "Expressions", tree));
            Assert.Equal(new[] { "Edit ExpressionEditor: committed", "Edit ExpressionEditor: committed", "Edit ExpressionEditor: cancelled" }, host.Transactions);
        }

        /// <summary>
        /// Lines has the same type as its owner, so a data member path can descend through it level
        /// after level.
        /// </summary>
        public class Order
        {
            public string Name { get; set; }
            public int Qty { get; set; }
            public decimal Price { get; set; }
            public List<Order> Lines { get; } = new List<Order>();
        }

        [Fact]
        public void ExpressionColumnShowsValuesComputedPerNodeAndFollowsItsExpressions()
        {
            var tree = new C1TreeView();
            tree.Columns.Add("Name").DisplayFieldName = "Name";
            var total = tree.Columns.Add("Total");
            total.DisplayFieldName = "Total";
            // First level binds the two orders; the second level binds each order's Lines.
            tree.BindingInfo.DataMember = "\\Lines";
            tree.BindingInfo.DataSource = new List<Order>
            {
                new Order { Name = "a", Qty = 2, Price = 1.5m, Lines = { new Order { Qty = 7 } } },
                new Order { Name = "b", Qty = 3, Price = 2m },
            };
            // One expression per level: "a" gives 2 * 1.5 = 3, "b" gives 3 * 2 = 6, and a's line
            // at the second level gives 7 + 100 = 107.
            total.ExpressionInfo.Expressions = new[] { "Qty * Price", "Qty + 100" };
            Assert.Equal(new object[] { 3m, 6m }, tree.Nodes.Select(n => n[1]));
            Assert.Equal(107, tree.Nodes[0].Nodes[0][1]);

            // One expression now serves every level: "a" + 2 = "a2", "b" + 3 = "b3", and the line,
            // whose Name is null, gives "7".
            total.ExpressionInfo.Expressions = new[] { "Name + Qty" };
            Assert.Equal(new object[] { "a2", "b3" }, tree.Nodes.Select(n => n[1]));
            Assert.Equal("7", tree.Nodes[0].Nodes[0][1]);

            // Cancelling the expression editor of one level keeps its expression.
            total.ExpressionInfo.Mode = ExpressionMode.CellBuilder;
            total.ExpressionInfo.TargetDataColumnIndex = 0;
            // Editing opens a single modal form with this title, which is closed without
            // accepting.
            Assert.Equal(new[] { "Edit expression of column Total" }, FormDriver.WhenModal(() => tree.TreeModel.VirtualNodesFormatting.EditColumnExpressions(total), f => f.Text));
            Assert.Equal(new[] { "Name + Qty" }, total.ExpressionInfo.Expressions);
            Assert.Equal("7", tree.Nodes[0].Nodes[0][1]);

            var changes = 0;
            total.ExpressionChanged += (s, e) => changes++;
            // Changing ExpandLastExpression raises ExpressionChanged exactly once.
            total.ExpressionInfo.ExpandLastExpression = true;
            Assert.Equal(1, changes);

            // With no expressions the column shows empty strings.
            total.ExpressionInfo.Expressions = null;
            Assert.Equal(new object[] { "", "" }, tree.Nodes.Select(n => n[1]));

            // A new data member and data source reach the editor of every level.
            var editors = new[] { 0, 1 }.Select(i => (ExpressionEditorCollection)tree.TreeModel.VirtualNodesFormatting.GetEditorAt(i).EditorInstance).ToList();
            // The new path is split by level: "Orders" for the first editor and "Parts" for the
            // second.
            tree.BindingInfo.DataMember = "Orders\\Parts";
            Assert.Equal(new[] { "Orders", "Parts" }, editors.Select(e => e.DataMember));
            var orders = new List<Order>();
            tree.BindingInfo.DataSource = orders;
            Assert.All(editors, e => Assert.Same(orders, e.DataSource));
        }
    }
}
