/*
 * Holds a named, serializable list of source lines and offers two views of it: trimmed of blank
 * ends, or filtered by a user setting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CompareTool.Model
{
    [DataContract]
    public abstract class Code
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<string> Lines { get; set; }

        public List<string> TrimLines(List<string> lines)
        {
            // Both searches use the same test, so an all-empty list gives -1 for each and yields a
            // new empty list; ["", "a", "", "b", null] gives 1 and 3, returning ["a", "", "b"].
            var startIndex = lines.FindIndex(item => !string.IsNullOrEmpty(item));
            var endIndex = lines.FindLastIndex(item => !string.IsNullOrEmpty(item));
            if(startIndex == -1)
            {
                if (endIndex == -1)
                    return new List<string>();
                else
                    return lines.GetRange(0, endIndex + 1);
            }
            else
            {
                if (endIndex == -1)
                    return lines.GetRange(startIndex, lines.Count - startIndex);
                else
                    return lines.GetRange(startIndex, endIndex - startIndex + 1);
            }
        }

        internal List<string> GetNormalizedLines()
        {
            // Drops null lines and lines made only of spaces (tabs survive); otherwise returns the
            // Lines instance itself, so changes to the result change Lines.
            if (Properties.Settings.Default.CodeIgnoreEmptyLine)
                return Lines.Where(line => line != null && !line.Replace(" ", "").Equals(string.Empty)).ToList();
            else
                return Lines;
        }
    }
}
