/*
 * Distinguishes form, report and standard modules by type only, with all parsing done in the base
 * class. Form and report modules receive their name from the caller, while a standard module takes
 * the Access module's own name.
 */
using System.Runtime.Serialization;
using System.Threading;
using Vbe = Microsoft.Vbe.Interop;

namespace CompareTool.Model
{
    using Access = Microsoft.Office.Interop.Access;

    [DataContract]
    public class FormModule : Module
    {
        public FormModule(Access.Module module, string name, CancellationToken token) : base(module, name, token)
        {
        }
    }

    [DataContract]
    public class ReportModule : Module
    {
        public ReportModule(Access.Module module, string name, CancellationToken token) : base(module, name, token)
        {
        }
    }

    [DataContract]
    public class StandardModule : Module
    {
        public StandardModule(Access.Module module, CancellationToken token) : base(module, module.Name, token)
        {
        }
    }

}
