/*
 * Scales a C1SplitContainer's header height by the current DPI divided by 144.
 */
namespace CompareTool.Classes
{
    public static class C1SplitContainerExtension
    {
        const double BaseDpi = 144d;
        public static void ReSizeByDpi(this C1.Win.C1SplitContainer.C1SplitContainer container)
        {
            var currentDpi = container.DeviceDpi;
            // At 216 DPI the ratio is 1.5, so a 30-pixel header becomes 45; at 144 DPI the height
            // is unchanged.
            var scalingRatio = currentDpi / BaseDpi;


            try
            {
                container.SuspendLayout();
                // Each call multiplies the current height again, so a second call at 216 DPI turns
                // 45 into 67 after truncation.
                container.HeaderHeight = (int)(container.HeaderHeight * scalingRatio);
            }
            finally
            {
                container.ResumeLayout();
            }
        }
    }
}
