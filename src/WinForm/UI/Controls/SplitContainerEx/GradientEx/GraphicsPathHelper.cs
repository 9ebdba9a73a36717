/*
 * Builds a closed GraphicsPath around a rectangle, with arcs on the corners chosen by a RoundStyle
 * and straight edges elsewhere, for drawing or for making a Region.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx.GradientEx
{
    /// <summary>
    /// 图形路径帮助类：按圆角样式生成矩形路径
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 建立带有圆角样式的路径。
        /// </summary>
        /// <param name="rect">用来建立路径的矩形</param>
        /// <param name="radius">圆角半径（像素）；超过矩形短边一半时按短边一半计算</param>
        /// <param name="style">圆角样式，决定哪几个角是圆角</param>
        /// <param name="correction">
        /// 是否把右边和下边各外扩 1 像素。由路径生成 Region 时，路径的右、下边线上的像素不属于区域，
        /// 外扩后区域才覆盖整个 <paramref name="rect"/>。绘制路径时传 false。
        /// </param>
        /// <returns>建立的路径，由调用者释放</returns>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int fix = correction ? 1 : 0;

            int left = rect.X;
            int top = rect.Y;
            // Right and bottom are the last pixel inside rect. For example, X 0 and Width 100 give
            // right 99, or 100 with correction.
            int right = rect.Right - 1 + fix;
            int bottom = rect.Bottom - 1 + fix;

            // 直径不能超过矩形的短边，否则相邻两个圆弧会交叉
            int diameter = radius * 2;
            // Example without correction: a 100×20 rect gives spans 99 and 19, so radius 15
            // (diameter 30) is cut to a diameter of 19.
            int maxDiameter = System.Math.Min(right - left, bottom - top);
            if (diameter > maxDiameter)
            {
                diameter = maxDiameter;
            }

            // A negative radius or a rect one pixel wide or high makes the diameter zero or less
            // and gives a plain rectangle.
            if (style == RoundStyle.None || diameter <= 0)
            {
                path.AddRectangle(new Rectangle(left, top, right - left, bottom - top));
                return path;
            }

            // Top and Bottom round both corners on that side, Left and Right both corners on
            // theirs; any other value rounds none.
            bool topLeft = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Top;
            bool topRight = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Top;
            bool bottomRight = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Bottom;
            bool bottomLeft = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Bottom;

            // 顺时针：左上 -> 右上 -> 右下 -> 左下，直角处只加一个点
            if (topLeft)
            {
                path.AddArc(left, top, diameter, diameter, 180F, 90F);
            }
            else
            {
                // A zero-length line adds only the corner point, so the figure reaches this corner
                // with a straight edge from the previous one.
                path.AddLine(left, top, left, top);
            }

            if (topRight)
            {
                // Angles run clockwise because y points down, so 270° to 360° traces the top-right
                // corner inside the rect.
                path.AddArc(right - diameter, top, diameter, diameter, 270F, 90F);
            }
            else
            {
                path.AddLine(right, top, right, top);
            }

            if (bottomRight)
            {
                path.AddArc(right - diameter, bottom - diameter, diameter, diameter, 0F, 90F);
            }
            else
            {
                path.AddLine(right, bottom, right, bottom);
            }

            if (bottomLeft)
            {
                path.AddArc(left, bottom - diameter, diameter, diameter, 90F, 90F);
            }
            else
            {
                path.AddLine(left, bottom, left, bottom);
            }

            // CloseFigure draws the final left edge back to the starting point.
            path.CloseFigure();
            return path;
        }
    }
}
