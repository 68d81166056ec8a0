/*
 * Property-tree node base that adds an overridable ObjectType label.
 */
namespace CompareTool.View.Property
{
    public class NodeBase : Node
    {
        public virtual string ObjectType { get; set; }
    }
}
