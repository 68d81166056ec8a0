// Stand-in for the ComponentOne docking tab (C1.Win.C1Command.C1DockingTab, C1DockingTabPage), which no
// registry serves: the standard WinForms tab control and page with the settings the program's forms make
// (see README, "Stand-ins").
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// How the tabs are sized. The forms write FillToEnd both by name and as the number 2.
    /// </summary>
    public enum TabSizeModeEnum
    {
        Default = 0,
        FillToEnd = 2,
    }

    /// <summary>
    /// How the tabs are drawn. The forms write Sloping both by name and as the number 4.
    /// </summary>
    public enum TabStyleEnum
    {
        Default = 0,
        Sloping = 4,
    }

    /// <summary>
    /// A tab control. With FillToEnd the tabs share the whole width.
    /// </summary>
    public class C1DockingTab : TabControl, ISupportInitialize
    {
        private TabSizeModeEnum tabSizeMode;

        public BorderStyle BorderStyle { get; set; }

        public bool KeepClosedPages { get; set; }

        public bool SelectedTabBold { get; set; }

        public bool TabsShowFocusCues { get; set; }

        public TabStyleEnum TabStyle { get; set; }

        public TabSizeModeEnum TabSizeMode
        {
            get => this.tabSizeMode;
            set
            {
                this.tabSizeMode = value;
                this.SizeTabs();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.SizeTabs();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            this.SizeTabs();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.SizeTabs();
        }

        /// <summary>
        /// FillToEnd: fixed-size tabs, each an equal share of the width.
        /// </summary>
        private void SizeTabs()
        {
            if (this.tabSizeMode != TabSizeModeEnum.FillToEnd || this.TabCount == 0 || this.Width <= 0)
            {
                return;
            }

            this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            var width = (this.Width - 4) / this.TabCount;
            var height = this.Font.Height + 10;
            if (width > 0 && (this.ItemSize.Width != width || this.ItemSize.Height != height))
            {
                this.ItemSize = new Size(width, height);
            }
        }
    }

    /// <summary>
    /// A page of a <see cref="C1DockingTab"/>.
    /// </summary>
    public class C1DockingTabPage : TabPage
    {
    }
}
