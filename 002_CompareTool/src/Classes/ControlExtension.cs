/*
 * Scales a control's width and height by the current DPI divided by 144 and returns that ratio.
 */
namespace CompareTool.Classes;

public static class ControlExtension
{
    const double BaseDpi = 144d;
    public static double ReSizeByDpi(this System.Windows.Forms.Control control)
    {
        var currentDpi = control.DeviceDpi;
        // At 216 DPI the ratio is 1.5, so a 200×100 control becomes 300×150; the results are
        // truncated to int.
        var scalingRatio = currentDpi / BaseDpi;


        try
        {
            control.SuspendLayout();
            control.Height = (int)(control.Height * scalingRatio);
            control.Width = (int)(control.Width * scalingRatio);
            return scalingRatio;
        }
        finally
        {
            control.ResumeLayout();
        }
    }
}
