/*
 * A property-tree node for one section, holding its controls sorted by name.
 */
using CompareTool.Diff;
using System.Collections.Generic;
using System.Linq;

namespace CompareTool.View.Property
{
    public class Section : NodeBase
    {
        /// <summary>
        /// This override and the IconImage one are getter-only, so reads always return this fixed
        /// label and icon whatever is assigned.
        /// </summary>
        public override string ObjectType => "セクション";
        public override System.Drawing.Image IconImage => ResourceImages.SectionTreeIcon;
        public List<Control> Controls { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="diffType"></param>
        /// <param name="controls"></param>
        /// <param name="objectId"></param>
        public Section(string name, DiffCommon.DiffTypeEnum diffType, List<DiffControl> controls, string objectId)
        {
            Name = name;
            DiffType = diffType;
            Controls = new List<Control>();
            // Null controls are dropped before sorting. Each remaining control keeps its own diff
            // status and type image.
            foreach (DiffControl control in controls.Where(s => s != null).OrderBy(c => c.Name))
            {
                Controls.Add(new Control(control.Name, control.DiffType, control.ObjectId, control.ControlTypeName, control.ControlTypeImage));
            }
            ObjectId = objectId;
        }
    }
}
