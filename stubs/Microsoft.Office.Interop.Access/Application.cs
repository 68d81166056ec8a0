// Stand-in for Microsoft Access's Application object (ApplicationClass), its DoCmd and
// CurrentProject, and the Forms/Reports/Modules collections. Access itself is not run:
// OpenCurrentDatabase reads one XML file that describes the database (see README), and the
// objects opened in design view are kept in a set. Safe for calls from several threads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Access
{
    public class ApplicationClass : Application, DoCmd, _CurrentProject
    {
        private readonly object gate = new();
        private readonly HashSet<AccessObject> opened = new();
        private List<FormClass> forms = [];
        private List<ReportClass> reports = [];
        private List<ModuleClass> modules = [];
        private bool isOpen;

        public VBE VBE { get; } = new VBEClass();
        /// <summary>
        /// Only a stored flag here: setting it shows or hides no window, as it does in Access.
        /// </summary>
        public bool Visible { get; set; }
        public DoCmd DoCmd => this;
        public _CurrentProject CurrentProject => this;
        public Forms Forms => new FormsClass(Opened<FormClass>());
        public Reports Reports => new ReportsClass(Opened<ReportClass>());
        public Modules Modules => new ModulesClass(Opened<ModuleClass>());

        public AllObjects AllForms => new AllObjectsClass(forms);
        public AllObjects AllReports => new AllObjectsClass(reports);
        public AllObjects AllModules => new AllObjectsClass(modules);

        /// <summary>A missing, unreadable or malformed file raises Access error 7866; a second open raises 7867.</summary>
        public void OpenCurrentDatabase(string filepath, bool Exclusive, string bstrPassword)
        {
            lock (gate)
            {
                if (isOpen) throw PropertyBag.Error(7867, "You already have the database open.");
                try
                {
                    // An XML description is read instead of an Access database, and Exclusive and
                    // bstrPassword are ignored, so a password never stops the open as it would in
                    // Access.
                    var root = XDocument.Load(filepath).Root;
                    if (root.Name != "AccessDatabase") throw new FormatException("the root element is not <AccessDatabase>");
                    forms = root.Elements("Form").Select(e => new FormClass(e)).ToList();
                    reports = root.Elements("Report").Select(e => new ReportClass(e)).ToList();
                    modules = root.Elements("Module").Select(e => new ModuleClass((string)e.Attribute("Name"),
                        (string)e.Attribute("Type") switch
                        {
                            "Standard" => AcModuleType.acStdModule,
                            "Class" => AcModuleType.acClassModule,
                            var t => throw new FormatException($"module type {t}"),
                        }, e.Value)).ToList();
                    isOpen = true;
                }
                catch (Exception e)
                {
                    forms = []; reports = []; modules = [];
                    throw PropertyBag.Error(7866, $"Microsoft Access can't open the database '{filepath}': {e.Message}");
                }
            }
        }

        public void CloseCurrentDatabase()
        {
            lock (gate)
            {
                if (!isOpen) throw PropertyBag.Error(2467, "The expression refers to an object that is closed or doesn't exist.");
                Quit(AcQuitOption.acQuitSaveNone);
            }
        }

        /// <summary>
        /// Access ends the application on Quit, but here it only empties the state, so the same
        /// object can open a database again; Option is ignored and nothing is ever saved or
        /// prompted for.
        /// </summary>
        public void Quit(AcQuitOption Option)
        {
            lock (gate)
            {
                opened.Clear();
                forms = []; reports = []; modules = [];
                isOpen = false;
            }
        }

        /// <summary>
        /// Only the name is used: the view, filter, where condition, data mode, window mode and
        /// OpenArgs are ignored, which Access would apply to the opened form.
        /// </summary>
        public void OpenForm(object FormName, AcFormView View, object FilterName, object WhereCondition,
            AcFormOpenDataMode DataMode, AcWindowMode WindowMode, object OpenArgs)
            => Open(forms, FormName, 2102, "The form name '{0}' is misspelled or refers to a form that doesn't exist.");

        public void OpenReport(object ReportName, AcView View, object FilterName, object WhereCondition,
            AcWindowMode WindowMode, object OpenArgs)
            => Open(reports, ReportName, 2103, "The report name '{0}' you entered is misspelled or refers to a report that isn't open or doesn't exist.");

        /// <summary>
        /// ProcedureName is ignored here, whereas Access moves to that procedure in the opened
        /// module.
        /// </summary>
        public void OpenModule(object ModuleName, object ProcedureName = null)
            => Open(modules, ModuleName, 2516, "Microsoft Access can't find the module '{0}'.");

        /// <summary>Closing an object that is not open does nothing.</summary>
        public void Close(AcObjectType ObjectType, object ObjectName, AcCloseSave Save)
        {
            // Save is ignored here, whereas Access saves, discards or prompts according to it.
            lock (gate)
            {
                opened.RemoveWhere(o => o.Name == (string)ObjectName && ObjectType switch
                {
                    AcObjectType.acForm => o is FormClass,
                    AcObjectType.acReport => o is ReportClass,
                    AcObjectType.acModule => o is ModuleClass,
                    _ => false,
                });
            }
        }

        private void Open<T>(List<T> all, object name, int error, string message) where T : AccessObject
        {
            lock (gate)
            {
                opened.Add(all.FirstOrDefault(o => o.Name == (string)name) ?? throw PropertyBag.Error(error, string.Format(message, name)));
            }
        }

        private List<T> Opened<T>()
        {
            lock (gate) return opened.OfType<T>().ToList();
        }
    }

    /// <summary>A snapshot of objects; an index is a position or a name.</summary>
    public class AllObjectsClass(IEnumerable<AccessObject> items) : AllObjects
    {
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        protected T Find<T>(object index, int error) where T : AccessObject
            => (T)(index is string name ? items.FirstOrDefault(o => o.Name == name) : items.ElementAtOrDefault(Convert.ToInt32(index)))
                ?? throw PropertyBag.Error(error, $"Microsoft Access can't find the object '{index}'.");
    }

    public class FormsClass(List<FormClass> items) : AllObjectsClass(items), Forms
    {
        public Form this[object Index] => Find<FormClass>(Index, 2450);
    }

    public class ReportsClass(List<ReportClass> items) : AllObjectsClass(items), Reports
    {
        public Report this[object Index] => Find<ReportClass>(Index, 2451);
    }

    public class ModulesClass(List<ModuleClass> items) : AllObjectsClass(items), Modules
    {
        public Module this[object Index] => Find<ModuleClass>(Index, 2516);
    }
}
