/*
 * Groups one category of module nodes under a named root, whose diff status is rolled up from its
 * children.
 */
using CompareTool.Diff;
using System.Collections.Generic;

namespace CompareTool.View.Module
{
    public class RootType : NodeBase
    {
        public List<Module> Modules { get; set; } = new List<Module>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        public RootType(string name)
        {
            Name = name;
            // Stays Null until SetDiffType is called after the modules are added.
            DiffType = DiffCommon.DiffTypeEnum.Null;
        }

        public void SetDiffType()
        {
            // TrueForAll is true on an empty list, so a root with no modules is marked Equals.
            this.DiffType = this.Modules.TrueForAll(m => m.DiffType == DiffCommon.DiffTypeEnum.Equals)
                ? DiffCommon.DiffTypeEnum.Equals
                : DiffCommon.DiffTypeEnum.NotEquals;
        }
    }
}
