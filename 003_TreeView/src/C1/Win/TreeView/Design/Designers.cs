using System.ComponentModel.Design.Serialization;

namespace C1.Win.TreeView.Design
{
    /// <summary>
    /// Writes nodes into InitializeComponent: the C1TreeNode(value) constructor that
    /// C1TreeNodeConverter gives, then the node's serializable properties and child nodes.
    /// </summary>
    internal class C1TreeNodeSerializer : CodeDomSerializer
    {
    }
}
