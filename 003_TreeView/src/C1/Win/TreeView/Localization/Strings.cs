/*
 * Holds the property-grid attributes and the fixed English texts that the tree uses at run time
 * and at design time, each text read through a static property.
 */
using System;
using System.ComponentModel;

namespace C1.Win.TreeView.Localization
{
    /// <summary>
    /// Property-grid category of a C1.Win.TreeView member.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class C1CategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Passes the category name straight to CategoryAttribute, which shows it as given.
        /// </summary>
        public C1CategoryAttribute(string category)
            : base(category)
        {
        }
    }

    /// <summary>
    /// Property-grid description of a C1.Win.TreeView member; the key names the member it describes.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class C1DescriptionAttribute : DescriptionAttribute
    {
        public C1DescriptionAttribute(string key, string description)
            : base(description)
        {
        }
    }

    /// <summary>
    /// Run-time texts.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// A composite format string; a value for {0} must be supplied when it is formatted.
        /// </summary>
        public static string EditExpression
        {
            get { return "Edit expression of column {0}"; }
        }

        internal static class Errors
        {
            public static string InvalidExpressionColumnName
            {
                get { return "A column with expressions must have a name."; }
            }
        }
    }

    /// <summary>
    /// Design-time texts.
    /// </summary>
    internal static class DesignStrings
    {
        /// <summary>
        /// CheckAll and UncheckAll also serve as the descriptions of the designer transactions for
        /// the smart tag's bulk check actions.
        /// </summary>
        public static string EditNodes { get { return "Edit Nodes..."; } }
        public static string EditColumns { get { return "Edit Columns..."; } }
        public static string CheckAll { get { return "Check All"; } }
        public static string UncheckAll { get { return "Uncheck All"; } }
        public static string NewColName { get { return "Column"; } }
        public static string FieldNameColumnName { get { return "Field name"; } }
        /// <summary>
        /// The question and caption texts of a confirmation box.
        /// </summary>
        public static string RemoveFieldDialogText { get { return "Remove this field and all deeper levels?"; } }
        public static string RemoveFieldDialogCaption { get { return "Remove field"; } }
    }
}
