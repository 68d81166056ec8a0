using System;
using System.Windows.Forms;
using C1.Win.TreeView;

namespace TreeViewExample
{
    // Builds a C1TreeView with columns and nested nodes, expands and checks nodes with the
    // cascading check on, and prints the tree's state.
    internal class Program
    {
        private class Item
        {
            public Item(string name, int size)
            {
                Name = name;
                Size = size;
            }

            public string Name { get; }

            public int Size { get; }
        }

        static void Main()
        {
            C1TreeView tree = new C1TreeView { AutoCheckChildNodes = true };
            tree.HeaderCheckBox.Visible = true;
            tree.Columns.Add("Name").DisplayFieldName = "Name";
            tree.Columns.Add("Size").DisplayFieldName = "Size";
            tree.Expanded += (s, e) => { if (e.Node.HasChildren) Console.WriteLine($"expanded {e.Node[0]}"); };
            tree.CheckStateChanged += (s, e) => Console.WriteLine($"{e.Node[0]}: {e.Node.CheckState}");

            C1TreeNode docs = tree.Nodes.Add(new Item("Documents", 0));
            docs.Nodes.Add(new Item("letter.txt", 12));
            docs.Nodes.Add(new Item("report.pdf", 340));
            C1TreeNode photos = tree.Nodes.Add(new Item("Photos", 0));
            photos.Nodes.Add(new Item("beach.jpg", 2048)).Nodes.Add(new Item("beach-small.jpg", 96));

            tree.ExpandAll();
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
                Console.WriteLine($"{indent}{(node.HasChildren ? node.Expanded ? "- " : "+ " : "  ")}{check} {node[0],-16} {node[1],6}");
                Print(node.Nodes, indent + "    ");
            }
        }
    }
}
