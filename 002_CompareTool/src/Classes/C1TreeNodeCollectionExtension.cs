/*
 * Flattens a C1 tree node collection into one list holding the nodes at every depth.
 */
using System.Collections.Generic;
using System.Linq;

namespace CompareTool.Classes;

public static class C1TreeNodeCollectionExtension
{
    public static IList<C1.Win.TreeView.C1TreeNode> DescendantsAndSelf(this C1.Win.TreeView.C1TreeNodeCollection nodes)
    {
        // Recurses into each node that has children, then Union adds this level's nodes and drops
        // duplicates, so descendants come before their ancestors.
        return nodes
            .Where(n => n.HasChildren)
            .SelectMany(n => n.Nodes.DescendantsAndSelf())
            .Union(nodes)
            .ToList();
    }
}
