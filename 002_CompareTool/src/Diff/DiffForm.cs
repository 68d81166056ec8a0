/*
 * Builds the comparison of two versions of a form by pairing its form-level properties by name
 * into DiffPropertySet entries and each of its five fixed sections into a DiffSection. Either form
 * may be null. That marks the whole form as present on one side only and wraps every property and
 * section of the other side as one-sided. When both forms exist, the form's DiffType is derived
 * from its children, so it is Equals only when every property and every existing section compares
 * equal.
 */
using System.Collections.Generic;
using System.Linq;
using CompareTool.Model;

namespace CompareTool.Diff
{
    public class DiffForm : DiffBase
    {
        public Model.Form Object1 { get; private set; }

        public Model.Form Object2 { get; private set; }

        public DiffSection DetailSection { get; set; }

        public DiffSection HeaderSection { get; set; }
        public DiffSection FooterSection { get; set; }
        public DiffSection PageHeaderSection { get; set; }
        public DiffSection PageFooterSection { get; set; }

        /// <summary>
        /// Builds a new list on every read, in the order header, page header, detail, page footer,
        /// footer. An entry is null for a section that neither form has, because DiffSection.Create
        /// returns null in that case.
        /// </summary>
        public List<DiffSection> Sections
        {
            get
            {
                return new List<DiffSection>()
                {
                    HeaderSection,
                    PageHeaderSection,
                    DetailSection,
                    PageFooterSection,
                    FooterSection
                };
            }
        }

        public List<DiffPropertySet> Properties { get; set; } = new List<DiffPropertySet>();

        public DiffForm(Model.Form obj1, Model.Form obj2) : base(typeof(Model.Form), null)
        {
            Object1 = obj1;
            Object2 = obj2;

            // Only the second form exists, so every property and section is wrapped with a null
            // first side and each child reports itself as second-side only.
            if (obj1 == null && obj2 != null)
            {
                DiffType = DiffCommon.DiffTypeEnum.Obj2Only;
                Name = obj2.Name;

                Properties.AddRange(obj2.Properties.Select(p => new DiffPropertySet(null, p ,Name)));
                DetailSection = DiffSection.Create(null, obj2.DetailSection, Name);
                HeaderSection = DiffSection.Create(null, obj2.HeaderSection, Name);
                FooterSection = DiffSection.Create(null, obj2.FooterSection, Name);
                PageHeaderSection = DiffSection.Create(null, obj2.PageHeaderSection, Name);
                PageFooterSection = DiffSection.Create(null, obj2.PageFooterSection, Name);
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
            }
            else
            {
                // Both forms are present, and the name is taken from the first form. Properties
                // are split by name into first-only, second-only and matched sets and appended to
                // Properties in that order. Matched pairs follow the first form's property order.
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

                // Equals needs no one-sided properties, every matched property equal, and each
                // section either absent on both sides (null) or Equals. For example, if the first
                // form has properties A and B and the second has B and C, then A and C are
                // one-sided and the form is NotEquals whatever B holds. The queries are deferred,
                // so Count and All run them again and build new DiffPropertySet objects rather
                // than reading Properties.
                DiffType = (obj1OnlyProperties.Count() == 0 &&
                    obj2OnlyProperties.Count() == 0 &&
                    bothProperties.All(b => b.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (DetailSection == null || DetailSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (HeaderSection == null || HeaderSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (FooterSection == null || FooterSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (PageHeaderSection == null || PageHeaderSection.DiffType == DiffCommon.DiffTypeEnum.Equals) &&
                    (PageFooterSection == null || PageFooterSection.DiffType == DiffCommon.DiffTypeEnum.Equals))
                    ? DiffCommon.DiffTypeEnum.Equals
                    : DiffCommon.DiffTypeEnum.NotEquals;
            }

        }
    }
}
