/*
 * Named top-level group holding form or report nodes in the property tree.
 */
using CompareTool.Diff;
using System.Collections.Generic;

namespace CompareTool.View.Property
{
    public class RootType : NodeBase
    {
        public List<FormReport> FormReports { get; set; } = new List<FormReport>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        public RootType(string name)
        {
            Name = name;
            // Nothing in the property tree changes this later, so roots keep Null.
            DiffType = DiffCommon.DiffTypeEnum.Null;
        }
    }
}
