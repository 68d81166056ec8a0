// Stand-in for the Microsoft.Office.Interop.Access interfaces and enums that CompareTool calls,
// with the real enum values. The classes behind them are in the other files of this folder.
using System.Collections;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Access
{
    public enum AcQuitOption { acQuitPrompt = 0, acQuitSaveAll = 1, acQuitSaveNone = 2 }
    /// <summary>
    /// AcFormView has only the first four views here, while the Access enum goes on with the
    /// PivotTable, PivotChart and layout views.
    /// </summary>
    public enum AcFormView { acNormal = 0, acDesign = 1, acPreview = 2, acFormDS = 3 }
    public enum AcFormOpenDataMode { acFormPropertySettings = -1, acFormAdd = 0, acFormEdit = 1, acFormReadOnly = 2 }
    public enum AcWindowMode { acWindowNormal = 0, acHidden = 1, acIcon = 2, acDialog = 3 }
    /// <summary>
    /// AcView stops at acViewPreview here, whereas Access also defines the PivotTable, PivotChart,
    /// report and layout views.
    /// </summary>
    public enum AcView { acViewNormal = 0, acViewDesign = 1, acViewPreview = 2 }
    /// <summary>
    /// AcObjectType ends at acModule here, while Access defines further object types after it, such
    /// as acDataAccessPage.
    /// </summary>
    public enum AcObjectType { acDefault = -1, acTable = 0, acQuery = 1, acForm = 2, acReport = 3, acMacro = 4, acModule = 5 }
    public enum AcCloseSave { acSavePrompt = 0, acSaveYes = 1, acSaveNo = 2 }
    public enum AcModuleType { acStdModule = 0, acClassModule = 1 }
    /// <summary>
    /// Only the five fixed sections are here, while Access goes on with the group-level header and
    /// footer sections.
    /// </summary>
    public enum AcSection { acDetail = 0, acHeader = 1, acFooter = 2, acPageHeader = 3, acPageFooter = 4 }
    public enum AcControlType
    {
        acLabel = 100, acRectangle = 101, acLine = 102, acImage = 103, acCommandButton = 104,
        acOptionButton = 105, acCheckBox = 106, acOptionGroup = 107, acBoundObjectFrame = 108,
        acTextBox = 109, acListBox = 110, acComboBox = 111, acSubform = 112, acObjectFrame = 114,
        acPageBreak = 118, acCustomControl = 119, acToggleButton = 122, acTabCtl = 123, acPage = 124,
        acAttachment = 126, acEmptyCell = 127, acWebBrowser = 128, acNavigationControl = 129,
        acNavigationButton = 130,
    }

    public interface Application
    {
        VBE VBE { get; }
        bool Visible { get; set; }
        DoCmd DoCmd { get; }
        _CurrentProject CurrentProject { get; }
        Forms Forms { get; }
        Reports Reports { get; }
        Modules Modules { get; }
        void OpenCurrentDatabase(string filepath, bool Exclusive, string bstrPassword);
        void CloseCurrentDatabase();
        void Quit(AcQuitOption Option);
    }

    public interface DoCmd
    {
        void OpenForm(object FormName, AcFormView View, object FilterName, object WhereCondition,
            AcFormOpenDataMode DataMode, AcWindowMode WindowMode, object OpenArgs);
        void OpenReport(object ReportName, AcView View, object FilterName, object WhereCondition,
            AcWindowMode WindowMode, object OpenArgs);
        void Close(AcObjectType ObjectType, object ObjectName, AcCloseSave Save);
        void OpenModule(object ModuleName, object ProcedureName = null);
    }

    public interface _CurrentProject
    {
        AllObjects AllForms { get; }
        AllObjects AllReports { get; }
        AllObjects AllModules { get; }
    }

    public interface AllObjects : IEnumerable { }
    public interface AccessObject { string Name { get; } }
    public interface Forms : IEnumerable { Form this[object Index] { get; } }
    public interface Reports : IEnumerable { Report this[object Index] { get; } }
    public interface Modules : IEnumerable { Module this[object Index] { get; } }

    public interface Form
    {
        string Name { get; }
        Module Module { get; }
        _Section get_Section(object Index);
    }

    public interface Report
    {
        string Name { get; }
        Module Module { get; }
        _Section get_Section(object Index);
        GroupLevel get_GroupLevel(int Index);
    }

    public interface _Section
    {
        string Name { get; }
        Children Controls { get; }
    }

    public interface Children
    {
        int Count { get; }
        object this[object Index] { get; }
    }

    public interface Control { string Name { get; } }
    public interface GroupLevel { }

    public interface Module
    {
        string Name { get; }
        AcModuleType Type { get; }
        int CountOfLines { get; }
        int CountOfDeclarationLines { get; }
        string get_Lines(int Line, int NumLines);
        string get_ProcOfLine(int Line, out vbext_ProcKind pprockind);
        int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind);
        int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind);
        int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind);
    }

    /// <summary>Read by the program only through a dynamic cast; no class of this stand-in has it.</summary>
    public interface FormatConditions
    {
        int Count { get; }
        FormatCondition this[object Index] { get; }
    }

    public interface FormatCondition
    {
        int BackColor { get; }
        bool Enabled { get; }
        string Expression1 { get; }
        string Expression2 { get; }
        bool FontBold { get; }
        bool FontItalic { get; }
        bool FontUnderline { get; }
        int ForeColor { get; }
        int LongestBarLimit { get; }
        object LongestBarValue { get; }
        byte Operator { get; }
        int ShortestBarLimit { get; }
        object ShortestBarValue { get; }
        bool ShowBarOnly { get; }
    }
}
