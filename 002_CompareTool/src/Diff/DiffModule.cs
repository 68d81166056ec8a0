/*
 * Compares two versions of a code module by pairing its declaration section and its procedures. A
 * null module on either side marks the whole module and all its procedures as one-sided. When both
 * modules exist, the module is Equals only if the declaration matches and every procedure appears
 * on both sides and matches.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Vbe.Interop;
using CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffModule : DiffBase
    {
        public Model.Module Object1 { get; private set; }

        public Model.Module Object2 { get; private set; }

        public DiffDeclaration Declaration { get; set; }

        public List<DiffProcedure> Procedures { get; set; } = new List<DiffProcedure>();

        public DiffModule(Model.Module obj1, Model.Module obj2) : base(typeof(Model.Module), null)
        {
            Object1 = obj1;
            Object2 = obj2;

            if (obj1 == null && obj2 != null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;

                Declaration = new DiffDeclaration(null, obj2.Declaration, Name);
                Procedures.AddRange(obj2.Procedures.Select(p => new DiffProcedure(null, p, Name)));
            }
            else if (obj1 != null && obj2 == null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj1Only;
                Name = obj1.Name;

                Declaration = new DiffDeclaration(obj1.Declaration, null, Name);
                Procedures.AddRange(obj1.Procedures.Select(p => new DiffProcedure(p, null, Name)));
            }
            else
            {
                Name = obj1.Name;

                Declaration = new DiffDeclaration(obj1.Declaration, obj2.Declaration, Name);

                // Procedures are matched by name and procedure kind together, so a Property Get
                // and a Property Let with the same name are paired separately.
                var obj1OnlyProcedures = obj1.Procedures.Where(p => obj2.GetProcedure(p.Name, p.ProcType) == null).Select(p => new DiffProcedure(p, null, Name));
                Procedures.AddRange(obj1OnlyProcedures);

                var obj2OnlyProcedures = obj2.Procedures.Where(p => obj1.GetProcedure(p.Name, p.ProcType) == null).Select(p => new DiffProcedure(null, p, Name));
                Procedures.AddRange(obj2OnlyProcedures);

                var bothProcedures = obj1.Procedures.Where(p => obj2.GetProcedure(p.Name, p.ProcType) != null).Select(p => new DiffProcedure(p, obj2.GetProcedure(p.Name, p.ProcType), Name));
                Procedures.AddRange(bothProcedures);

                // The conditional operator binds more loosely than &&, so the whole conjunction
                // decides the result. Declaration is built in every branch, so it is never null
                // here.
                DiffType = obj1OnlyProcedures.Count() == 0 &&
                    obj2OnlyProcedures.Count() == 0 &&
                    bothProcedures.All(b => b.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    Declaration.DiffType == DiffCommon.DiffTypeEnum.Equals ? DiffCommon.DiffTypeEnum.Equals : DiffCommon.DiffTypeEnum.NotEquals;
            }
        }
    }
}
