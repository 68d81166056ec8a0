/*
 * Checks how Access databases are analysed into the object model: forms with their sections,
 * controls and properties, reports with group levels, and VBA modules split into a declaration
 * part and procedures. Most tests go through AccessSamples, which analyses a numbered sample or a
 * path and returns the result. One test calls AccessFile.AnalyzeObject directly with its own
 * callbacks. Others cover reading a late-bound object's properties by reflection and
 * Access.Application refusing a missing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CompareTool.Exceptions;
using CompareTool.Model;
using CompareTool.Progress;
using Microsoft.Vbe.Interop;
using Xunit;

namespace CompareTool.Tests
{
    public class AccessFileTests
    {
        [Fact]
        public async Task AnalysesTheSampleDatabaseAsInTheFile()
        {
            // Sample 1 is analysed in full, and each assertion below pins one part of its known
            // contents.
            var file = await AccessSamples.AnalyzeAsync(1);

            // Names are sorted before comparing, so the order the analysis returns forms in does
            // not matter.
            Assert.Equal(new[] { "frmAbout", "frmCustomer", "frmOrder" }, file.Forms.Select(f => f.Name).OrderBy(n => n));
            var customer = file.Forms.Single(f => f.Name == "frmCustomer");
            // The customer form has no footer, so FooterSection is null rather than an empty
            // section object.
            Assert.Equal(("Detail", "FormHeader", null), (customer.DetailSection.Name, customer.HeaderSection.Name, customer.FooterSection));
            // Controls are not sorted: they keep their order within the section.
            Assert.Equal(new[] { "lblName", "txtName", "cmdClose" }, customer.DetailSection.Controls.Select(c => c.Name));
            var txtName = customer.DetailSection.Controls[1];
            // Width comes back boxed as a short, so the expected value is cast to match; a plain
            // int 2835 would not be equal to it. The type name is the localised label, not an
            // enum.
            Assert.Equal(("テキストボックス", (short)2835), (txtName.ControlTypeName, txtName.GetProperty("Width").Value));
            // An event property holds the marker text Access shows for an event procedure, not the
            // code itself.
            Assert.Equal("[イベント プロシージャ]", customer.GetProperty("OnLoad").Value);
            // GetProperty returns null for a property the form does not carry, so callers must
            // check before reading Value.
            Assert.Null(customer.GetProperty("RecordSelectors"));

            var report = file.Reports.Single();
            // Group-level headers and footers are parallel lists indexed by group level, and a
            // missing footer keeps its index as a null entry.
            Assert.Equal(("GroupHeader0", null), (report.GroupLevelHeaderSections[0].Name, report.GroupLevelFooterSections[0]));
            // All of a group level's settings are flattened into one property named by its index,
            // with a comma-separated Key=Value string as its value.
            Assert.StartsWith("ControlSource=Region, GroupFooter=False,", (string)report.GetProperty("GroupLevel[0]").Value);

            var code = file.FormModules.Single(m => m.Name == "frmCustomer");
            // The Option lines go into the declaration part, apart from every procedure.
            Assert.Equal(new[] { "Option Compare Database", "Option Explicit" }, code.Declaration.Lines);
            var close = code.Procedures.Single(p => p.Name == "cmdClose_Click");
            // Comment lines above a procedure go into HeaderComments and are not repeated in
            // BodyLines, which run from the Sub line to End Sub with indentation kept.
            Assert.Equal(new[] { "' Closes the form" }, close.HeaderComments);
            Assert.Equal(new[] { "Private Sub cmdClose_Click()", "    DoCmd.Close", "End Sub" }, close.BodyLines);
            // A form module without procedures is still listed, with an empty procedure list.
            Assert.Empty(file.FormModules.Single(m => m.Name == "frmOrder").Procedures);
            Assert.Equal(new[] { "Trace", "Twice" }, file.StandardModules.Single().Procedures.Select(p => p.Name).OrderBy(n => n));
            // A property's Let and Get share one name but stay two procedures, told apart by
            // ProcType; ordering by that enum puts Let first.
            Assert.Equal(new[] { ("Value", vbext_ProcKind.vbext_pk_Let), ("Value", vbext_ProcKind.vbext_pk_Get) },
                file.ClassModules.Single().Procedures.Select(p => (p.Name, p.ProcType)).OrderBy(p => p.ProcType));
        }

        [Fact]
        public async Task ADatabaseOverTheFreeLicencesObjectLimitIsRefused()
        {
            var path = Path.Combine(Path.GetTempPath(), "CompareToolTests_20objects.accdb");
            // Twenty Module entries are written as plain markup in a file with an Access
            // extension; one more than the nineteen the free licence lets through.
            File.WriteAllText(path, "<AccessDatabase>" + string.Concat(Enumerable.Range(0, 20).Select(i => $"<Module Name='m{i}' Type='Standard'/>")) + "</AccessDatabase>");

            var e = await Assert.ThrowsAsync<OverMaxObjectCountException>(() => AccessSamples.AnalyzeAsync(path));
            // A single file analysed by path is reported as file number 0.
            Assert.Equal(0, e.FileNo);
            File.Delete(path);
        }

        [Fact]
        public void APasswordProtectedFormIsSkippedAndTheOthersAreAnalysed()
        {
            using var file = new AccessFile(AccessSamples.PathOf(1));

            // Application.OpenForm throws SecurityException for a protected form (Access error 13193), in both passes.
            var analysed = file.AnalyzeObject(0, ["frmLocked", "frmCustomer"], ReportProgressValue.ReportTargetTypeEnum.Form, () => { },
                name => name == "frmLocked" ? throw new SecurityException(0, "", name) : true, name => { }, name => name, new Progress<ReportProgressValue>(), CancellationToken.None);

            // The open callback throws SecurityException only for frmLocked, and AnalyzeObject
            // returns the names it analysed. The locked form is left out, frmCustomer after it is
            // still analysed, and no exception reaches the test.
            Assert.Equal(new[] { "frmCustomer" }, analysed);
        }

        /// <summary>
        /// Has a Name and a Value like a COM property, so Reflect can be run on an ordinary object.
        /// </summary>
        public class LateBoundProperty
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }

        public class LateBoundObject
        {
            /// <summary>
            /// Get-only and already empty, so the collection initializer in the test adds to this
            /// list rather than replacing it.
            /// </summary>
            public List<LateBoundProperty> Properties { get; } = [];
        }

        [Fact]
        public void ALateBoundObjectsPropertiesAreReadWithTheirNullValues()
        {
            _ = AccessSamples.PathOf(1); // the program's services, as Program.Main configures them
            // Tag is given no Value, so it stays null.
            var comObject = new LateBoundObject { Properties = { new() { Name = "Tag" }, new() { Name = "Caption", Value = "Customer" } } };

            // The second argument is the runtime type System.__ComObject, fetched by name from the
            // core library because it is not public.
            var properties = new Access.Reflect().GetProperties(comObject, typeof(object).Assembly.GetType("System.__ComObject"));

            // Properties come back in list order, and a null value is kept rather than dropped.
            Assert.Equal(new[] { ("Tag", null), ("Caption", (object)"Customer") }, properties.Select(p => (p.Name, p.Value)));
        }

        [Fact]
        public void AMissingDatabaseIsNotOpened()
        {
            using var app = new Access.Application();

            // Opening a missing path throws FileNotOpenException, and IsOpened stays false
            // afterwards.
            Assert.Throws<FileNotOpenException>(() => app.OpenCurrentDatabase(Path.Combine(Path.GetTempPath(), "CompareToolTests_missing.accdb")));
            Assert.False(app.IsOpened);
        }
    }
}
