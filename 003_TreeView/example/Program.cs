/*
 * Binds a two-level list of Item objects and fills a third column from expressions, then expands
 * everything and checks nodes in two steps, printing the header check state and every row after
 * each step; the Expanded and CheckStateChanged handlers log each change as it happens, so their
 * lines appear between the prints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.TreeView;

namespace TreeViewExample
{
    // Builds a C1TreeView with columns and nested nodes (bound to folders and their files), one
    // column computed by expressions, expands and checks nodes with the cascading check on, and
    // prints the tree's state.
    internal class Program
    {
        public class Item
        {
            public Item(string name, int size, params Item[] files)
            {
                Name = name;
                Size = size;
                Files = new List<Item>(files);
            }

            public string Name { get; }

            public int Size { get; }

            public List<Item> Files { get; }
        }

        static void Main()
        {
            C1TreeView tree = new C1TreeView { AutoCheckChildNodes = true };
            tree.HeaderCheckBox.Visible = true;
            tree.Columns.Add("Name").DisplayFieldName = "Name";
            tree.Columns.Add("Size").DisplayFieldName = "Size";
            C1TreeColumn info = tree.Columns.Add("Info");
            info.DisplayFieldName = "Info";
            // Only nodes with children are logged; e.Node[0] reads the first column, bound to
            // Name.
            tree.Expanded += (s, e) => { if (e.Node.HasChildren) Console.WriteLine($"expanded {e.Node[0]}"); };
            tree.CheckStateChanged += (s, e) => Console.WriteLine($"{e.Node[0]}: {e.Node.CheckState}");

            // Level 0 nodes are the folders, level 1 nodes the files of each folder.
            tree.BindingInfo.DataMember = "\\Files";
            tree.BindingInfo.DataSource = new List<Item>
            {
                new Item("Documents", 0, new Item("letter.txt", 12288), new Item("report.pdf", 348160)),
                new Item("Photos", 0, new Item("beach.jpg", 2097152)),
            };
            // Assigned after binding; the first expression uses Files, which only the folders
            // fill, and the second uses Size, which only the files set: 12288 / 1024.0 formatted
            // with 0.0 gives 12.0 KB for letter.txt.
            info.ExpressionInfo.Expressions = new[] { "Files.Count + \" file(s)\"", "(Size / 1024.0).ToString(\"0.0\") + \" KB\"" };

            C1TreeNode docs = tree.Nodes[0];
            C1TreeNode photos = tree.Nodes[1];
            tree.ExpandAll();
            // The two prints bracket a partial check (one file of the first folder) and a full
            // one, so the folder and header states of both can be compared.
            docs.Nodes[0].Checked = true;
            Print(tree);
            docs.Nodes[1].Checked = true;
            photos.Checked = true;
            Print(tree);
        }

        static void Print(C1TreeView tree)
        {
            Console.WriteLine($"header: {tree.HeaderCheckBox.CheckState}");
            Print(tree.Nodes, "");
        }

        static void Print(C1TreeNodeCollection nodes, string indent)
        {
            foreach (C1TreeNode node in nodes)
            {
                string check = node.CheckState == CheckState.Checked ? "[x]" : node.CheckState == CheckState.Indeterminate ? "[-]" : "[ ]";
                // Rows with children start with - when expanded and + when collapsed, and leaves
                // with two spaces so names align; the name is padded left to 14 and the size right
                // to 8.
                Console.WriteLine($"{indent}{(node.HasChildren ? node.Expanded ? "- " : "+ " : "  ")}{check} {node[0],-14} {node[1],8}  {node[2]}");
                Print(node.Nodes, indent + "    ");
            }
        }
    }
}
