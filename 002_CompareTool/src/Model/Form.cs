/*
 * Builds serializable snapshots of an Access form and its sections. A Form reads its five standard
 * sections by index, and then its own properties. Each section becomes a Section holding the
 * section's properties and a model Control for every control in it, while sections the form lacks
 * come back as null. COM objects fetched along the way are released as soon as their data has been
 * copied, and the cancellation token is checked after each section's properties and after each
 * control.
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
    public class Section : ModelBase
    {
        [DataMember]
        public List<Control> Controls { get; set; } = new List<Control>();
        public Section(Access._Section? section, CancellationToken token, Reflect reflect)
        {
            Reflect = reflect;
            // A null section yields a Section with a null name and no properties or controls.
            if (section == null)
            {
                Name = null;
                return;
            }
            Name = section.Name;
            Properties = GetProperties(section);
            token.ThrowIfCancellationRequested();

            Controls = new List<Control>();
            Access.Children controls = section.Controls;
            Access.Control? control = null;
            try
            {
                // Controls are read by zero-based index, and each COM control is released right
                // after its model Control is built. Setting control to null means the finally
                // block only releases one left over by an exception or cancellation.
                for (var index = 0; index < controls.Count; index++)
                {
                    control = (Access.Control)controls[index];
                    Controls.Add(new Control(control, Reflect));
                    if (Marshal.IsComObject(control)) Marshal.ReleaseComObject(control);
                    control = null;
                    token.ThrowIfCancellationRequested();
                }
            }
            finally
            {
                if (control is { })
                {
                    if (Marshal.IsComObject(control)) Marshal.ReleaseComObject(control);
                    control = null;
                }
                // The Controls collection itself is released in every case, including
                // cancellation.
                if (Marshal.IsComObject(controls)) Marshal.ReleaseComObject(controls);
                controls = null;
            }
        }

        public Control? GetControl(string? name)
        {
            // The name comparison is ordinal and accepts a null name; an empty list yields null,
            // and duplicate names make SingleOrDefault throw.
            return Controls.DefaultIfEmpty(null)
                .SingleOrDefault(p => p != null && System.String.Equals(p.Name, name));
        }
    }

    [DataContract]
    public class Form : ModelBase
    {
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

        public Form(Access.Form form, CancellationToken token, Reflect reflect)
        {
            Reflect = reflect;
            Name = form.Name;
            DetailSection = GetSection(form, (int)Access.AcSection.acDetail, token); // 詳細
            HeaderSection = GetSection(form, (int)Access.AcSection.acHeader, token); // フォームヘッダー
            FooterSection = GetSection(form, (int)Access.AcSection.acFooter, token); // フォームフッター
            PageHeaderSection = GetSection(form, (int)Access.AcSection.acPageHeader, token); // ページヘッダー
            PageFooterSection = GetSection(form, (int)Access.AcSection.acPageFooter, token); // ページフッター
            Properties = GetProperties(form);
        }
        
        private Section? GetSection(Access.Form form, int index, CancellationToken token)
        {
            Access._Section section = null;
            try
            {
                // get_Section throws the filtered COM error for a missing section, and only that
                // code is turned into null; other COM errors propagate.
                section = form.get_Section(index);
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
