using System;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.Localization
{
    internal static class StringsManager
    {
        /// <summary>
        /// Gives each control of the tree the text that the strings type holds for it: a static
        /// string property named after the control, in the nested class the dotted prefix names
        /// (prefix "Forms.X" reads stringsType.Forms.X). Controls without one keep their text.
        /// </summary>
        public static void LocalizeControl(Type stringsType, Control control, string prefix)
        {
            Type texts = stringsType;
            foreach (string part in prefix.Split('.'))
            {
                texts = texts?.GetNestedType(part, BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (texts != null)
            {
                Localize(texts, control);
            }
        }

        private static void Localize(Type texts, Control control)
        {
            PropertyInfo pi = texts.GetProperty(control.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (pi != null && pi.PropertyType == typeof(string))
            {
                control.Text = (string)pi.GetValue(null, null);
            }
            foreach (Control child in control.Controls)
            {
                Localize(texts, child);
            }
        }
    }
}
