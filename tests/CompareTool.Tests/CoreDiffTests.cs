/*
 * Compares sample 1 with sample 2 using DiffAccessFile and checks the verdict at each level:
 * forms, a form's controls and their properties, reports, and the procedures of form, standard and
 * class modules. Compare is called after construction and before any result is read. Obj1Only
 * marks what only the first file has, Obj2Only what only the second has.
 */
using System.Linq;
using System.Threading.Tasks;
using CompareTool.Diff;
using Xunit;
using static CompareTool.Diff.DiffCommon;

namespace CompareTool.Tests
{
    public class CoreDiffTests
    {
        [Fact]
        public async Task TheTwoSamplesCompareAsTheyDiffer()
        {
            // Sample 1 is the first object and sample 2 the second, so frmAbout exists only in
            // sample 1 and frmSearch only in sample 2.
            var diff = new DiffAccessFile(await AccessSamples.AnalyzeAsync(1), await AccessSamples.AnalyzeAsync(2));
            diff.Compare();

            // The result lists the forms of both files, including those found in only one, each
            // with its verdict.
            Assert.Equal(new[] { ("frmAbout", DiffTypeEnum.Obj1Only), ("frmCustomer", DiffTypeEnum.NotEquals), ("frmOrder", DiffTypeEnum.Equals), ("frmSearch", DiffTypeEnum.Obj2Only) },
                diff.Forms.Select(f => (f.Name, f.DiffType)).OrderBy(f => f.Name));
            var detail = diff.Forms.Single(f => f.Name == "frmCustomer").DetailSection;
            // Controls are matched by name: cmdClose was removed, chkActive added, and txtName
            // exists in both but differs.
            Assert.Equal(new[] { ("chkActive", DiffTypeEnum.Obj2Only), ("cmdClose", DiffTypeEnum.Obj1Only), ("lblName", DiffTypeEnum.Equals), ("txtName", DiffTypeEnum.NotEquals) },
                detail.Controls.Select(c => (c.Name, c.DiffType)).OrderBy(c => c.Name));
            // Equal properties stay in the list, so the filter leaves only Width as the reason
            // txtName is NotEquals.
            Assert.Equal(new[] { "Width" }, detail.Controls.Single(c => c.Name == "txtName").Properties.Where(p => p.DiffType != DiffTypeEnum.Equals).Select(p => p.Name));
            Assert.Equal(DiffTypeEnum.NotEquals, diff.Reports.Single().DiffType);

            // Procedures are matched by name, and Form_Load is NotEquals because its body changed.
            Assert.Equal(new[] { ("chkActive_AfterUpdate", DiffTypeEnum.Obj2Only), ("cmdClose_Click", DiffTypeEnum.Obj1Only), ("Form_Load", DiffTypeEnum.NotEquals) },
                diff.FormModules.Single(m => m.Name == "frmCustomer").Procedures.Select(p => (p.Name, p.DiffType)).OrderBy(p => p.Name));
            Assert.Equal(new[] { ("Half", DiffTypeEnum.Obj2Only), ("Trace", DiffTypeEnum.NotEquals), ("Twice", DiffTypeEnum.Equals) },
                diff.StandardModules.Single().Procedures.Select(p => (p.Name, p.DiffType)).OrderBy(p => p.Name));
            // Both samples have the same class module, so the whole module compares as Equals.
            Assert.Equal(DiffTypeEnum.Equals, diff.ClassModules.Single().DiffType);
        }
    }
}
