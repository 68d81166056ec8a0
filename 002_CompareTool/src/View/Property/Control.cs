/*
 * A leaf node of the property tree that describes one control on a form or report section.
 */
using CompareTool.Diff;
using System.Drawing;

namespace CompareTool.View.Property
{
    public class Control : NodeBase
    {
        /// <summary>
        /// Constoructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="diffType"></param>
        /// <param name="objectId"></param>
        /// <param name="controlTypeName"></param>
        /// <param name="image"></param>
        public Control(string name, DiffCommon.DiffTypeEnum diffType, string objectId, string controlTypeName, Image image)
        {
            Name = name;
            DiffType = diffType;
            ObjectId = objectId;
            // The control's type name becomes this node's ObjectType, and the image is supplied by
            // the caller.
            ObjectType = controlTypeName;
            IconImage = image;
        }
    }
}
