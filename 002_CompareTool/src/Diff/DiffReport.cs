/*
 * Builds the comparison of two versions of a report the same way as for forms, pairing properties
 * by name and the five fixed sections, and also pairs group-level header and footer sections by
 * position. The constructor must run InitializeDiffReport before InitializeSections, because the
 * second copies the section results produced by the first into the flat Sections list. A report
 * that is null on one side makes every child one-sided. When both exist, the report is Equals only
 * if all properties, fixed sections and group-level sections compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffReport : DiffBase
    {
        public Model.Report Object1 { get; private set; }

        public Model.Report Object2 { get; private set; }

        /// <summary>
        /// Filled once by InitializeSections, so it is a snapshot: assigning a section property
        /// later does not update this list.
        /// </summary>
        public List<DiffSection> Sections;

        public DiffSection DetailSection { get; set; }

        public DiffSection HeaderSection { get; set; }

        public DiffSection FooterSection { get; set; }

        public DiffSection PageHeaderSection { get; set; }

        public DiffSection PageFooterSection { get; set; }

        /// <summary>
        /// Indexed by group level. InitializeDiffReport adds one header and one footer per level,
        /// which keeps this list and GroupLevelFooterSections the same length. An entry can be null
        /// when neither report has that section.
        /// </summary>
        public List<DiffSection> GroupLevelHeaderSections { get; set; } = new List<DiffSection>();

        public List<DiffSection> GroupLevelFooterSections { get; set; } = new List<DiffSection>();

        public List<DiffPropertySet> Properties { get; set; } = new List<DiffPropertySet>();

        public DiffReport(Model.Report obj1, Model.Report obj2) : base(typeof(Model.Report), null)
        {
            Object1 = obj1;
            Object2 = obj2;

            InitializeDiffReport(obj1, obj2);
            InitializeSections();
        }

        private void InitializeSections()
        {
            // The five fixed sections are added even when null, so their positions stay fixed,
            // while group-level sections are appended only when present.
            Sections = new List<DiffSection>()
            {
                HeaderSection,
                PageHeaderSection,
                DetailSection,
                PageFooterSection,
                FooterSection
            };

            // Loops on the header count and reads footers at the same index, which relies on both
            // lists having equal length. Levels are interleaved, so two levels add header 1,
            // footer 1, header 2, footer 2 after the fixed five.
            for (int i = 0; i < GroupLevelHeaderSections.Count; i++)
            {
                if (GroupLevelHeaderSections[i] != null) Sections.Add(GroupLevelHeaderSections[i]);
                if (GroupLevelFooterSections[i] != null) Sections.Add(GroupLevelFooterSections[i]);
            }
        }

        private void InitializeDiffReport(Model.Report obj1, Model.Report obj2)
        {
            if (obj1 == null && obj2 != null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;

                Properties.AddRange(obj2.Properties.Select(p => new DiffPropertySet(null, p, Name)));
                DetailSection = DiffSection.Create(null, obj2.DetailSection, Name);
                HeaderSection = DiffSection.Create(null, obj2.HeaderSection, Name);
                FooterSection = DiffSection.Create(null, obj2.FooterSection, Name);
                PageHeaderSection = DiffSection.Create(null, obj2.PageHeaderSection, Name);
                PageFooterSection = DiffSection.Create(null, obj2.PageFooterSection, Name);

                // Expects the model's footer list to have an entry for each header level, since it
                // is indexed by the header count.
                for (int i = 0; i < obj2.GroupLevelHeaderSections.Count; i++)
                {
                    GroupLevelHeaderSections.Add(DiffSection.Create(null, obj2.GroupLevelHeaderSections[i], Name));
                    GroupLevelFooterSections.Add(DiffSection.Create(null, obj2.GroupLevelFooterSections[i], Name));
                }
            }
            else if (obj1 != null && obj2 == null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj1Only;
                Name = obj1.Name;

                Properties.AddRange(obj1.Properties.Select(p => new DiffPropertySet(p, null, Name)));
                DetailSection = DiffSection.Create(obj1.DetailSection, null, Name);
                HeaderSection = DiffSection.Create(obj1.HeaderSection, null, Name);
                FooterSection = DiffSection.Create(obj1.FooterSection, null, Name);
                PageHeaderSection = DiffSection.Create(obj1.PageHeaderSection, null, Name);
                PageFooterSection = DiffSection.Create(obj1.PageFooterSection, null, Name);

                for (int i = 0; i < obj1.GroupLevelHeaderSections.Count; i++)
                {
                    GroupLevelHeaderSections.Add(DiffSection.Create(obj1.GroupLevelHeaderSections[i], null, Name));
                    GroupLevelFooterSections.Add(DiffSection.Create(obj1.GroupLevelFooterSections[i], null, Name));
                }
            }
            else
            {
                // Properties and fixed sections are paired as in DiffForm: first-only, then
                // second-only, then matched by name.
                Name = obj1.Name;

                var obj1OnlyProperties = obj1.Properties.Where(p => obj2.GetProperty(p.Name) == null).Select(p => new DiffPropertySet(p, null, Name));
                Properties.AddRange(obj1OnlyProperties);

                var obj2OnlyProperties = obj2.Properties.Where(p => obj1.GetProperty(p.Name) == null).Select(p => new DiffPropertySet(null, p, Name));
                Properties.AddRange(obj2OnlyProperties);

                var bothProperties = obj1.Properties.Where(p => obj2.GetProperty(p.Name) != null).Select(p => new DiffPropertySet(p, obj2.GetProperty(p.Name), Name));
                Properties.AddRange(bothProperties);

                DetailSection = DiffSection.Create(obj1.DetailSection, obj2.DetailSection, Name);
                HeaderSection = DiffSection.Create(obj1.HeaderSection, obj2.HeaderSection, Name);
                FooterSection = DiffSection.Create(obj1.FooterSection, obj2.FooterSection, Name);
                PageHeaderSection = DiffSection.Create(obj1.PageHeaderSection, obj2.PageHeaderSection, Name);
                PageFooterSection = DiffSection.Create(obj1.PageFooterSection, obj2.PageFooterSection, Name);

                var groupLevelSectionEquals = true;
                // Group levels are paired by position up to the larger header count, and the
                // shorter side is padded with null. For example, with two levels in the first
                // report and three in the second, level index 2 becomes a second-only section and
                // sets groupLevelSectionEquals to false.
                var groupLevelCount = Math.Max(obj1.GroupLevelHeaderSections.Count, obj2.GroupLevelHeaderSections.Count);
                for (int i = 0; i < groupLevelCount; i++)
                {
                    GroupLevelHeaderSections.Add(DiffSection.Create(
                        i < obj1.GroupLevelHeaderSections.Count ? obj1.GroupLevelHeaderSections[i] : null,
                        i < obj2.GroupLevelHeaderSections.Count ? obj2.GroupLevelHeaderSections[i] : null, Name));
                    GroupLevelFooterSections.Add(DiffSection.Create(
                        i < obj1.GroupLevelFooterSections.Count ? obj1.GroupLevelFooterSections[i] : null,
                        i < obj2.GroupLevelFooterSections.Count ? obj2.GroupLevelFooterSections[i] : null, Name));
                    // && binds tighter than ||, so a level differs when its header or its footer
                    // exists and is not Equals. A null entry, missing on both sides, counts as
                    // equal.
                    if (GroupLevelHeaderSections[i] != null && GroupLevelHeaderSections[i].DiffType != DiffCommon.DiffTypeEnum.Equals ||
                        GroupLevelFooterSections[i] != null && GroupLevelFooterSections[i].DiffType != DiffCommon.DiffTypeEnum.Equals)
                        groupLevelSectionEquals = false;
                }

                // The parenthesised property and fixed-section checks, where a null section counts
                // as equal, are combined with the group-level result before the conditional
                // operator picks Equals or NotEquals.
                DiffType = (obj1OnlyProperties.Count() == 0 &&
                    obj2OnlyProperties.Count() == 0 &&
                    bothProperties.All(b => b.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (DetailSection == null || DetailSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (HeaderSection == null || HeaderSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (FooterSection == null || FooterSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (PageHeaderSection == null || PageHeaderSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (PageFooterSection == null || PageFooterSection.DiffType == DiffCommon.DiffTypeEnum.Equals)) && groupLevelSectionEquals
                    ? DiffCommon.DiffTypeEnum.Equals
                    : DiffCommon.DiffTypeEnum.NotEquals;
            }
        }
    }
}
