/*
 * Draws a spinning busy indicator whose only animation state is _progress. Each timer tick
 * advances it one of twelve steps and invalidates, and OnPaint redraws every spoke or dot from
 * that value, fading alpha behind the brightest one. Setters that change appearance invalidate so
 * the change shows at once. Start and Stop control the timer, and Dispose stops and releases it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.Controls
{
    /// <summary>
    /// 加载中的旋转动画。一圈均匀分布若干个辐条（Line）或圆点（Circle），
    /// 颜色由 BaseColor 逐个变淡，计时器每走一步把最亮的位置顺时针移动一格。
    /// Text 画在圆圈中央。
    /// </summary>
    public class LoadingProgress : Control
    {
        #region 常量

        /// <summary>
        /// 一圈的辐条/圆点数
        /// </summary>
        private const int SpokeCount = 12;

        /// <summary>
        /// 最淡的辐条的透明度
        /// </summary>
        private const int MinAlpha = 30;

        #endregion

        #region 字段

        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and can call Invalidate
        /// directly.
        /// </summary>
        private readonly Timer _timer;
        private Color _baseColor = Color.DarkGray;
        private int _ringThickness = 6;
        private int _rotationSpeed = 80;
        private LoadingProgressStyle _style = LoadingProgressStyle.Line;
        private float _xPrefix = 0F;
        private float _yPrefix = 0F;

        /// <summary>
        /// 当前最亮的辐条位置
        /// </summary>
        private int _progress;

        #endregion

        #region 构造函数

        public LoadingProgress()
        {
            // ResizeRedraw is needed because the ring's size is computed from the control's size
            // on every paint. Double buffering with all painting in WM_PAINT keeps the twelve
            // separate draws from flickering.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();

            _timer = new Timer();
            // The default interval is copied into the timer here, and the RotationSpeed setter
            // keeps the two in step. At 80 ms, one full turn of 12 steps takes 960 ms.
            _timer.Interval = _rotationSpeed;
            _timer.Tick += new EventHandler(Timer_Tick);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 辐条/圆点最亮时的颜色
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
        /// 圆环的粗细：Line 样式为辐条的长度，Circle 样式为圆点的直径（像素）
        /// </summary>
        public int RingThickness
        {
            get { return _ringThickness; }
            set
            {
                // A thickness larger than the radius is still accepted; Line style then starts the
                // spokes at the center.
                _ringThickness = Math.Max(1, value);
                Invalidate();
            }
        }

        /// <summary>
        /// 每转一格的间隔（毫秒），越小转得越快
        /// </summary>
        public int RotationSpeed
        {
            get { return _rotationSpeed; }
            set
            {
                // This keeps the interval a positive millisecond count, which the timer requires.
                _rotationSpeed = Math.Max(1, value);
                _timer.Interval = _rotationSpeed;
            }
        }

        /// <summary>
        /// 样式：辐条或圆点
        /// </summary>
        public LoadingProgressStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 圆环离控件左、右边缘的距离（像素）
        /// </summary>
        public float XPrefix
        {
            get { return _xPrefix; }
            set
            {
                _xPrefix = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 圆环离控件上、下边缘的距离（像素）
        /// </summary>
        public float YPrefix
        {
            get { return _yPrefix; }
            set
            {
                _yPrefix = value;
                Invalidate();
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 开始旋转
        /// </summary>
        public void Start()
        {
            _timer.Start();
        }

        /// <summary>
        /// 停止旋转
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
            // _progress is not reset, so the stopped frame stays on screen and a later Start
            // resumes from the same spoke.
            Invalidate();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // This wraps within 0 to 11, so _progress never grows without bound.
            _progress = (_progress + 1) % SpokeCount;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The ring fits in the control less XPrefix/YPrefix on each side, and stays round.
            float areaWidth = Width - XPrefix * 2;
            float areaHeight = Height - YPrefix * 2;
            // Taking the smaller side keeps the ring round. For a 100x60 control with XPrefix 10
            // and YPrefix 5, the area is 80x50 and outerRadius is 25.
            float outerRadius = Math.Min(areaWidth, areaHeight) / 2F;
            // When the prefixes use up the whole control, only the text is drawn.
            if (outerRadius > 0)
            {
                PointF center = new PointF(Width / 2F, Height / 2F);
                for (int i = 0; i < SpokeCount; i++)
                {
                    // i == 0 is the brightest spoke; the ones behind it fade out.
                    int index = (_progress - i + SpokeCount) % SpokeCount;
                    // With _progress 5, i=0 gives index 5 and i=1 gives index 4, so the fainter
                    // spokes trail counterclockwise. The −π/2 offset puts index 0 at twelve
                    // o'clock, and because y points down, larger angles turn clockwise.
                    double angle = Math.PI * 2 * index / SpokeCount - Math.PI / 2;
                    // With alpha 255, i=0 gives 255 and i=11 gives 255 − 225*11/12 = 49, so
                    // MinAlpha itself is never reached.
                    int alpha = _baseColor.A - (_baseColor.A - MinAlpha) * i / SpokeCount;
                    // If BaseColor's alpha is below MinAlpha, the trailing spokes get brighter
                    // instead of fainter; the clamp keeps every value within 0 to 255.
                    Color color = Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), _baseColor);

                    if (Style == LoadingProgressStyle.Circle)
                    {
                        // The dot diameter is capped at the radius, and r pulls the dot's center
                        // inward so it stays inside outerRadius. With outerRadius 20 and thickness
                        // 6, dotRadius is 3 and r is 17.
                        float dotRadius = Math.Min(RingThickness, outerRadius) / 2F;
                        float r = outerRadius - dotRadius;
                        float x = center.X + (float)(Math.Cos(angle) * r);
                        float y = center.Y + (float)(Math.Sin(angle) * r);
                        using (SolidBrush brush = new SolidBrush(color))
                        {
                            g.FillEllipse(brush, x - dotRadius, y - dotRadius, dotRadius * 2, dotRadius * 2);
                        }
                    }
                    else
                    {
                        float innerRadius = Math.Max(0, outerRadius - RingThickness);
                        // The pen widens with the ring but never goes below 2 pixels.
                        float penWidth = Math.Max(2F, outerRadius / 8F);
                        // The round caps add half the pen width at each end, so the line is kept
                        // inside the outer radius.
                        float r1 = Math.Min(innerRadius + penWidth / 2, outerRadius);
                        // r2 is never smaller than r1, so the line never reverses. With
                        // outerRadius 40 and thickness 6, the inner radius is 34 and the pen is 5
                        // wide, so r1 is 36.5 and r2 is 37.5, and the round caps reach 34 and 40.
                        float r2 = Math.Max(r1, outerRadius - penWidth / 2);
                        using (Pen pen = new Pen(color, penWidth))
                        {
                            pen.StartCap = LineCap.Round;
                            pen.EndCap = LineCap.Round;
                            g.DrawLine(pen,
                                center.X + (float)(Math.Cos(angle) * r1), center.Y + (float)(Math.Sin(angle) * r1),
                                center.X + (float)(Math.Cos(angle) * r2), center.Y + (float)(Math.Sin(angle) * r2));
                        }
                    }
                }
            }

            // Text is centered in the full client area rather than the padded ring area, and it is
            // drawn even when no ring fits.
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is stopped before disposal so no further Tick reaches a disposed
                // control.
                _timer.Stop();
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
