/*
 * Models an Access class module, passing the interop module, its Name and the cancellation token
 * to the base constructor.
 */
using Microsoft.Office.Interop.Access;
using System.Runtime.Serialization;
using System.Threading;

namespace CompareTool.Model
{
    [DataContract]
    public class ClassModule : Module
    {
        public ClassModule(Microsoft.Office.Interop.Access.Module module, CancellationToken token) : base(module, module.Name, token)
        {
        }
    }
}
