/*
 * Module-tree node base, adding nothing to the shared Node properties.
 */
namespace CompareTool.View.Module
{
    public class NodeBase : Node
    {
    }
}
