using System.Drawing;
using System.Drawing.Drawing2D;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// 扩展的控件绘制方法
    /// </summary>
    internal static class ControlPaintEx
    {
        /// <summary>
        /// 绘制玻璃高光：在指定区域内画一个白色椭圆，中心到边缘的透明度从
        /// <paramref name="alphaCenter"/> 渐变到 <paramref name="alphaSurround"/>。
        /// </summary>
        /// <param name="g">GDI+图形绘图图面</param>
        /// <param name="glassRect">高光所在的区域（椭圆的外接矩形）</param>
        /// <param name="alphaCenter">中心的透明度 0..255</param>
        /// <param name="alphaSurround">边缘的透明度 0..255</param>
        internal static void DrawGlass(Graphics g, RectangleF glassRect, int alphaCenter, int alphaSurround)
        {
            // An empty rectangle would make the gradient brush throw, so nothing is drawn.
            if (glassRect.Width <= 0 || glassRect.Height <= 0)
            {
                return;
            }

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(glassRect);
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = Color.FromArgb(ClampAlpha(alphaCenter), Color.White);
                    brush.SurroundColors = new Color[] { Color.FromArgb(ClampAlpha(alphaSurround), Color.White) };
                    brush.CenterPoint = new PointF(
                        glassRect.X + glassRect.Width / 2,
                        glassRect.Y + glassRect.Height / 2);
                    g.FillPath(brush, path);
                }
            }
        }

        private static int ClampAlpha(int alpha)
        {
            return System.Math.Max(0, System.Math.Min(255, alpha));
        }
    }
}
