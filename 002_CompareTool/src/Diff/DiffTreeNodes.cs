// The namespaces below are imported by files of Diff and Model; they hold nothing that the program uses.
namespace CompareTool.Diff.DiffTreeNodes
{
}

namespace CompareTool.Diff.DiffTreeNodeTables
{
}
