/*
 * Builds the property tree from a DiffAccessFile with two roots, forms at index 0 and reports at
 * index 1. Each is filled with FormReport nodes sorted by name, whose sections and controls are
 * built in turn by their constructors.
 */
using CompareTool.Diff;
using System.Collections.Generic;
using System.Linq;

namespace CompareTool.View.Property
{
    public class Tree
    {
        public List<RootType> RootTypes { get; private set; } = new List<RootType>();

        /// <summary>
        /// Constoructor
        /// </summary>
        /// <param name="accessFile"></param>
        public Tree(DiffAccessFile accessFile)
        {
            //フォームのFormReportノードを登録
            RootTypes.Add(new RootType("フォーム"));
            foreach (var form in accessFile.Forms.OrderBy(f => f.Name))
            {
                // The literal passed here becomes the node's ObjectType, and each node gets its
                // category icon.
                RootTypes[0].FormReports.Add(new FormReport(form.Name, form.DiffType, form.Sections, form.ObjectId, "フォーム", ResourceImages.FormTreeIcon));
            }

            //レポートのFormReportノードを登録
            RootTypes.Add(new RootType("レポート"));
            foreach (var report in accessFile.Reports.OrderBy(r => r.Name))
            {
                RootTypes[1].FormReports.Add(new FormReport(report.Name, report.DiffType, report.Sections, report.ObjectId, "レポート", ResourceImages.ReportTreeIcon));
            }
        }
    }
}
