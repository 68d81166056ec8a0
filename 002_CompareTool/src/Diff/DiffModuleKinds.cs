/*
 * Three DiffModule subclasses whose constructors take a pair of class, form or report modules and
 * pass both to the base constructor, so each pair's kinds must match.
 */
using CompareTool.Model;
using Microsoft.Vbe.Interop;

namespace CompareTool.Diff
{
    public class DiffClassModule : DiffModule
    {
        public DiffClassModule(ClassModule obj1, ClassModule obj2) :base(obj1, obj2)
        {
        }

    }

    public class DiffFormModule : DiffModule
    {

        /// <summary>
        /// No member is added here; the parameter types restrict what the base constructor
        /// receives.
        /// </summary>
        public DiffFormModule(FormModule obj1, FormModule obj2): base(obj1, obj2)
        {
        }
    }

    public class DiffReportModule : DiffModule
    {
        public DiffReportModule(ReportModule obj1, ReportModule obj2):base(obj1, obj2)
        {
        }
    }

}
