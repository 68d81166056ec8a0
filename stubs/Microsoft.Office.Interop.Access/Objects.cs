// Stand-in for the design-view objects of Microsoft Access (forms, reports, sections, controls,
// group levels). Each class is named like the interop class it stands in for, so the program's
// per-class rules apply. Its public properties are the Access properties that it knows; their
// values come from the attributes of one element of the database file (see README). A property
// that the element does not give throws NotImplementedException, and the program leaves it out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Access
{
    /// <summary>
    /// Holds an element's attributes. Names that are no property of the class, values that do not
    /// convert to the property's type and a missing Name fail the load (FormatException).
    /// </summary>
    public abstract class PropertyBag
    {
        private readonly Dictionary<string, string> values;

        protected PropertyBag(XElement element, params string[] structural)
        {
            values = element.Attributes().Where(a => !structural.Contains(a.Name.LocalName))
                .ToDictionary(a => a.Name.LocalName, a => a.Value);
            foreach (var pair in values)
            {
                var property = GetType().GetProperty(pair.Key)
                    ?? throw new FormatException($"<{element.Name}>: {pair.Key} is no property of {GetType().Name}");
                Convert.ChangeType(pair.Value, property.PropertyType, CultureInfo.InvariantCulture);
            }
            if (GetType().GetProperty("Name") != null && !values.ContainsKey("Name"))
                throw new FormatException($"<{element.Name}> has no Name");
        }

        /// <summary>
        /// A property that the element does not give throws here, whereas Access always returns a
        /// value for a property that the object has, its default one when none was set.
        /// </summary>
        protected T Get<T>([CallerMemberName] string name = null)
            => values.TryGetValue(name, out var value)
                ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
                : throw new NotImplementedException(name);

        /// <summary>Error n of Access as the COMException that Access raises.</summary>
        internal static System.Runtime.InteropServices.COMException Error(int number, string message)
            => new(message, unchecked((int)0x800A0000) | number);
    }

    /// <summary>What forms and reports share: sections by index and the module behind them.</summary>
    public abstract class FormReportBase : PropertyBag, AccessObject
    {
        private readonly Dictionary<int, SectionClass> sections;
        internal readonly ModuleClass Code;

        protected FormReportBase(XElement element) : base(element)
        {
            sections = element.Elements("Section").ToDictionary(s => (int)s.Attribute("Index"), s => new SectionClass(s));
            // Every form and report gets a module here, empty when the element has no Code, and
            // HasModule keeps the file's value; in Access, reading Module of a form or report
            // without one creates it and sets HasModule to True.
            Code = new ModuleClass(Name, AcModuleType.acClassModule, (string)element.Element("Code") ?? "");
        }

        public _Section get_Section(object Index)
            => sections.TryGetValue(Convert.ToInt32(Index), out var section)
                ? section
                : throw Error(2462, "The section number you entered is invalid.");

        /// <summary>
        /// These properties have only getters, whereas Access lets code set them on an object open
        /// in design view.
        /// </summary>
        public string Name => Get<string>();
        public string Caption => Get<string>();
        public string RecordSource => Get<string>();
        public string Filter => Get<string>();
        public string OrderBy => Get<string>();
        public short Width => Get<short>();
        public bool HasModule => Get<bool>();
        public string Tag => Get<string>();
        public string OnOpen => Get<string>();
        public string OnClose => Get<string>();
    }

    public class FormClass(XElement element) : FormReportBase(element), Form
    {
        Module Form.Module => Code;
        public byte DefaultView => Get<byte>();
        public bool AllowEdits => Get<bool>();
        public bool AllowDeletions => Get<bool>();
        public bool AllowAdditions => Get<bool>();
        public bool DataEntry => Get<bool>();
        public bool NavigationButtons => Get<bool>();
        public bool RecordSelectors => Get<bool>();
        public byte ScrollBars => Get<byte>();
        public bool PopUp => Get<bool>();
        public bool Modal => Get<bool>();
        public byte BorderStyle => Get<byte>();
        public bool AutoCenter => Get<bool>();
        public string OnLoad => Get<string>();
        public string OnCurrent => Get<string>();
    }

    public class ReportClass : FormReportBase, Report
    {
        private readonly Dictionary<int, GroupLevelClass> groupLevels;

        public ReportClass(XElement element) : base(element)
        {
            groupLevels = element.Elements("GroupLevel").ToDictionary(g => (int)g.Attribute("Index"), g => new GroupLevelClass(g));
        }

        Module Report.Module => Code;

        public GroupLevel get_GroupLevel(int Index)
            => groupLevels.TryGetValue(Index, out var level)
                ? level
                : throw Error(2464, "There is no field or expression for the group level number you entered.");

        public byte PageHeader => Get<byte>();
        public byte PageFooter => Get<byte>();
        public string OnNoData => Get<string>();
    }

    public class GroupLevelClass(XElement element) : PropertyBag(element, "Index"), GroupLevel
    {
        public string ControlSource => Get<string>();
        /// <summary>
        /// SortOrder is False for ascending and True for descending, as in Access.
        /// </summary>
        public bool SortOrder => Get<bool>();
        public byte GroupOn => Get<byte>();
        public int GroupInterval => Get<int>();
        public byte KeepTogether => Get<byte>();
        public bool GroupHeader => Get<bool>();
        public bool GroupFooter => Get<bool>();
    }

    public class SectionClass : PropertyBag, _Section
    {
        private readonly ChildrenClass controls;

        public SectionClass(XElement element) : base(element, "Index")
        {
            controls = new ChildrenClass(element.Elements("Control").Select(ControlBase.Create).ToList());
        }

        Children _Section.Controls => controls;
        public string Name => Get<string>();
        public short Height => Get<short>();
        public bool Visible => Get<bool>();
        public int BackColor => Get<int>();
        public bool CanGrow => Get<bool>();
        public bool CanShrink => Get<bool>();
        public byte DisplayWhen => Get<byte>();
        public byte ForceNewPage => Get<byte>();
        public bool KeepTogether => Get<bool>();
        public byte SpecialEffect => Get<byte>();
        public string Tag => Get<string>();
        public string OnClick => Get<string>();
        public string OnFormat => Get<string>();
        public string OnPrint => Get<string>();
    }

    /// <summary>The controls of one section, in the file's order.</summary>
    public class ChildrenClass(List<ControlBase> items) : Children
    {
        public int Count => items.Count;
        /// <summary>
        /// A name or a position that matches no control gives a .NET exception here
        /// (InvalidOperationException or ArgumentOutOfRangeException), whereas Access raises a
        /// COMException.
        /// </summary>
        public object this[object Index] => Index is string name ? items.First(c => c.Name == name) : items[Convert.ToInt32(Index)];
    }

    /// <summary>The properties of all kinds of control; each kind has its own class below.</summary>
    public abstract class ControlBase(XElement element) : PropertyBag(element), Control
    {
        /// <summary>
        /// Every control class built from this table has all the properties below, so the file may
        /// give any kind of control any of them, while in Access many belong to some kinds only,
        /// such as ControlSource, which a label does not have.
        /// </summary>
        private static readonly Dictionary<int, Func<XElement, ControlBase>> Classes = new()
        {
            [100] = e => new LabelClass(e), [101] = e => new RectangleClass(e), [102] = e => new LineClass(e),
            [103] = e => new ImageClass(e), [104] = e => new CommandButtonClass(e), [105] = e => new OptionButtonClass(e),
            [106] = e => new CheckBoxClass(e), [107] = e => new OptionGroupClass(e), [108] = e => new BoundObjectFrameClass(e),
            [109] = e => new TextBoxClass(e), [110] = e => new ListBoxClass(e), [111] = e => new ComboBoxClass(e),
            [112] = e => new SubFormClass(e), [114] = e => new ObjectFrameClass(e), [118] = e => new PageBreakClass(e),
            [119] = e => new CustomControlClass(e), [122] = e => new ToggleButtonClass(e), [123] = e => new TabControlClass(e),
            [124] = e => new PageClass(e), [126] = e => new AttachmentClass(e), [127] = e => new EmptyCellClass(e),
            [128] = e => new WebBrowserControlClass(e), [129] = e => new NavigationControlClass(e), [130] = e => new NavigationButtonClass(e),
        };

        /// <summary>The class is chosen by the element's ControlType (an AcControlType number).</summary>
        internal static ControlBase Create(XElement element)
        {
            var type = (int?)element.Attribute("ControlType") ?? throw new FormatException("<Control> has no ControlType");
            // A ControlType missing from the table still loads here as a plain ControlClass with
            // the same properties.
            return Classes.TryGetValue(type, out var create) ? create(element) : new ControlClass(element);
        }

        public string Name => Get<string>();
        public byte ControlType => Get<byte>();
        public short Left => Get<short>();
        public short Top => Get<short>();
        public short Width => Get<short>();
        public short Height => Get<short>();
        public bool Visible => Get<bool>();
        public bool Enabled => Get<bool>();
        public bool Locked => Get<bool>();
        public bool TabStop => Get<bool>();
        public short TabIndex => Get<short>();
        public string Caption => Get<string>();
        public string ControlSource => Get<string>();
        public string Format => Get<string>();
        public string DefaultValue => Get<string>();
        public string InputMask => Get<string>();
        public string ValidationRule => Get<string>();
        public string ValidationText => Get<string>();
        public string RowSource => Get<string>();
        public string RowSourceType => Get<string>();
        public short ColumnCount => Get<short>();
        public string ColumnWidths => Get<string>();
        public int BoundColumn => Get<int>();
        public bool LimitToList => Get<bool>();
        public string SourceObject => Get<string>();
        public string LinkMasterFields => Get<string>();
        public string LinkChildFields => Get<string>();
        public int OptionValue => Get<int>();
        public int BackColor => Get<int>();
        public int ForeColor => Get<int>();
        public int BorderColor => Get<int>();
        public byte BackStyle => Get<byte>();
        public byte BorderStyle => Get<byte>();
        public byte SpecialEffect => Get<byte>();
        public byte TextAlign => Get<byte>();
        public string FontName => Get<string>();
        public short FontSize => Get<short>();
        public short FontWeight => Get<short>();
        public bool FontItalic => Get<bool>();
        public bool FontUnderline => Get<bool>();
        public string StatusBarText => Get<string>();
        public string ControlTipText => Get<string>();
        public string Tag => Get<string>();
        public string OnClick => Get<string>();
        public string OnDblClick => Get<string>();
        public string OnGotFocus => Get<string>();
        public string OnLostFocus => Get<string>();
        public string OnChange => Get<string>();
        public string BeforeUpdate => Get<string>();
        public string AfterUpdate => Get<string>();
        public string Picture => Get<string>();
    }

    public class ControlClass(XElement e) : ControlBase(e);
    public class LabelClass(XElement e) : ControlBase(e);
    public class RectangleClass(XElement e) : ControlBase(e);
    public class LineClass(XElement e) : ControlBase(e);
    public class ImageClass(XElement e) : ControlBase(e);
    public class CommandButtonClass(XElement e) : ControlBase(e);
    public class OptionButtonClass(XElement e) : ControlBase(e);
    public class CheckBoxClass(XElement e) : ControlBase(e);
    public class OptionGroupClass(XElement e) : ControlBase(e);
    public class BoundObjectFrameClass(XElement e) : ControlBase(e);
    public class TextBoxClass(XElement e) : ControlBase(e);
    public class ListBoxClass(XElement e) : ControlBase(e);
    public class ComboBoxClass(XElement e) : ControlBase(e);
    public class SubFormClass(XElement e) : ControlBase(e);
    public class ObjectFrameClass(XElement e) : ControlBase(e);
    public class PageBreakClass(XElement e) : ControlBase(e);
    public class CustomControlClass(XElement e) : ControlBase(e);
    public class ToggleButtonClass(XElement e) : ControlBase(e);
    public class TabControlClass(XElement e) : ControlBase(e);
    public class PageClass(XElement e) : ControlBase(e);
    public class AttachmentClass(XElement e) : ControlBase(e);
    public class EmptyCellClass(XElement e) : ControlBase(e);
    public class WebBrowserControlClass(XElement e) : ControlBase(e);
    public class NavigationControlClass(XElement e) : ControlBase(e);
    public class NavigationButtonClass(XElement e) : ControlBase(e);
}
