/*
 * Paints gradient control backgrounds. The two shorter overloads fill in a default corner width of
 * 8 and a base position of 0.45, then forward to the full method. The full method builds a
 * four-stop gradient from the base color and fills a rounded or plain rectangle. It then
 * optionally adds a white highlight, a glass effect and a double border. GetColor derives the
 * lighter gradient colors by adding clamped channel offsets to the base color.
 */
using System.Drawing;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx.GradientEx;
using System.Drawing.Drawing2D;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// Holds only static helpers and no state; callers pass in the Graphics they own.
    /// </summary>
    internal class RenderHelper
    {
        /// <summary>
        /// 渲染轮廓
        /// </summary>
        /// <param name="g">GDI+图形绘图图面</param>
        /// <param name="rect">渲染区域</param>
        /// <param name="baseColor">基础颜色，即色阶图中间部分的那条直线渐变色</param>
        /// <param name="borderColor">外边框线</param>
        /// <param name="innerBorderColor">内边框线</param>
        /// <param name="style">圆角样式</param>
        /// <param name="drawBorder">是否绘制边框</param>
        /// <param name="drawGlass">是否绘制玻璃高光效果</param>
        /// <param name="mode">是横向渐变，还是竖向渐变</param>
        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect,
            Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style,
            bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            RenderBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, style, 8, drawBorder, drawGlass, mode);
        }
        /// <summary>
        /// 渲染轮廓
        /// </summary>
        /// <param name="g">GDI+图形绘图图面</param>
        /// <param name="rect">渲染区域</param>
        /// <param name="baseColor">基础颜色，即色阶图中间部分的那条直线渐变色</param>
        /// <param name="borderColor">外边框线</param>
        /// <param name="innerBorderColor">内边框线</param>
        /// <param name="style">圆角样式</param>
        /// <param name="roundWidth">圆角宽度</param>
        /// <param name="drawBorder">是否绘制边框</param>
        /// <param name="drawGlass">是否绘制玻璃高光效果</param>
        /// <param name="mode">是横向渐变，还是竖向渐变</param>
        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect, 
            Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int roundWidth,
            bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            // Base position 0.45 puts the base color stop at 0.5 of the gradient.
            RenderBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, style, roundWidth, 0.45f, drawBorder, drawGlass, mode);
        }
        /// <summary>
        /// 渲染轮廓
        /// </summary>
        /// <param name="g">GDI+图形绘图图面</param>
        /// <param name="rect">渲染区域</param>
        /// <param name="baseColor">基础颜色，即色阶图中间部分的那条直线渐变色</param>
        /// <param name="borderColor">外边框线</param>
        /// <param name="innerBorderColor">内边框线</param>
        /// <param name="style">圆角样式</param>
        /// <param name="roundWidth">圆角宽度</param>
        /// <param name="basePosition">基础颜色的位置</param>
        /// <param name="drawBorder">是否绘制边框</param>
        /// <param name="drawGlass">是否绘制玻璃高光效果</param>
        /// <param name="mode">是横向渐变，还是竖向渐变</param>
        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect,
            Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition,
            bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            // A one-pixel pen drawing a rectangle also covers its Right and Bottom edges.
            // Shrinking by one pixel keeps the outer border inside the original bounds.
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }

            // The transparent end colors never show, because setting InterpolationColors below
            // replaces the two-color gradient with the blend.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] blendColors = new Color[4];
                // Stops 0 and 3 lighten the base color by 35, 24 and 9 on red, green and blue, and
                // stop 1 lightens it by 13, 8 and 3. Alpha is unchanged.
                blendColors[0] = GetColor(baseColor, 0, 35, 24, 9);
                blendColors[1] = GetColor(baseColor, 0, 13, 8, 3);
                blendColors[2] = baseColor;
                blendColors[3] = GetColor(baseColor, 0, 35, 24, 9);

                ColorBlend blend = new ColorBlend();
                // With the default 0.45 the stops sit at 0, 0.45, 0.5 and 1. The color darkens
                // from the lightest tint to the base color at 0.5, then lightens back to that tint
                // at 1. The positions stay ascending only for a basePosition from 0 to 0.95.
                blend.Positions = new float[] { 0f, basePosition, basePosition + 0.05f, 1f };
                blend.Colors = blendColors;
                brush.InterpolationColors = blend;

                // Rounded styles fill and outline through paths from GraphicsPathHelper.
                // RoundStyle.None runs the same steps with plain rectangle calls.
                if (style != RoundStyle.None)
                {
                    using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                    {
                        g.FillPath(brush, path);
                    }

                    //绘制一层类似于Glass效果的高光
                    //仅白色部分绘制 透明度大于80的原因是透明度低了看不大清楚
                    if (baseColor.A > 80)
                    {
                        Rectangle glassRect = rect;
                        // The highlight follows the gradient direction: its height is cut for
                        // vertical gradients and its width for horizontal ones. For a vertical
                        // area 30 pixels high at 0.45, it is (int)13.5 = 13 pixels tall.
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Height = (int)(glassRect.Height * basePosition);
                        }
                        else
                        {
                            glassRect.Width = (int)(rect.Width * basePosition);
                        }

                        // Only the top corners are rounded, whatever style the background uses.
                        using (GraphicsPath glassPath = GraphicsPathHelper.CreatePath(glassRect, roundWidth, RoundStyle.Top, false))
                        using (SolidBrush b = new SolidBrush(Color.FromArgb(128, Color.White)))
                        {
                            g.FillPath(b, glassPath);
                        }
                    }

                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            //上下渐变，从变色点横向绘制高光
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            // The glass area starts at the color change point and is twice the
                            // remaining length. For a height of 40 at 0.45, Y moves down 18 and
                            // the height is (40 - 18) * 2 = 44, which runs past the bottom of
                            // rect.
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            //左右渐变，纵向绘制高光
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        ControlPaintEx.DrawGlass(g, glassRect, 170, 0);
                    }

                    if (drawBorder)
                    {
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawPath(pen, path);
                        }

                        // The inner border is drawn one pixel inside the outer one, with its own
                        // path built from the shrunken rectangle.
                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                }
                else
                {
                    // Follows the same sequence as the rounded branch, but with square corners
                    // throughout.
                    g.FillRectangle(brush, rect);

                    //绘制一层类似于Glass效果的高光
                    //仅白色部分绘制 透明度大于80的原因是透明度低了看不大清楚
                    if (baseColor.A > 80)
                    {
                        Rectangle glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Height = (int)(glassRect.Height * basePosition);
                        }
                        else
                        {
                            glassRect.Width = (int)(rect.Width * basePosition);
                        }

                        using (SolidBrush b = new SolidBrush(Color.FromArgb(128, Color.White)))
                        {
                            g.FillRectangle(b, glassRect);
                        }
                    }

                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            //上下渐变，从变色点横向绘制高光
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            //左右渐变，纵向绘制高光
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        // The glass call passes 200 here, against 170 in the rounded branch.
                        ControlPaintEx.DrawGlass(g, glassRect, 200, 0);
                    }  

                    if (drawBorder)
                    {
                        using (Pen pen = new Pen(borderColor)) 
                        {
                            g.DrawRectangle(pen, rect);
                        }

                        // The inner border again sits one pixel inside the outer rectangle.
                        rect.Inflate(-1, -1);
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds each offset to the matching channel of colorBase and clamps each sum to 0..255. For
        /// example, base (255, 100, 150, 200) with offsets (0, 35, 24, 9) gives (255, 135, 174,
        /// 209), and a red of 240 plus 35 becomes 255.
        /// </summary>
        private static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            int cA = colorBase.A;
            int cR = colorBase.R;
            int cG = colorBase.G;
            int cB = colorBase.B;
            // Negative offsets are accepted: a sum above 255 becomes 255, and Max raises any sum
            // below zero to 0.
            if (a + cA > 255)
            {
                a = 255;
            }
            else
            {
                a = System.Math.Max(0, a + cA);
            }
            if (r + cR > 255)
            {
                r = 255;
            }
            else
            {
                r = System.Math.Max(0, r + cR);
            }
            if (g + cG > 255)
            {
                g = 255;
            }
            else
            {
                g = System.Math.Max(0, g + cG);
            }
            if (b + cB > 255)
            {
                b = 255;
            }
            else
            {
                b = System.Math.Max(0, b + cB);
            }

            return Color.FromArgb(a, r, g, b);
        }
    }
}
