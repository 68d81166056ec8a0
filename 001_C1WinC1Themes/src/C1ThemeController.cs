using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Themes
{
    /// <summary>
    /// Gives a form's controls a theme by name: the controller's <see cref="Theme"/>, or per control through
    /// <see cref="SetTheme"/>, where "(default)" stands for the controller's theme and "(none)" for none.
    /// No theme definitions ship with this part, so a control keeps its own look; the names are kept.
    /// </summary>
    public class C1ThemeController : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, string> themes = new Dictionary<Control, string>();

        /// <summary>The theme of the controls set to "(default)".</summary>
        public string Theme { get; set; } = "(none)";

        /// <summary>Sets the theme of one control.</summary>
        public void SetTheme(Control control, string themeName)
        {
            this.themes[control] = themeName;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
