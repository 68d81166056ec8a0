/*
 * Holds the fields every diff entry shares; setting Name also builds ObjectId from the
 * constructor's type, the name and a number from DiffObjectId.Instance.
 */
using System;

namespace CompareTool.Diff
{
    public abstract class DiffBase
    {
        private string _Name;
        public string ParentName { get; set; }
        public string ObjectId { get; protected set; }
        public DiffCommon.DiffTypeEnum DiffType { get; set; }
        public string Name
        {
            get { return _Name; }
            // Each assignment draws a fresh number; for example, AccessFile and "Main" give
            // "AccessFile_Main_" followed by that number.
            set
            {
                _Name = value;
                ObjectId = $"{ObjectType.Name}_{value}_{DiffObjectId.Instance.GetNewId()}";
            }
        }
        protected Type ObjectType { get; set; }

        public DiffBase(Type objectType, string parentName = null)
        {
            this.ObjectType = objectType;
            this.ParentName = parentName;
        }
    }
}
