/*
 * Pairs two versions of a named property set and classifies the pair as one-sided when either side
 * is null, otherwise as Equals or NotEquals according to PropertySet.Equals.
 */
using CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffPropertySet : DiffBase
    {
        public Model.PropertySet Object1 { get; private set; }

        public Model.PropertySet Object2 { get; private set; }

        public DiffPropertySet(Model.PropertySet obj1, Model.PropertySet obj2, string parentName) : base(typeof(Model.PropertySet), parentName)
        {
            Object1 = obj1;
            Object2 = obj2;

            // The name comes from whichever side exists, and the first side wins when both do.
            if (obj1 == null && obj2 != null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;
            }
            else if(obj1 != null && obj2 == null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj1Only;
                Name = obj1.Name;
            }
            else
            {
                DiffType = obj1.Equals(obj2) ? DiffCommon.DiffTypeEnum.Equals : DiffCommon.DiffTypeEnum.NotEquals;
                Name = obj1.Name;
            }
        }
    }
}
