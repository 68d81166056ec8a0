// Stand-in for an Access module (standard, class, form or report module) as the VBA editor shows
// its code: 1-based lines, the declarations at the top, then one block of lines per procedure.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Access
{
    public class ModuleClass : Module, AccessObject
    {
        private static readonly Regex ProcLine = new(
            @"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(Sub|Function|Property\s+(Get|Let|Set))\s+([A-Za-z_][A-Za-z0-9_]*)",
            RegexOptions.IgnoreCase);
        private static readonly Regex EndLine = new(@"^\s*End\s+(Sub|Function|Property)\b", RegexOptions.IgnoreCase);

        private readonly string[] lines;
        /// <summary>Start = first line of the block (comments above the procedure included), Body = its Sub/Function/Property line, Last = its last line.</summary>
        private readonly List<(string Name, vbext_ProcKind Kind, int Start, int Body, int Last)> procs = new();

        public string Name { get; }
        public AcModuleType Type { get; }
        public int CountOfLines => lines.Length;
        public int CountOfDeclarationLines { get; }

        /// <summary>
        /// One leading and one trailing line break of the code are dropped. The declarations end at
        /// the last line before the first procedure that is neither blank nor a comment; a module
        /// without procedures is all declarations. The lines after a procedure's End belong to the
        /// next procedure, and those after the last End to the last one.
        /// </summary>
        public ModuleClass(string name, AcModuleType type, string code)
        {
            Name = name;
            Type = type;
            code = code.Replace("\r", "");
            if (code.StartsWith("\n")) code = code.Substring(1);
            if (code.EndsWith("\n")) code = code.Substring(0, code.Length - 1);
            lines = code.Length == 0 ? [] : code.Split('\n');

            var bodies = Enumerable.Range(1, lines.Length).Select(n => (n, m: ProcLine.Match(lines[n - 1]))).Where(x => x.m.Success).ToList();
            if (bodies.Count == 0)
            {
                CountOfDeclarationLines = lines.Length;
                return;
            }
            CountOfDeclarationLines = Enumerable.Range(1, bodies[0].n - 1).LastOrDefault(n => !IsBlankOrComment(lines[n - 1]));
            var start = CountOfDeclarationLines + 1;
            for (var i = 0; i < bodies.Count; i++)
            {
                var (body, match) = bodies[i];
                var next = i + 1 < bodies.Count ? bodies[i + 1].n : lines.Length + 1;
                var last = i + 1 < bodies.Count
                    ? Enumerable.Range(body, next - body).LastOrDefault(n => EndLine.IsMatch(lines[n - 1]))
                    : lines.Length;
                if (last == 0) last = next - 1;
                var kind = match.Groups[2].Value.ToLowerInvariant() switch
                {
                    "get" => vbext_ProcKind.vbext_pk_Get,
                    "let" => vbext_ProcKind.vbext_pk_Let,
                    "set" => vbext_ProcKind.vbext_pk_Set,
                    _ => vbext_ProcKind.vbext_pk_Proc,
                };
                procs.Add((match.Groups[3].Value, kind, start, body, last));
                start = last + 1;
            }
        }

        private static bool IsBlankOrComment(string line)
        {
            var text = line.Trim();
            return text.Length == 0 || text.StartsWith("'") || Regex.IsMatch(text, @"^Rem(\s|$)", RegexOptions.IgnoreCase);
        }

        public string get_Lines(int Line, int NumLines) => string.Join("\r\n", lines, Line - 1, NumLines);

        /// <summary>A declaration line belongs to no procedure: "" and vbext_pk_Proc.</summary>
        public string get_ProcOfLine(int Line, out vbext_ProcKind pprockind)
        {
            var proc = procs.FirstOrDefault(p => p.Start <= Line && Line <= p.Last);
            pprockind = proc.Name == null ? vbext_ProcKind.vbext_pk_Proc : proc.Kind;
            return proc.Name ?? "";
        }

        public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Start;
        public int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Body;
        public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind)
        {
            var proc = Find(ProcName, ProcKind);
            return proc.Last - proc.Start + 1;
        }

        private (string Name, vbext_ProcKind Kind, int Start, int Body, int Last) Find(string name, vbext_ProcKind kind)
        {
            foreach (var proc in procs)
                if (string.Equals(proc.Name, name, StringComparison.OrdinalIgnoreCase) && proc.Kind == kind) return proc;
            throw PropertyBag.Error(35, $"Sub or Function not defined: {name}");
        }
    }
}
