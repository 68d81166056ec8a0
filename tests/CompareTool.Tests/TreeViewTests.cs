/*
 * Tests the runtime behavior of the tree view and check list with no designer involved. It covers
 * node collections and how they move nodes, expand and collapse events, check cascading up and
 * down, selection, and values read and written for unbound and bound nodes. It also checks
 * per-cell styles and the check list's binding. Tree builds a tree with one column per display
 * field name, and Names reads each node's own value as a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.TreeView;
using Xunit;

namespace CompareTool.Tests
{
    public class TreeViewTests
    {
        public class Item
        {
            public string Name { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// Has no setter, so it is always 0; the check list test relies on that value.
            /// </summary>
            public int Id { get; }
            public bool Done { get; set; }
            public List<Item> Children { get; } = new List<Item>();
        }

        /// <summary>
        /// Each column's header text and display field name are the same string.
        /// </summary>
        static C1TreeView Tree(params string[] displayFieldNames)
        {
            var tree = new C1TreeView();
            foreach (string name in displayFieldNames)
            {
                tree.Columns.Add(name).DisplayFieldName = name;
            }
            return tree;
        }

        /// <summary>
        /// GetValue with no column reads the node's own value, the object or text the node was made
        /// with.
        /// </summary>
        static string[] Names(C1TreeNodeCollection nodes) => nodes.Select(n => (string)n.GetValue()).ToArray();

        [Fact]
        public void NodeTreeIsBuiltAndRearrangedWithCollectionEvents()
        {
            var tree = Tree();
            var expanded = new List<object>();
            tree.Expanded += (s, e) => expanded.Add(e.Node.GetValue());
            var a = new C1TreeNode("A");
            a.Nodes.Add("A1").Nodes.Add("A11");
            tree.Nodes.Add(a);
            tree.Nodes.Add("B");
            tree.Nodes.Add("C");
            // The detached subtree got the tree's model when it was added.
            a.Nodes[0].Nodes[0].Expanded = true;
            Assert.Equal(new object[] { "A11" }, expanded);
            // Level counts from 0 at the top, so the grandchild is at level 2.
            Assert.Equal(2, a.Nodes[0].Nodes[0].Level);

            var events = new List<NotifyCollectionChangedEventArgs>();
            tree.Nodes.CollectionChanged += (s, e) => events.Add(e);
            // A is already at index 0, so it is removed first and then added at index 2 of the
            // shortened list: [A,B,C] becomes [B,C,A], raising Remove then Add.
            tree.Nodes.Insert(2, a);
            Assert.Equal(new[] { "B", "C", "A" }, Names(tree.Nodes));
            Assert.Equal(new[] { NotifyCollectionChangedAction.Remove, NotifyCollectionChangedAction.Add }, events.Select(e => e.Action).ToArray());
            Assert.Equal(2, events[1].NewStartingIndex);

            events.Clear();
            // Move takes B out of [B,C,A], leaving [C,A], and inserts it at 2, giving [C,A,B] with
            // a single Move event.
            tree.Nodes.Move(0, 2);
            Assert.Equal(new[] { "C", "A", "B" }, Names(tree.Nodes));
            Assert.Equal(NotifyCollectionChangedAction.Move, events.Single().Action);

            // An out-of-range index throws and leaves all three nodes in place.
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.Nodes.RemoveAt(5));
            Assert.Equal(3, tree.Nodes.Count);

            // Moving a node under another of the same tree takes it out of its old collection.
            tree.Nodes[0].Nodes.Add(a);
            Assert.Equal(new[] { "C", "B" }, Names(tree.Nodes));
            Assert.Same(tree.Nodes[0], a.ParentCollection.Parent);

            events.Clear();
            // Clearing raises one Reset; C, which now holds A, is detached, so A's grandparent
            // collection is null.
            tree.Nodes.Clear();
            Assert.Equal(NotifyCollectionChangedAction.Reset, events.Single().Action);
            Assert.Null(a.ParentCollection.Parent.ParentCollection);
        }

        [Fact]
        public void AddRangeAndTheIListIndexerMoveNodesIntoTheCollection()
        {
            var tree = Tree();
            var a = tree.Nodes.Add("A");
            var b = tree.Nodes.Add("B");
            var a1 = a.Nodes.Add("A1");
            a.Nodes.Add("A2");
            // AddRange moves the nodes out of a.Nodes while keeping their order, leaving a.Nodes
            // empty.
            b.Nodes.AddRange(a.Nodes);
            Assert.Equal(new[] { "A1", "A2" }, Names(b.Nodes));
            Assert.Empty(a.Nodes);
            Assert.Same(b.Nodes, a1.ParentCollection);

            var expanded = new List<object>();
            tree.Expanded += (s, e) => expanded.Add(e.Node.GetValue());
            ((IList)tree.Nodes)[0] = a1;
            Assert.Equal(new[] { "A1", "B" }, Names(tree.Nodes));
            Assert.Equal(new[] { "A2" }, Names(b.Nodes));
            Assert.Equal(0, a1.Level);
            Assert.Null(a.ParentCollection);
            var c = new C1TreeNode("C");
            ((IList)tree.Nodes)[1] = c;
            c.Expanded = true;
            Assert.Equal(new object[] { "C" }, expanded);
        }

        [Fact]
        public void ExpandAndCollapseRaiseEventsAndACancelledExpandKeepsTheNodeCollapsed()
        {
            var tree = Tree();
            var p = tree.Nodes.Add("P");
            var child = p.Nodes.Add("C");
            child.Nodes.Add("G");
            var log = new List<string>();
            // Expanding P is always cancelled; every other node may expand.
            tree.Expanding += (s, e) => { log.Add("expanding " + e.Node.GetValue()); e.Cancel = e.Node == p; };
            tree.Expanded += (s, e) => log.Add("expanded " + e.Node.GetValue());
            tree.Collapsing += (s, e) => log.Add("collapsing " + e.Node.GetValue());
            tree.Collapsed += (s, e) => log.Add("collapsed " + e.Node.GetValue());

            // The cancel keeps P itself collapsed, yet the recursive expand still reaches C and G,
            // as the log shows.
            p.Expand(true);
            Assert.False(p.Expanded);
            Assert.True(child.Expanded);

            child.Collapse();
            // The second Collapse raises nothing because C is already collapsed.
            child.Collapse();
            Assert.Equal(new[] { "expanding P", "expanding C", "expanded C", "expanding G", "expanded G", "collapsing C", "collapsed C" }, log);
        }

        [Fact]
        public void CheckingCascadesDownAndRollsUpToParentsAndTheHeader()
        {
            var tree = Tree();
            // With AutoCheckChildNodes, checking a node checks its descendants and parents show
            // the combined state.
            tree.AutoCheckChildNodes = true;
            var p = tree.Nodes.Add("P");
            var a = p.Nodes.Add("A");
            var b = p.Nodes.Add("B");
            var a1 = a.Nodes.Add("A1");
            var other = tree.Nodes.Add("Q");

            // A and A1 become checked, B is not, so P and then the header are indeterminate.
            a.Checked = true;
            Assert.Equal(CheckState.Checked, a1.CheckState);
            Assert.Equal(CheckState.Indeterminate, p.CheckState);
            Assert.Equal(CheckState.Indeterminate, tree.HeaderCheckBox.CheckState);

            // With A and B both checked, P is checked; checking Q as well makes every top node
            // checked, so the header is checked.
            b.Checked = true;
            Assert.Equal(CheckState.Checked, p.CheckState);
            other.Checked = true;
            Assert.Equal(CheckState.Checked, tree.HeaderCheckBox.CheckState);

            // Unchecking P clears A, A1 and B, but Q stays checked, so the header turns
            // indeterminate again.
            p.Checked = false;
            Assert.All(new[] { a, a1, b }, n => Assert.False(n.Checked));
            Assert.Equal(CheckState.Indeterminate, tree.HeaderCheckBox.CheckState);
        }

        [Fact]
        public void DisabledNodesAndCancelledChangesKeepTheirCheckState()
        {
            var tree = Tree();
            var p = tree.Nodes.Add("P");
            var c = p.Nodes.Add("C");
            // Disabling P disables C too, and a disabled node ignores Checked.
            p.Enabled = false;
            Assert.False(c.Enabled);
            c.Checked = true;
            Assert.False(c.Checked);

            p.Enabled = true;
            // Cancelling CheckStateChanging keeps the old state on an enabled node.
            tree.CheckStateChanging += (s, e) => e.Cancel = true;
            c.Checked = true;
            Assert.False(c.Checked);
        }

        [Fact]
        public void HeaderCheckBoxChecksAndUnchecksAllTopLevelNodes()
        {
            var tree = Tree();
            var a = tree.Nodes.Add("A");
            var b = tree.Nodes.Add("B");
            var changes = new List<string>();
            tree.HeaderCheckBox.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            // One header change checks every top node and raises a single CheckState notification.
            tree.HeaderCheckBox.Checked = true;
            Assert.True(a.Checked && b.Checked);
            Assert.Equal(new[] { "CheckState" }, changes);

            tree.HeaderCheckBox.CheckState = CheckState.Unchecked;
            Assert.False(a.Checked || b.Checked);
        }

        [Fact]
        public void SelectingANodeDeselectsTheOthersAndDisabledNodesAreNotSelected()
        {
            var tree = Tree();
            var a = tree.Nodes.Add("A");
            var b = tree.Nodes.Add("B");
            var c = tree.Nodes.Add("C");
            a.Selected = true;
            // Only one node is selected at a time, so selecting B deselects A.
            b.Selected = true;
            Assert.False(a.Selected);
            Assert.True(b.Selected);

            c.Enabled = false;
            // A disabled node cannot be selected, and the attempt leaves B selected.
            c.Selected = true;
            Assert.False(c.Selected);
            Assert.True(b.Selected);

            tree.Nodes.Remove(b);
            // Once removed, B is no longer deselected when another node is selected.
            a.Selected = true;
            Assert.True(b.Selected);
        }

        [Fact]
        public void UnboundValuesFollowTheDisplayFieldNamePerLevel()
        {
            // "Name\Title" reads Name at level 0 and Title at level 1; the second column reads Id.
            var tree = Tree("Name\\Title", "Id");
            var top = tree.Nodes.Add(new Item { Name = "n0", Title = "t0" });
            var child = top.Nodes.Add(new Item { Name = "n1", Title = "t1" });
            var plain = tree.Nodes.Add("text");

            Assert.Equal("n0", top.GetValue(0));
            Assert.Equal("t1", child[0]);
            // A string node has no Name field, so the cell reads as empty.
            Assert.Equal("", plain.GetValue(0));
            // Id has no setter, so its column is read-only.
            Assert.True(top.IsReadOnly(1));
            // Only columns 0 and 1 exist.
            Assert.Throws<IndexOutOfRangeException>(() => top.GetValue(2));

            // Writing at level 1 goes to Title, the field that level displays.
            child.SetValue("renamed", 0);
            Assert.Equal("renamed", ((Item)child.GetValue()).Title);

            // With no display field name, the cell value is the node's own value.
            tree.Columns[0].DisplayFieldName = null;
            plain.SetValue("new text", 0);
            Assert.Equal("new text", plain.GetValue(0));
        }

        [Fact]
        public void BoundNodesReadAndWriteRowsIncludingCheckedAndDisabledFields()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("ParentId", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Done", typeof(bool));
            table.Columns.Add("Locked", typeof(bool));
            table.Rows.Add(1, null, "root", false, false);
            table.Rows.Add(2, 1, "child", true, false);
            table.Rows.Add(3, 1, "locked", false, true);
            var tree = Tree("Name");
            // KeyField and ParentKeyField build the hierarchy: row 1 has no parent and becomes the
            // only root, and rows 2 and 3 become its children.
            tree.BindingInfo.KeyField = "Id";
            tree.BindingInfo.ParentKeyField = "ParentId";
            tree.BindingInfo.CheckedFieldName = "Done";
            tree.BindingInfo.DisabledFieldName = "Locked";
            tree.BindingInfo.DataSource = table;

            var root = tree.Nodes.Single();
            Assert.Equal(new object[] { "child", "locked" }, root.Nodes.Select(n => n[0]));
            Assert.True(root.Nodes[0].Checked);
            Assert.False(root.Nodes[1].Enabled);

            // Edits write back to the rows: the rename reaches Name and root's check reaches Done,
            // while the disabled "locked" row keeps Done false.
            root.Nodes[0][0] = "renamed";
            root.Checked = true;
            root.Nodes[1].Checked = true;
            Assert.Equal("renamed", table.Rows[1]["Name"]);
            Assert.Equal(true, table.Rows[0]["Done"]);
            Assert.Equal(false, table.Rows[2]["Done"]);

            // A row added by others remakes the nodes; the nodes' own writes did not.
            table.Rows.Add(4, null, "second", false, false);
            Assert.Equal(new object[] { "root", "second" }, tree.Nodes.Select(n => n[0]));
            var added = new C1TreeNode("kept");
            tree.Nodes.Add(added);
            // In bound mode, SetValue on a node added by hand is ignored.
            added.SetValue("ignored in bound mode");
            Assert.Equal("kept", added.GetValue());

            // An empty disabled field reads as enabled.
            table.Rows.Add(5, null, "open", false, null);
            Assert.True(tree.Nodes[2].Enabled);
        }

        [Fact]
        public void ChildrenOfBoundObjectsComeFromTheDataMemberPath()
        {
            var parent = new Item { Name = "p", Children = { new Item { Name = "c", Children = { new Item { Name = "g" } } } } };
            var tree = Tree("Name");
            // The same member name is followed at every level, so the grandchild "g" appears at
            // level 2.
            tree.BindingInfo.DataMember = "\\Children";
            tree.BindingInfo.DataSource = new List<Item> { parent };
            Assert.Equal("g", tree.Nodes[0].Nodes[0].Nodes[0][0]);
        }

        [Fact]
        public void CellStyleSetByApplyNodeCellStylesOverridesOnlyThatCell()
        {
            var tree = Tree("Name");
            var a = tree.Nodes.Add(new Item { Name = "a" });
            var b = tree.Nodes.Add(new Item { Name = "b" });
            // Gray only for node A; node B gets the tree's default fore color.
            tree.ApplyNodeCellStyles += (s, e) => e.NodeCellStyles.Default.ForeColor = e.Node == a ? Color.Gray : tree.Styles.Default.ForeColor;
            tree.RaiseApplyNodeCellStyles(a, 0);
            tree.RaiseApplyNodeCellStyles(b, 0);
            // Changed after the handler ran, so the cells still inherit it.
            tree.Styles.Default.BackColor = Color.Yellow;

            // A's cell keeps its own Gray but inherits the tree's Yellow back color.
            Assert.Equal(Color.Gray, a.GetCellStyles(0).Default.ForeColor);
            Assert.Equal(Color.Yellow, a.GetCellStyles(0).Default.BackColor);
            tree.Styles.Default.ForeColor = Color.Blue;
            // B's cell follows later changes to the tree's default, as the column's style does.
            Assert.Equal(Color.Blue, b.GetCellStyles(0).Default.ForeColor);
            Assert.Equal(Color.Blue, tree.Columns[0].GetStyle().Default.ForeColor);
        }

        [Fact]
        public void CheckListBindsItsItemsThroughCheckListBindingInfo()
        {
            var list = new C1CheckList();
            var changes = new List<string>();
            list.BindingInfo.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            list.BindingInfo.DisplayMemberPath = "Name";
            // Assigning the same value again raises nothing; each actual change raises
            // PropertyChanged.
            list.BindingInfo.DisplayMemberPath = "Name";
            list.BindingInfo.ValueMemberPath = null;
            list.BindingInfo.ValueMemberPath = "Id";
            list.BindingInfo.CheckedMemberPath = "Done";
            var items = new List<Item> { new Item { Name = "x" }, new Item { Name = "y", Done = true } };
            list.BindingInfo.DataSource = items;
            Assert.Equal(new[] { "DisplayMemberPath", "ValueMemberPath", "ValueMemberPath", "CheckedMemberPath", "DataSource" }, changes);

            Assert.Equal(new[] { false, true }, list.Items.Select(i => i.Checked));
            // Value comes from Id, which is always 0.
            Assert.Equal(0, list.Items[0].Value);
            C1CheckListItem checkedItem = null;
            list.ItemCheckedChanged += (s, e) => checkedItem = e.Item;
            // Checking an item writes Done back to its source object and raises ItemCheckedChanged
            // with that item.
            list.Items[0].Checked = true;
            Assert.True(items[0].Done);
            Assert.Equal(list.Items[0], checkedItem);
        }
    }
}
