using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CompareTool.Model
{
    using Access = Microsoft.Office.Interop.Access;

    [DataContract]
    public class Declaration : Code
    {
        public Declaration(Access.Module module)
        {
            if (module.CountOfDeclarationLines > 0)
            {
                // Removing \r before splitting on \n leaves each entry without a trailing carriage
                // return.
                Lines = TrimLines(module.get_Lines(1, module.CountOfDeclarationLines).Replace("\r", "").Split('\n').ToList());
            }
            else
            {
                Lines = new List<string>();
            }
        }
    }
}
