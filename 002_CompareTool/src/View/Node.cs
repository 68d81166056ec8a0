/*
 * Holds the id, name, diff status and icon shared by every tree node.
 */
using CompareTool.Diff;

namespace CompareTool.View
{
    public abstract class Node
    {
        public string ObjectId { get; set; }
        public string Name { get; set; }
        public DiffCommon.DiffTypeEnum DiffType { get; set; }
        public virtual System.Drawing.Image IconImage { get; set; }
    }
}
