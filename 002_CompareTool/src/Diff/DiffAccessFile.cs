/*
 * Pairs up the forms, reports and the four kinds of modules of two AccessFile objects by name, and
 * builds one diff entry per name. The constructor stores both files and merges their module-limit
 * flags. Compare then fills the six public lists: forms first, then reports, then modules. Each
 * loop takes the union of names from both sides and looks each name up in each file, so an item
 * present in only one file is passed with null for the other side.
 */
using CompareTool.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CompareTool.Diff
{
    public class DiffAccessFile : DiffBase
    {
        public AccessFile Object1 { get; private set; }
        public AccessFile Object2 { get; private set; }

        /// <summary>
        /// 無効なライセンス時にモジュール定義が最大数を超えているか
        /// </summary>
        public bool IsMaxModules_At_InValidLicense { get; private set; }

        public List<DiffForm> Forms { get; set; } = new List<DiffForm>();

        public List<DiffReport> Reports { get; set; } = new List<DiffReport>();

        public List<DiffFormModule> FormModules { get; set; } = new List<DiffFormModule>();

        public List<DiffReportModule> ReportModules { get; set; } = new List<DiffReportModule>();

        public List<DiffStandardModule> StandardModules { get; set; } = new List<DiffStandardModule>();

        public List<DiffClassModule> ClassModules { get; set; } = new List<DiffClassModule>();

        /// <summary>
        /// Both arguments are dereferenced here, so a null file throws; the merged flag is true if
        /// either file has it set.
        /// </summary>
        public DiffAccessFile(AccessFile obj1, AccessFile obj2) : base(typeof(AccessFile))
        {
            this.Object1 = obj1;
            this.Object2 = obj2;
            IsMaxModules_At_InValidLicense = obj1.IsMaxModules_At_InValidLicense || obj2.IsMaxModules_At_InValidLicense;
        }

        /// <summary>
        /// The lists are appended to and never cleared, so a second call adds a second set of
        /// entries.
        /// </summary>
        public void Compare()
        {
            this.CompareForms();
            this.CompareReports();
            this.CompareModules();
        }

        private void CompareForms()
        {
            // Union keeps the first file's names in order, then adds names new in the second file,
            // comparing case-sensitively. For forms {A, B} and {B, C}, the entries are A (file 1,
            // null), B (both) and C (null, file 2).
            foreach (var formName in Object1.Forms.Select(f => f.Name).Union(Object2.Forms.Select(f => f.Name)).Distinct())
            {
                // SingleOrDefault yields null when the name is absent on that side, and throws
                // InvalidOperationException if one file holds two forms with the same name.
                Forms.Add(new DiffForm(Object1.Forms.SingleOrDefault(f => f.Name.Equals(formName)), Object2.Forms.SingleOrDefault(f => f.Name.Equals(formName))));
            }
        }
        private void CompareReports()
        {
            foreach (var reportName in Object1.Reports.Select(f => f.Name).Union(Object2.Reports.Select(f => f.Name)).Distinct())
            {
                Reports.Add(new DiffReport(Object1.Reports.SingleOrDefault(f => f.Name.Equals(reportName)), Object2.Reports.SingleOrDefault(f => f.Name.Equals(reportName))));
            }
        }
        /// <summary>
        /// The same pairing is repeated for each module kind, and names are matched only within a
        /// kind, so a standard module and a class module sharing a name produce separate entries.
        /// </summary>
        private void CompareModules()
        {
            foreach (var moduleName in Object1.FormModules.Select(f => f.Name).Union(Object2.FormModules.Select(f => f.Name)).Distinct())
            {
                FormModules.Add(new DiffFormModule(Object1.FormModules.SingleOrDefault(f => f.Name.Equals(moduleName)), Object2.FormModules.SingleOrDefault(f => f.Name.Equals(moduleName))));
            }
            foreach (var moduleName in Object1.ReportModules.Select(f => f.Name).Union(Object2.ReportModules.Select(f => f.Name)).Distinct())
            {
                ReportModules.Add(new DiffReportModule(Object1.ReportModules.SingleOrDefault(f => f.Name.Equals(moduleName)), Object2.ReportModules.SingleOrDefault(f => f.Name.Equals(moduleName))));
            }
            foreach (var moduleName in Object1.StandardModules.Select(f => f.Name).Union(Object2.StandardModules.Select(f => f.Name)).Distinct())
            {
                StandardModules.Add(new DiffStandardModule(Object1.StandardModules.SingleOrDefault(f => f.Name.Equals(moduleName)), Object2.StandardModules.SingleOrDefault(f => f.Name.Equals(moduleName))));
            }
            foreach (var moduleName in Object1.ClassModules.Select(f => f.Name).Union(Object2.ClassModules.Select(f => f.Name)).Distinct())
            {
                ClassModules.Add(new DiffClassModule(Object1.ClassModules.SingleOrDefault(f => f.Name.Equals(moduleName)), Object2.ClassModules.SingleOrDefault(f => f.Name.Equals(moduleName))));
            }
        }



    }
}
