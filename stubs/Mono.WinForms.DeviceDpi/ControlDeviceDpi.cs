// Stand-in for System.Windows.Forms.Control.DeviceDpi (.NET Framework 4.7+), which Mono's WinForms does not
// have: an extension property with the same name and type (see README, "Stand-ins"). Where the framework has
// the real property, it wins over this one. It is declared in the global namespace, so it is in scope in every
// file, also in those that do not import System.Windows.Forms (Classes/C1SizerExtension.cs and others).
using System;
using System.Drawing;
using System.Windows.Forms;

public static class ControlDeviceDpi
{
    extension(Control control)
    {
        /// <summary>
        /// The dots per inch of the display the control is shown on, as the graphics system reports it
        /// (96 under Xvfb).
        /// </summary>
        public int DeviceDpi
        {
            get
            {
                using var graphics = control.IsHandleCreated ? control.CreateGraphics() : Graphics.FromHwnd(IntPtr.Zero);
                return (int)Math.Round(graphics.DpiX);
            }
        }
    }
}
