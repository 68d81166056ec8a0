/*
 * Builds a serializable snapshot of an Access report: its five standard sections, up to ten
 * group-level header and footer sections, its own properties and one summary property per group
 * level. Each section is read through GetSection, which returns null for sections the report lacks
 * and releases the COM section once its Section model is built. Group levels are flattened into
 * strings so they compare like ordinary properties.
 */
using CompareTool.Access;
using CompareTool.Diff;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Threading;
using Control = CompareTool.Model.Control;

namespace CompareTool.Model
{
    using Access = Microsoft.Office.Interop.Access;

    [DataContract]
    public class Report : ModelBase
    {
        [DataMember]
        public List<Section?> GroupLevelHeaderSections { get; set; } = new List<Section?>();
        [DataMember]
        public List<Section?> GroupLevelFooterSections { get; set; } = new List<Section?>();
        [DataMember]
        public Section? DetailSection { get; set; }
        [DataMember]
        public Section? HeaderSection { get; set; }
        [DataMember]
        public Section? FooterSection { get; set; }
        [DataMember]
        public Section? PageHeaderSection { get; set; }
        [DataMember]
        public Section? PageFooterSection { get; set; }

        public Report(Access.Report report, CancellationToken token, Reflect reflect)
        {
            Reflect = reflect;
            Name = report.Name;
            DetailSection = GetSection(report, (int)Access.AcSection.acDetail, token); // 詳細
            HeaderSection = GetSection(report, (int)Access.AcSection.acHeader, token); // レポートヘッダー
            FooterSection = GetSection(report, (int)Access.AcSection.acFooter, token); // レポートフッター
            PageHeaderSection = GetSection(report, (int)Access.AcSection.acPageHeader, token); // ページヘッダー
            PageFooterSection = GetSection(report, (int)Access.AcSection.acPageFooter, token); // ページフッター
            // Indices 5 to 24 are read in header/footer pairs: sectionIndex takes 5, 7, …, 23, so
            // headers come from odd indices and footers from the even index after each. Each list
            // always gets 10 entries, with null where a section is absent.
            for (var sectionIndex = 5; sectionIndex < 25; sectionIndex += 2)
            {
                GroupLevelHeaderSections.Add(GetSection(report, sectionIndex, token));
                GroupLevelFooterSections.Add(GetSection(report, (sectionIndex + 1), token));
            }
            Properties = GetProperties(report);
            // Runs after Properties is assigned, because the group-level entries are appended to
            // that list.
            GetGroupLevels(report);
        }
        /// <summary>
        /// レポートのGroupLever情報を取得する。
        /// </summary>
        /// <param name="report">レポート。</param>
        private void GetGroupLevels(Access.Report report)
        {
            // Group levels 0–9 are tried; a missing index raises the filtered COM error and is
            // skipped, so only existing levels add a property.
            for (int i = 0; i < 10; i++)
            {
                Access.GroupLevel groupLevel = null;

                try
                {
                    System.Text.StringBuilder values = new();
                    groupLevel = report.get_GroupLevel(i);
                    // Sorting by name makes the summary independent of reflection order, e.g.
                    // "A=1, B=2, " with a trailing separator, so two reports with equal group
                    // settings compare equal as plain strings.
                    foreach (PropertySet p in GetProperties(groupLevel).OrderBy(p => p.Name))
                    {
                        values.Append($"{p.Name}={p.Value}, ");
                    }
                    Properties.Add(new PropertySet($"GroupLevel[{i}]", values.ToString(), typeof(string), false));
                }
                catch (COMException e) when (e.ErrorCode == unchecked((int)0x800A09A0)) // 指定したインデックス番号に対応するオブジェクトがありません
                {
                    continue;
                }
                finally
                {
                    if (groupLevel is { })
                    {
                        if (Marshal.IsComObject(groupLevel)) Marshal.ReleaseComObject(groupLevel);
                        groupLevel = null;
                    }
                }
            }
        }

        private Section? GetSection(Access.Report report, int index, CancellationToken token)
        {
            Access._Section section = null;
            try
            {
                // Only the filtered missing-section COM error becomes null; other errors propagate
                // after the finally block releases any section.
                section = report.get_Section(index);
                return new Section(section, token, Reflect);
            }
            catch (COMException e) when (e.ErrorCode == unchecked((int)0x800A099E)) // 指定したインデックス番号に対応するセクションがありません
            {
                return null;
            }
            finally
            {
                if (section is { })
                {
                    if (Marshal.IsComObject(section)) Marshal.ReleaseComObject(section);
                    section = null;
                }
            }
        }
    }
}
