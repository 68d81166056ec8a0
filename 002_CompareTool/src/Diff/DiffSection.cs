/*
 * Compares two versions of a section by pairing its properties and its controls by name. Create is
 * the entry point used by forms and reports. It returns null when neither side has the section,
 * which the parents treat as equal, and otherwise builds a DiffSection whose DiffType is
 * one-sided, Equals or NotEquals.
 */
using System.Collections.Generic;
using System.Linq;
using CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffSection : DiffBase
    {
        public Model.Section Object1 { get; private set; }

        public Model.Section Object2 { get; private set; }

        public List<DiffControl> Controls { get; set; } = new List<DiffControl>();

        public List<DiffPropertySet> Properties { get; set; } = new List<DiffPropertySet>();

        public static DiffSection Create(Model.Section obj1, Model.Section obj2, string parentName)
        {
            // Because this returns null instead of an object, callers must check for null before
            // reading DiffType.
            if (obj1 == null && obj2 == null) return null;
            return new DiffSection(obj1, obj2, parentName);
        }

        public DiffSection(Model.Section obj1, Model.Section obj2, string parentName) : base(typeof(Model.Section), parentName)
        {
            Object1 = obj1;
            Object2 = obj2;

            if (obj1 == null && obj2 != null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;
                Properties.AddRange(obj2.Properties.Select(p => new DiffPropertySet(null, p, Name)));
                // Replaces the initialised empty Controls list with one that wraps each control of
                // the second section as second-side only.
                Controls = obj2.Controls.Select(c => new DiffControl(null, c, Name)).ToList();
            }
            else if (obj1 != null && obj2 == null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj1Only;
                Name = obj1.Name;
                Properties.AddRange(obj1.Properties.Select(p => new DiffPropertySet(p, null, Name)));
                Controls = obj1.Controls.Select(c => new DiffControl(c, null, Name)).ToList();
            }
            else
            {
                // Both sections exist. Properties and controls are each appended as first-only,
                // then second-only, then matched by name, with matched entries following the first
                // section's order.
                Name = obj1.Name;

                var obj1OnlyProperties = obj1.Properties.Where(p => obj2.GetProperty(p.Name) == null).Select(p => new DiffPropertySet(p, null, Name));
                Properties.AddRange(obj1OnlyProperties);

                var obj2OnlyProperties = obj2.Properties.Where(p => obj1.GetProperty(p.Name) == null).Select(p => new DiffPropertySet(null, p, Name));
                Properties.AddRange(obj2OnlyProperties);

                var bothProperties = obj1.Properties.Where(p => obj2.GetProperty(p.Name) != null).Select(p => new DiffPropertySet(p, obj2.GetProperty(p.Name), Name));
                Properties.AddRange(bothProperties);


                var obj1OnlyControls = obj1.Controls.Where(p => obj2.GetControl(p.Name) == null).Select(p => new DiffControl(p, null, Name));
                Controls.AddRange(obj1OnlyControls);
                var obj2OnlyControls = obj2.Controls.Where(p => obj1.GetControl(p.Name) == null).Select(p => new DiffControl(null, p, Name));
                Controls.AddRange(obj2OnlyControls);
                var bothControls = obj1.Controls.Where(p => obj2.GetControl(p.Name) != null).Select(p => new DiffControl(p, obj2.GetControl(p.Name), Name));
                Controls.AddRange(bothControls);

                // Equals requires no one-sided properties or controls and every matched pair
                // equal; for example, a control present only in the first section makes the
                // section NotEquals. Count and All re-run the deferred queries and construct new
                // DiffControl and DiffPropertySet objects each time.
                DiffType = obj1OnlyProperties.Count() == 0 &&
                    obj2OnlyProperties.Count() == 0 &&
                    bothProperties.All(b => b.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    obj1OnlyControls.Count() == 0 &&
                    obj2OnlyControls.Count() == 0 &&
                    bothControls.All(b => b.DiffType == DiffCommon.DiffTypeEnum.Equals)
                    ? DiffCommon.DiffTypeEnum.Equals
                    : DiffCommon.DiffTypeEnum.NotEquals;
            }
        }
    }
}
