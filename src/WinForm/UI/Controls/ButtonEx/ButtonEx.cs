/*
 * A custom-drawn button whose whole face is painted in OnPaint. The mouse and enabled overrides
 * move a private state between Normal, Hover and Pressed, and each real change triggers a repaint.
 * OnPaint derives the fill colour from BaseColor for that state and draws an anti-aliased,
 * vertically graded rounded rectangle through RenderHelper. It then centres the text on a single
 * line.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx
{
    /// <summary>
    /// 自绘按钮：以 BaseColor 为基色绘制渐变圆角背景，悬浮时变亮、按下时变暗。
    /// </summary>
    public class ButtonEx : Button
    {
        #region 常量

        /// <summary>
        /// 圆角样式
        /// </summary>
        private const RoundStyle ButtonRoundStyle = RoundStyle.All;

        /// <summary>
        /// 圆角半径
        /// </summary>
        private const int ButtonRadius = 4;

        /// <summary>
        /// 悬浮时各颜色分量增加、按下时减少的量
        /// </summary>
        private const int StateColorStep = 20;

        #endregion

        #region 字段

        private Color _baseColor = Color.FromArgb(51, 161, 224);
        private Color _borderColor = Color.FromArgb(9, 163, 220);
        private ControlState _controlState = ControlState.Normal;

        #endregion

        #region 构造函数

        public ButtonEx()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to this class. Double
            // buffering avoids flicker, and ResizeRedraw repaints on every resize.
            // SupportsTransparentBackColor allows the Transparent BackColor that the forms here
            // use.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 按钮的基础颜色，背景渐变由它计算
        /// </summary>
        public Color BaseColor
        {
            get { return _baseColor; }
            set
            {
                _baseColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色；为透明色时不画边框
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 当前的鼠标状态，改变时重绘
        /// </summary>
        private ControlState State
        {
            get { return _controlState; }
            set
            {
                // Skipping equal values avoids a repaint on every repeated mouse event.
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
        }

        #endregion

        #region 重写的方法

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            State = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            State = ControlState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                State = ControlState.Pressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button inside the bounds returns to Hover; releasing it
                // outside returns to Normal.
                State = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Resets the state so a button disabled while hovered or pressed does not keep that
            // look once it is enabled again.
            State = ControlState.Normal;
        }

        /// <summary>
        /// 不调用基类的绘制，整个按钮由这里绘制渐变背景和文字。
        /// 背景（透明背景色时为父容器的背景）已由 OnPaintBackground 画好。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle rect = ClientRectangle;
            // A zero-width or zero-height control has nothing to draw.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            Color baseColor = BaseColor;
            if (!Enabled)
            {
                // Disabled buttons use one grey taken from the base colour. For example, the
                // default (51,161,224) gives (1530+9499+2464)/100 = 134, so the fill is
                // (134,134,134).
                baseColor = Color.FromArgb(baseColor.A, Gray(baseColor), Gray(baseColor), Gray(baseColor));
            }
            else if (State == ControlState.Hover)
            {
                // Hover adds 20 to each channel, turning (51,161,224) into (71,181,244); Pressed
                // subtracts 20, giving (31,141,204).
                baseColor = Offset(baseColor, StateColorStep);
            }
            else if (State == ControlState.Pressed)
            {
                baseColor = Offset(baseColor, -StateColorStep);
            }

            // A fully transparent BorderColor (alpha 0) switches the border off.
            bool drawBorder = BorderColor.A > 0;
            using (new AntiAliasGraphics(g))
            {
                RenderHelper.RenderBackgroundInternal(g, rect, baseColor, BorderColor,
                    Color.FromArgb(60, Color.White), ButtonRoundStyle, ButtonRadius,
                    drawBorder, true, LinearGradientMode.Vertical);
            }

            // Disabled text ignores ForeColor and uses the system grey text colour.
            Color textColor = Enabled ? ForeColor : SystemColors.GrayText;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter |
                TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (!ShowKeyboardCues)
            {
                // When keyboard cues are hidden, a single & still marks the mnemonic but is
                // neither shown nor underlined.
                flags |= TextFormatFlags.HidePrefix;
            }
            TextRenderer.DrawText(g, Text, Font, rect, textColor, flags);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 每个颜色分量加上 <paramref name="step"/>，限制在 0..255，透明度不变
        /// </summary>
        private static Color Offset(Color color, int step)
        {
            // Clamping keeps very light or very dark bases valid; for example, 250+20 becomes 255
            // and 10-20 becomes 0.
            return Color.FromArgb(color.A,
                Math.Max(0, Math.Min(255, color.R + step)),
                Math.Max(0, Math.Min(255, color.G + step)),
                Math.Max(0, Math.Min(255, color.B + step)));
        }

        /// <summary>
        /// 灰度值，禁用时使用
        /// </summary>
        private static int Gray(Color color)
        {
            // The weights 30, 59 and 11 add up to 100, so the result always stays within 0..255.
            return (color.R * 30 + color.G * 59 + color.B * 11) / 100;
        }

        #endregion
    }
}
