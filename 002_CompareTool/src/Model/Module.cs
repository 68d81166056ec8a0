/*
 * Models a VBA module as its declaration section plus one Procedure per distinct procedure found
 * after it. The constructor scans every line below the declarations and asks the module which
 * procedure and kind owns each line. It keeps each name-and-kind pair once, and procedures can
 * then be looked up by name and kind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using Vbe = Microsoft.Vbe.Interop;

namespace CompareTool.Model
{
    using Access = Microsoft.Office.Interop.Access;

    [DataContract]
    public class Module
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Declaration Declaration { get; set; }
        [DataMember]
        public List<Procedure> Procedures { get; set; }

        public Module(Access.Module module, string name, CancellationToken token)
        {
            Name = name;
            Declaration = new(module);
            Procedures = new List<Procedure>();

            // A module with no lines beyond its declarations has no procedures; otherwise scanning
            // starts one line after the last declaration line.
            if (module.CountOfLines <= module.CountOfDeclarationLines)
            {
                return;
            }

            var lineIndex = module.CountOfDeclarationLines + 1;
            foreach (var (procName, procType) in GetProcNames(module, lineIndex, token))
            {
                Procedures.Add(new(module, procName, procType));
            }
        }

        /// <summary>
        /// ラインインデックスからプロシージャ名を取得する。
        /// プロシージャのコード数はプロシージャによって異なる。
        /// ラインインデックスからプロシージャ名を取得して重複排除し、
        /// プロシージャ名を取得する。
        /// </summary>
        /// <param name="module">モジュール。</param>
        /// <param name="lineIndex">ラインインデックス。</param>
        /// <param name="token">キャンセルトークン。</param>
        /// <returns>プロシージャ名配列。</returns>
        private IEnumerable<(string procName, Vbe.vbext_ProcKind procType)> GetProcNames(Access.Module module, int lineIndex, CancellationToken token)
        {
            var procNames = new HashSet<(string procName, Vbe.vbext_ProcKind procType)>();
            for (var index = lineIndex; index <= module.CountOfLines; index++)
            {
                token.ThrowIfCancellationRequested();
                var procName = module.get_ProcOfLine(index, out var procType);
                _ = procNames.Add((procName, procType));
            }

            return procNames;
        }

        public Procedure? GetProcedure(string procName, Vbe.vbext_ProcKind procType)
        {
            return Procedures.SingleOrDefault(p => p.Name == procName && p.ProcType == procType);
        }
    }
}
