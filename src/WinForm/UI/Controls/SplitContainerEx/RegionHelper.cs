using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx
{
    using Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx.GradientEx;
    using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;

    public static class RegionHelper
    {
        public static void CreateRegion(Control control, Rectangle bounds, int radius, RoundStyle roundStyle)
        {
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(bounds, radius, roundStyle, true))
            {
                // The outline is widened by a one-pixel pen and joined to the region so the border
                // pixels are kept and not clipped.
                Region newRegion = new Region(path);
                path.Widen(Pens.White);
                newRegion.Union(path);
                // The old region is disposed before it is replaced, so the native handle is freed.
                if (control.Region != null)
                {
                    control.Region.Dispose();
                }
                control.Region = newRegion;
            }
        }

        /// <summary>
        /// The default is a radius of 8 with all corners rounded.
        /// </summary>
        public static void CreateRegion(Control control, Rectangle bounds)
        {
            RegionHelper.CreateRegion(control, bounds, 8, RoundStyle.All);
        }
    }
}
