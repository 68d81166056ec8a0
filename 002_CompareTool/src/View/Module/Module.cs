using CompareTool.Diff;
using System.Drawing;

namespace CompareTool.View.Module
{
    /// <summary>
    /// Leaf node of the module tree, one per code module, with an icon for its module kind.
    /// </summary>
    public class Module : NodeBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="diffType"></param>
        /// <param name="objectId"></param>
        /// <param name="image"></param>
        public Module(string name, DiffCommon.DiffTypeEnum diffType, string objectId, Image image)
        {
            Name = name;
            DiffType = diffType;
            ObjectId = objectId;
            IconImage = image;
        }
    }
}
