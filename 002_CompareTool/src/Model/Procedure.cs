/*
 * Extracts a procedure's source from its module, splitting the leading comment lines from the body
 * and joining both into Lines for comparison.
 */
using Microsoft.Vbe.Interop;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CompareTool.Model
{
    using Access = Microsoft.Office.Interop.Access;

    [DataContract]
    public class Procedure : Code
    {
        [DataMember]
        public vbext_ProcKind ProcType { get; set; }
        [DataMember]
        public List<string> HeaderComments { get; set; }
        [DataMember]
        public List<string> BodyLines { get; set; }
        public Procedure(Access.Module module, string name, vbext_ProcKind procType) : base()
        {
            Name = name;
            ProcType = procType;
            HeaderComments = new List<string>();

            var startLine = module.get_ProcStartLine(name, procType);
            var bodyLine = module.get_ProcBodyLine(name, procType);
            // The count covers header and body, so the body gets countLines minus the header
            // length: start 10, body 13 and count 8 leave 5 body lines, 13–17.
            var countLines = module.get_ProcCountLines(name, procType);

            // ヘッダーコメント取得
            // ヘッダーが存在しない場合は取得しない。
            if (startLine < bodyLine)
            {
                // Header lines run from the start line up to, but not including, the body line, so
                // start 10 and body 13 give 3 lines (10–12); equal values leave the header empty.
                HeaderComments.AddRange(TrimLines(module.get_Lines(startLine, bodyLine - startLine).Replace("\r", "").Split('\n').ToList()));
            }

            // ボディ取得
            BodyLines = TrimLines(module.get_Lines(bodyLine, countLines - (bodyLine - startLine)).Replace("\r", "").Split('\n').ToList());

            // ヘッダとボディをひとつの配列にまとめる
            Lines = HeaderComments.Concat(BodyLines).ToList();
        }
    }

}
