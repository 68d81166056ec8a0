/*
 * Dialog that edits a DisplayFieldName as a chain of nodes in its own C1TreeView, one node per
 * level of a backslash-separated path. InitTree builds the chain from the incoming path and adds a
 * grey trailing leaf that copies the last level's value. GetDisplayFieldName walks the first-child
 * chain back into a path and leaves that leaf out. Starting a cell edit fills the combo box with
 * field names from the owner tree's data source for that node's level, and finishing an edit keeps
 * the trailing leaf in place. Row buttons from NodeButtonPresenter reorder or delete levels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Framework;
using System.Reflection;
using System.Linq;
using C1.Win.TreeView.Localization;
using System.Collections;

namespace C1.Win.TreeView.Design
{
    partial class DisplayFieldNameForm : Form
    {
        /// <summary>
        /// Designed tree whose BindingInfo supplies the data source and the backslash-separated
        /// DataMember used to build the field list.
        /// </summary>
        private C1TreeView _ownerTree;
        /// <summary>
        /// Member whose fields currently fill the combo DataMap. It is null until the first edit,
        /// so the first edit always builds a map.
        /// </summary>
        private string _lastMember;

        /// <summary>
        /// Initializes new instance of DisplayFieldNameForm.
        /// </summary>
        /// <param name="tv">Tree holds data for displaying data.</param>
        /// <param name="displayFieldName">Current DisplayFieldName.</param>
        public DisplayFieldNameForm(C1TreeView tv, string displayFieldName)
        {
            // InitializeComponent must run before localization and InitTree, because both work on
            // the controls it creates.
            _ownerTree = tv;
            InitializeComponent();
            C1.Win.Localization.StringsManager.LocalizeControl(typeof(DesignStrings), this, "Forms.DisplayFieldNameForm");

            InitTree(displayFieldName);
        }

        /// <summary>
        /// Returns edited DisplayFieldName.
        /// </summary>
        /// <returns></returns>
        public string GetDisplayFieldName()
        {
            List<string> nodeValues = new List<string>();
            C1TreeNodeCollection nodes = c1TreeView1.Nodes;
            // Only nodes that have children are collected, so the trailing leaf is dropped. The
            // chain Name > Title > Title(leaf) gives "Name\Title", and a lone empty leaf gives an
            // empty string.
            while (nodes.Count > 0 && nodes[0].Nodes.Count > 0)
            {
                nodeValues.Add(nodes[0].GetValue(0).ToString());
                nodes = nodes[0].Nodes;
            }

            return string.Join("\\", nodeValues);
        }

        private void InitTree(string displayFieldName)
        {
            C1TreeView tree = c1TreeView1;
            // Selected and hot-selected states reuse the default colors, so a selected row is not
            // highlighted.
            tree.Styles.Selected.BackColor = tree.Styles.Default.BackColor;
            tree.Styles.Selected.ForeColor = tree.Styles.Default.ForeColor;
            tree.Styles.HotSelected.BackColor = tree.Styles.Default.BackColor;
            tree.Styles.HotSelected.ForeColor = tree.Styles.Default.ForeColor;
            tree.Styles.UnfocusedSelected.BackColor = tree.Styles.Default.BackColor;
            tree.Styles.UnfocusedSelected.ForeColor = tree.Styles.Default.ForeColor;

            tree.AllowEditing = true;

            tree.Columns.Clear();
            tree.Columns.Add("FieldName");
            tree.Columns[0].HeaderText = DesignStrings.FieldNameColumnName;
            tree.Columns[0].EditorType = C1TreeViewEditorType.ComboBox;
            tree.Columns[0].AutoWidth = false;
            tree.Columns[0].Width = 300;

            tree.Columns.Add("Actions");
            tree.Columns[1].Width = 32;
            tree.Columns[1].HeaderText = string.Empty;
            tree.Columns[1].CustomContentPresenter = new NodeButtonPresenter();

            List<string> values = new List<string>();
            if (!string.IsNullOrEmpty(displayFieldName))
                values = displayFieldName.Split('\\').ToList();

            C1TreeNodeCollection nodes = tree.Nodes;
            // Each new node is the only one in its collection, so index 0 is the node just added;
            // "A\B" builds A > B.
            foreach (string s in values)
            {
                nodes.Add(s);
                nodes = nodes[0].Nodes;
            }
            // After the loop, nodes is the child list of the last level. The leaf copies that
            // level's value, or is empty at the root when the path had no levels.
            if (nodes.Parent != null)
                nodes.Add(nodes.Parent.GetValue(0));
            else nodes.Add(string.Empty);

            tree.CellBeginEdit += new C1TreeViewNodeCellCancelEventHandler(Tree_CellBeginEdit);
            tree.CellEndEdit += new C1TreeViewNodeCellEventHandler(Tree_CellEndEdit);
            tree.ApplyNodeCellStyles += new C1TreeViewNodeCellStylesEventHandler(Tree_ApplyNodeCellStyles);

            tree.ExpandAll();
        }

        private void Tree_ApplyNodeCellStyles(object sender, C1TreeViewNodeCellStylesEventArgs e)
        {
            // Leaves are grey to mark the trailing placeholder; every other node uses the default
            // color.
            if (!e.Node.HasChildren)
                e.NodeCellStyles.Default.ForeColor = Color.Gray;
            else e.NodeCellStyles.Default.ForeColor = c1TreeView1.Styles.Default.ForeColor;
        }

        private void Tree_CellBeginEdit(object sender, C1TreeViewNodeCellCancelEventArgs e)
        {
            // The owner's DataMember is split by level, so a node at level 1 under "Orders\Items"
            // uses "Items". The map is rebuilt only when that member differs from the previous
            // one.
            string curMember = GetValueByLevel(_ownerTree.BindingInfo.DataMember, e.Node.Level);
            if (_lastMember != curMember)
            {
                _lastMember = curMember;
                c1TreeView1.Columns[0].DataMap = GetDataMap(curMember, e.Node.Level);
            }
        }

        private void Tree_CellEndEdit(object sender, C1TreeViewNodeCellEventArgs e)
        {
            // Editing the trailing leaf turns it into a real level and appends a new leaf with the
            // same value. Editing the last real level just copies the new value into its leaf.
            if (!e.Node.HasChildren)
                e.Node.Nodes.Add(e.Node.GetValue(0));
            else if (!e.Node.Nodes[0].HasChildren)
                e.Node.Nodes[0].SetValue(e.Node.GetValue(0));

            c1TreeView1.RaiseApplyNodeCellStyles(e.Node, 0);
            c1TreeView1.ExpandAll();
        }

        /// <summary>
        /// Builds a field-name map for the combo box, with each name as both key and text, from the
        /// owner's data source. A BindingSource is unwrapped first, and a DataSet inside it
        /// resolves to its table named member. Tabular sources list the columns of the chosen
        /// table, and a DataView contributes only through its DataViewManager's DataSet. Generic
        /// enumerables list the public instance properties of the item type, descending through
        /// nested collection properties for deeper levels.
        /// </summary>
        private IDictionary GetDataMap(string member, int level)
        {
            IDictionary items = new Dictionary<string, string>();
            object dataSource = _ownerTree.BindingInfo.DataSource;

            if (dataSource is BindingSource)
            {
                BindingSource ds = (BindingSource)dataSource;
                if (ds.DataSource is DataSet)
                    dataSource = ((DataSet)ds.DataSource).Tables[member];
                else dataSource = ds.DataSource;
            }

            if (dataSource is DataSet || dataSource is DataTable || dataSource is DataView)
            {
                DataTable dt = null;

                if (dataSource is DataSet)
                    dt = ((DataSet)dataSource).Tables[member];

                if (dataSource is DataTable)
                {
                    DataTable table = (DataTable)dataSource;
                    // A table not named after member gives way to the member table of its
                    // DataSet, when there is one; otherwise its own columns are listed.
                    if (table.TableName != member && table.DataSet != null && table.DataSet.Tables.Contains(member))
                        dt = table.DataSet.Tables[member];
                    else dt = table;
                }

                if (dataSource is DataView)
                {
                    DataView dv = (DataView)dataSource;
                    if (dv.DataViewManager != null &&
                        dv.DataViewManager.DataSet != null &&
                        dv.DataViewManager.DataSet.Tables.Contains(member))
                        dt = dv.DataViewManager.DataSet.Tables[member];
                }

                if (dt != null)
                {
                    foreach (DataColumn c in dt.Columns)
                    {
                        items.Add(c.ColumnName, c.ColumnName);
                    }
                }
            }
            else if (dataSource is IEnumerable)
            {
                Type type = dataSource.GetType();
                if (type.IsGenericType)
                {
                    Type genericType = type.GetGenericArguments()[0];
                    if (level > 0)
                    {
                        // The walk follows DataMember segments from level 1. With
                        // Customers\Orders\Items and member Items at level 2, step 1 descends into
                        // the element type of Orders and step 2 lists the properties of the
                        // element type of Items.
                        for (int i = 1; i <= level; i++)
                        {
                            string currMember = GetValueByLevel(_ownerTree.BindingInfo.DataMember, i);
                            if (currMember != member)
                            {
                                genericType = genericType.GetProperty(currMember).PropertyType.GetGenericArguments()[0];
                            }
                            else
                            {
                                PropertyInfo[] pInfo = genericType.GetProperty(member).PropertyType.GetGenericArguments()[0].GetProperties(BindingFlags.Public | BindingFlags.Instance);
                                foreach (PropertyInfo info in pInfo)
                                {
                                    items.Add(info.Name, info.Name);
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        PropertyInfo[] pInfo = genericType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo info in pInfo)
                        {
                            items.Add(info.Name, info.Name);
                        }
                    }
                }
            }

            // These two entries are always added, so a source that yields no fields still offers
            // the ToString placeholder and an empty value shown as "Empty".
            items.Add(C1TreeView.ToStringPlaceHolder, C1TreeView.ToStringPlaceHolder);

            items.Add(string.Empty, "Empty");

            return items;
        }

        private PropertyInfo GetProperty(object obj, string propertyName)
        {
            if (obj == null) return null;

            return obj.GetType().GetProperty(propertyName);
        }

        /// <summary>
        /// Returns the segment at the given level of a backslash path, or an empty string when the
        /// path is empty or too short. For "A\B" it gives "B" at level 1 and "" at level 2.
        /// </summary>
        private string GetValueByLevel(string values, int level)
        {
            if (string.IsNullOrEmpty(values))
                return string.Empty;

            string[] nodeValues = values.Split('\\');

            if (nodeValues.Length <= level)
                return string.Empty;

            return nodeValues[level];
        }
    }
}
