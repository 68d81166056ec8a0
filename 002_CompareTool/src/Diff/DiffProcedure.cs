/*
 * Wraps a pair of procedures for comparison, leaving the comparison itself to DiffCode and taking
 * the name and procedure kind from the first procedure, or from the second when the first is null.
 */
using Microsoft.Vbe.Interop;
using CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffProcedure : DiffCode
    {
        public vbext_ProcKind ProcType { get; private set; }

        public Model.Procedure Object1 { get; private set; }

        public Model.Procedure Object2 { get; private set; }

        public DiffProcedure(Model.Procedure obj1, Model.Procedure obj2, string parentName) : base(obj1, obj2, parentName)
        {
            Object1 = obj1;
            Object2 = obj2;

            Name = obj1 == null ? obj2.Name : obj1.Name;
            ProcType = obj1 == null ? obj2.ProcType : obj1.ProcType;
        }
    }
}
