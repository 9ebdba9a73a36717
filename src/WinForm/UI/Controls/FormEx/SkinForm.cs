/*
 * Draws a borderless form's caption, control boxes and outer border itself in OnPaint, and handles
 * window dragging and control-box clicks through its own mouse handlers. Property setters store a
 * layout or text value and call InvalidateCaption, which moves to the UI thread and repaints only
 * the caption strip; CaptionHeight and Radius instead reapply Padding or the window region and
 * repaint the whole form. Box positions are recomputed from GetControlBoxRects on every paint and
 * every hit test, so what is drawn and what is clicked always agree. Mouse down records a pressed
 * box or starts a drag, mouse move updates the hover or moves the form, and mouse up fires a box
 * action only when released over the same box that was pressed; mouse leave and capture loss reset
 * this state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx.GradientEx;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// 自绘标题栏的无边框窗体。
    /// 标题栏依次绘制：背景图、Logo、标题文字，右侧是组织信息、使用期限和控制框（下拉、最小化、最大化、关闭）。
    /// 所有绘制只用 GDI+，拖动标题栏移动窗体也只用鼠标事件，因此在 Mono 下同样可用。
    /// </summary>
    public class SkinForm : Form
    {
        #region 常量

        /// <summary>
        /// 左、右、下边框的宽度。Padding 按它和 CaptionHeight 设置，停靠的子控件不会盖住标题栏和边框。
        /// </summary>
        private const int BorderWidth = 2;

        /// <summary>
        /// Logo 与标题文字、各段文字之间的间距
        /// </summary>
        private const int TextSpace = 6;

        /// <summary>
        /// 没有标题栏背景图时使用的底色
        /// </summary>
        private static readonly Color DefaultCaptionColor = Color.FromArgb(88, 121, 187);

        /// <summary>
        /// 窗体外边框颜色
        /// </summary>
        private static readonly Color FormBorderColor = Color.FromArgb(55, 80, 130);

        /// <summary>
        /// 控制框悬浮时的底色
        /// </summary>
        private static readonly Color ControlBoxHoverColor = Color.FromArgb(160, 120, 160, 220);

        /// <summary>
        /// 关闭框悬浮时的底色
        /// </summary>
        private static readonly Color CloseBoxHoverColor = Color.FromArgb(220, 213, 66, 54);

        #endregion

        #region 字段

        /// <summary>
        /// The caption settings below are read back through their properties when drawing, so a
        /// null font field falls back to Form.Font at paint time rather than when it is set.
        /// </summary>
        private Image _captionBackgroundImage;
        private Font _captionFont;
        private int _captionHeight = 30;
        private Image _logoImage;

        private string _limitData = string.Empty;
        private Font _limitDataFont;
        /// <summary>
        /// A minimum width, not a cap: with the default 100, a limit text measuring 130 pixels gets
        /// a 130-pixel block.
        /// </summary>
        private int _limitLength = 100;
        /// <summary>
        /// Subtracted from the right end of the limit block; its setter does not clamp, so a
        /// negative value moves the text to the right.
        /// </summary>
        private int _limitToLeft = 0;
        private bool _showLimitData = true;

        private string _organValues = string.Empty;
        /// <summary>
        /// A fixed width: the organisation text is trimmed into it with an ellipsis, and at 0 the
        /// text is not drawn at all.
        /// </summary>
        private int _organLength = 200;

        private bool _dropDownBox = false;
        private Size _dropDownBoxSize = new Size(20, 18);
        private Size _dropDownSize = new Size(10, 8);
        private Size _minimizeBoxSize = new Size(30, 18);
        private Size _maximizeBoxSize = new Size(30, 18);
        private Size _closeBoxSize = new Size(30, 18);
        /// <summary>
        /// Worked layout with the defaults on an 800-pixel client: x starts at 792, close spans
        /// 762..792, maximize 727..757, minimize 692..722 and, if shown, the drop-down 667..687,
        /// all from y 6 to 24 inside the 30-pixel caption.
        /// </summary>
        private Point _controlBoxOffset = new Point(8, 6);
        private int _controlBoxSpace = 5;
        /// <summary>
        /// Only shown from the drop-down box; this form keeps a reference to the menu but never
        /// disposes it.
        /// </summary>
        private ContextMenuStrip _dropDownMenuStrip;

        private int _radius = 4;

        /// <summary>
        /// 鼠标所在的控制框
        /// </summary>
        private ControlBoxStyle _hoverBox = ControlBoxStyle.None;

        /// <summary>
        /// 鼠标按下时所在的控制框，松开前一直保留
        /// </summary>
        private ControlBoxStyle _pressedBox = ControlBoxStyle.None;

        /// <summary>
        /// 是否正在拖动标题栏
        /// </summary>
        private bool _dragging;

        /// <summary>
        /// 开始拖动时鼠标的屏幕坐标
        /// </summary>
        private Point _dragStartMouse;

        /// <summary>
        /// 开始拖动时窗体的位置
        /// </summary>
        private Point _dragStartLocation;

        #endregion

        #region 构造函数

        /// <summary>
        /// 创建无边框、自绘标题栏的窗体
        /// </summary>
        public SkinForm()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint without a
            // separate background erase, double buffering stops hover repaints from flickering,
            // and ResizeRedraw repaints everything on resize because the control boxes are laid
            // out from the right edge.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw, true);
            // Applies the style bits just set so they take effect immediately.
            UpdateStyles();

            // With the native border and caption gone, the client area covers the whole window, so
            // everything a system caption provides must be drawn and handled here.
            base.FormBorderStyle = FormBorderStyle.None;
            // Set in the constructor so controls docked at design time already leave room for the
            // 30-pixel caption and the 2-pixel borders.
            UpdatePadding();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 标题栏背景图，拉伸铺满整个标题栏。为 null 时用默认底色渐变填充。
        /// </summary>
        public Image CaptionBackgroundImage
        {
            get { return _captionBackgroundImage; }
            set
            {
                _captionBackgroundImage = value;
                // Before the handle exists InvalidateCaption does nothing, so values set during
                // initialization are only stored and picked up by the first paint.
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 标题文字的字体，为 null 时使用窗体的 Font
        /// </summary>
        public Font CaptionFont
        {
            get { return _captionFont ?? Font; }
            set
            {
                _captionFont = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 标题栏高度。Padding.Top 随之改变，停靠的子控件从标题栏下方开始。
        /// </summary>
        public int CaptionHeight
        {
            get { return _captionHeight; }
            set
            {
                // The comparison uses the raw value but the stored one is clamped; a negative
                // value becomes 0, which makes DrawCaption skip the caption and sets Padding.Top
                // to 0.
                if (_captionHeight != value)
                {
                    _captionHeight = Math.Max(0, value);
                    UpdatePadding();
                    // The whole form is invalidated because the new padding moves docked children
                    // and the border must be redrawn.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 标题栏左侧的 Logo，高于标题栏时按比例缩小
        /// </summary>
        public Image LogoImage
        {
            get { return _logoImage; }
            set
            {
                _logoImage = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 使用期限文字，显示在控制框左侧（ShowLimitData 为 true 时）。
        /// 可以在后台线程设置：只保存文字，再由界面线程重绘标题栏。
        /// </summary>
        public string LimitData
        {
            get { return _limitData; }
            set
            {
                // Null is stored as an empty string, so the drawing code only has to test for
                // empty text.
                _limitData = value ?? string.Empty;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 使用期限文字的字体，为 null 时使用窗体的 Font
        /// </summary>
        public Font LimitDataFont
        {
            get { return _limitDataFont ?? Font; }
            set
            {
                _limitDataFont = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 为使用期限文字保留的最小宽度（像素）。文字更长时按文字宽度。
        /// </summary>
        public int LimitLength
        {
            get { return _limitLength; }
            set
            {
                // Clamped at 0, so a negative value leaves the block exactly as wide as the
                // measured text.
                _limitLength = Math.Max(0, value);
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 使用期限文字右端与最左边控制框之间额外留出的距离（像素）
        /// </summary>
        public int LimitToLeft
        {
            get { return _limitToLeft; }
            set
            {
                _limitToLeft = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 是否显示使用期限，默认 true
        /// </summary>
        public bool ShowLimitData
        {
            get { return _showLimitData; }
            set
            {
                _showLimitData = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 组织信息文字，显示在使用期限左侧，宽度为 OrganLength，过长时以省略号结尾。
        /// 可以在后台线程设置：只保存文字，再由界面线程重绘标题栏。
        /// </summary>
        public string OrganValues
        {
            get { return _organValues; }
            set
            {
                _organValues = value ?? string.Empty;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 组织信息文字所占的宽度（像素）
        /// </summary>
        public int OrganLength
        {
            get { return _organLength; }
            set
            {
                _organLength = Math.Max(0, value);
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 是否显示下拉框。点击下拉框在其下方弹出 DropDownMenuStrip。
        /// </summary>
        public bool DropDownBox
        {
            get { return _dropDownBox; }
            set
            {
                _dropDownBox = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 下拉框的大小
        /// </summary>
        public Size DropDownBoxSize
        {
            get { return _dropDownBoxSize; }
            set
            {
                _dropDownBoxSize = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 下拉框里三角形的大小
        /// </summary>
        public Size DropDownSize
        {
            get { return _dropDownSize; }
            set
            {
                _dropDownSize = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 最小化框的大小，Form.MinimizeBox 为 true 时显示
        /// </summary>
        public Size MinimizeBoxSize
        {
            get { return _minimizeBoxSize; }
            set
            {
                _minimizeBoxSize = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 最大化框的大小，Form.MaximizeBox 为 true 时显示
        /// </summary>
        public Size MaximizeBoxSize
        {
            get { return _maximizeBoxSize; }
            set
            {
                _maximizeBoxSize = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 关闭框的大小，Form.ControlBox 为 true 时显示
        /// </summary>
        public Size CloseBoxSize
        {
            get { return _closeBoxSize; }
            set
            {
                _closeBoxSize = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 控制框的偏移：X 为关闭框右端到窗体右边的距离，Y 为控制框到窗体上边的距离
        /// </summary>
        public Point ControlBoxOffset
        {
            get { return _controlBoxOffset; }
            set
            {
                _controlBoxOffset = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 相邻控制框之间的间距
        /// </summary>
        public int ControlBoxSpace
        {
            get { return _controlBoxSpace; }
            set
            {
                _controlBoxSpace = value;
                InvalidateCaption();
            }
        }

        /// <summary>
        /// 点击下拉框时弹出的菜单
        /// </summary>
        public ContextMenuStrip DropDownMenuStrip
        {
            get { return _dropDownMenuStrip; }
            // No repaint is needed because the menu itself is never drawn on the caption; it is
            // only shown when the drop-down box is clicked.
            set { _dropDownMenuStrip = value; }
        }

        /// <summary>
        /// 窗体圆角半径，0 为直角。最大化时不使用圆角。
        /// </summary>
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    // Same pattern as CaptionHeight: the region is rebuilt first, then the whole
                    // form repaints because the border path also uses Radius.
                    _radius = Math.Max(0, value);
                    UpdateRegion();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 标题栏区域（窗体坐标）
        /// </summary>
        private Rectangle CaptionRectangle
        {
            // Client coordinates; with no native border the client origin is the window's top-left
            // corner, so the caption starts at the form's top edge.
            get { return new Rectangle(0, 0, ClientSize.Width, CaptionHeight); }
        }

        /// <summary>
        /// 去掉 ShowIcon = false 带来的对话框边框（WS_EX_DLGMODALFRAME），边框由本窗体自己绘制。
        /// 在 Windows 上再给无边框窗体加上系统菜单和最小化样式，任务栏点击可以最小化/还原，
        /// 系统菜单（SystemMenuNativeWindow）也才存在。
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_DLGMODALFRAME = 0x00000001;
                // The style bits are computed whenever the handle is created, so they reflect
                // MinimizeBox as it is at that moment.
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~WS_EX_DLGMODALFRAME;
                // The native style bits are added only on Windows NT platforms; elsewhere the base
                // styles pass through with only the dialog frame bit cleared.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    const int WS_SYSMENU = 0x00080000;
                    const int WS_MINIMIZEBOX = 0x00020000;
                    cp.Style |= WS_SYSMENU;
                    if (MinimizeBox)
                    {
                        cp.Style |= WS_MINIMIZEBOX;
                    }
                }
                return cp;
            }
        }

        #endregion

        #region 控制框动作

        /// <summary>
        /// 点击最小化框时调用。默认把 WindowState 设为 <paramref name="state"/>（即最小化）；
        /// 派生类可以重写，例如隐藏到系统托盘。
        /// </summary>
        /// <param name="state">目标窗口状态，最小化框传入 FormWindowState.Minimized</param>
        public virtual void OnMinimizeBox(FormWindowState state)
        {
            // In the shown code this is called only from OnControlBoxClick, and only ever with
            // FormWindowState.Minimized.
            this.WindowState = state;
        }

        /// <summary>
        /// 执行控制框的动作
        /// </summary>
        private void OnControlBoxClick(ControlBoxStyle box, Rectangle boxRect)
        {
            // Runs after the pressed and hover state has already been cleared, so closing the form
            // or opening a menu never leaves a box drawn as pressed.
            switch (box)
            {
                case ControlBoxStyle.Close:
                    Close();
                    break;
                case ControlBoxStyle.Minimize:
                    OnMinimizeBox(FormWindowState.Minimized);
                    break;
                case ControlBoxStyle.Maximize:
                    // Toggles on the current state; MaximizedBounds is refreshed just before
                    // maximizing because the form may have been dragged onto another screen since
                    // the handle was created.
                    if (WindowState == FormWindowState.Maximized)
                    {
                        WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        UpdateMaximizedBounds();
                        WindowState = FormWindowState.Maximized;
                    }
                    break;
                case ControlBoxStyle.DropDown:
                    if (DropDownMenuStrip != null)
                    {
                        // Anchored at the box's bottom-left corner in this form's client
                        // coordinates; with the default offset and box height the menu opens at y
                        // 24, directly under the box.
                        DropDownMenuStrip.Show(this, new Point(boxRect.Left, boxRect.Bottom));
                    }
                    break;
            }
        }

        /// <summary>
        /// 无边框窗体最大化时默认盖住任务栏，这里限制在所在屏幕的工作区内
        /// </summary>
        private void UpdateMaximizedBounds()
        {
            Screen screen = Screen.FromControl(this);
            // Example: a monitor whose Bounds.X is 1920 with a 40-pixel taskbar on its left has a
            // working area X of 1960, giving MaximizedBounds.X 40.
            Rectangle workingArea = screen.WorkingArea;
            // Windows reads the location relative to the monitor, not the virtual desktop.
            MaximizedBounds = new Rectangle(
                workingArea.X - screen.Bounds.X,
                workingArea.Y - screen.Bounds.Y,
                workingArea.Width,
                workingArea.Height);
        }

        #endregion

        #region 布局

        /// <summary>
        /// 控制框的位置，从右到左依次为关闭、最大化、最小化、下拉；不显示的为 Rectangle.Empty
        /// </summary>
        private void GetControlBoxRects(out Rectangle closeRect, out Rectangle maxRect,
            out Rectangle minRect, out Rectangle dropDownRect)
        {
            // Hidden boxes stay Rectangle.Empty, which is what GetControlBoxesLeft and
            // HitTestControlBox test with IsEmpty to skip them.
            closeRect = Rectangle.Empty;
            maxRect = Rectangle.Empty;
            minRect = Rectangle.Empty;
            dropDownRect = Rectangle.Empty;

            // Without Form.ControlBox no box is drawn, as with a standard caption.
            if (!ControlBox)
            {
                return;
            }

            // x walks leftwards from the right edge, each visible box taking its width plus
            // ControlBoxSpace, so hiding one box shifts every box to its left.
            int x = ClientSize.Width - ControlBoxOffset.X;
            int y = ControlBoxOffset.Y;

            // The close box is present whenever ControlBox is true; the others depend on
            // MaximizeBox, MinimizeBox and DropDownBox.
            x -= CloseBoxSize.Width;
            closeRect = new Rectangle(new Point(x, y), CloseBoxSize);

            if (MaximizeBox)
            {
                x -= ControlBoxSpace + MaximizeBoxSize.Width;
                maxRect = new Rectangle(new Point(x, y), MaximizeBoxSize);
            }

            if (MinimizeBox)
            {
                x -= ControlBoxSpace + MinimizeBoxSize.Width;
                minRect = new Rectangle(new Point(x, y), MinimizeBoxSize);
            }

            if (DropDownBox)
            {
                x -= ControlBoxSpace + DropDownBoxSize.Width;
                dropDownRect = new Rectangle(new Point(x, y), DropDownBoxSize);
            }
        }

        /// <summary>
        /// 指定控制框的位置
        /// </summary>
        private Rectangle GetControlBoxRect(ControlBoxStyle box)
        {
            Rectangle closeRect, maxRect, minRect, dropDownRect;
            // Recomputes all four rectangles on each call, so GetControlBoxesLeft and
            // HitTestControlBox each perform four full layouts per use.
            GetControlBoxRects(out closeRect, out maxRect, out minRect, out dropDownRect);
            switch (box)
            {
                case ControlBoxStyle.Close:
                    return closeRect;
                case ControlBoxStyle.Maximize:
                    return maxRect;
                case ControlBoxStyle.Minimize:
                    return minRect;
                case ControlBoxStyle.DropDown:
                    return dropDownRect;
                default:
                    return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 最左边控制框的 X 坐标；没有控制框时为标题栏右端减去 ControlBoxOffset.X
        /// </summary>
        private int GetControlBoxesLeft()
        {
            // Starting from this bound means that with ControlBox false the caption texts end at
            // ClientSize.Width - ControlBoxOffset.X - ControlBoxSpace.
            int left = ClientSize.Width - ControlBoxOffset.X;
            // With the default sizes on an 800-pixel client and no drop-down box, this returns
            // 692, the left edge of the minimize box.
            foreach (ControlBoxStyle box in new ControlBoxStyle[] { ControlBoxStyle.Close, ControlBoxStyle.Maximize, ControlBoxStyle.Minimize, ControlBoxStyle.DropDown })
            {
                Rectangle rect = GetControlBoxRect(box);
                if (!rect.IsEmpty)
                {
                    left = Math.Min(left, rect.Left);
                }
            }
            return left;
        }

        /// <summary>
        /// 鼠标所在的控制框
        /// </summary>
        private ControlBoxStyle HitTestControlBox(Point point)
        {
            // Boxes do not overlap while ControlBoxSpace is not negative; with overlap, the box
            // earlier in this order, the rightmost one, wins.
            foreach (ControlBoxStyle box in new ControlBoxStyle[] { ControlBoxStyle.Close, ControlBoxStyle.Maximize, ControlBoxStyle.Minimize, ControlBoxStyle.DropDown })
            {
                Rectangle rect = GetControlBoxRect(box);
                if (!rect.IsEmpty && rect.Contains(point))
                {
                    return box;
                }
            }
            return ControlBoxStyle.None;
        }

        /// <summary>
        /// 控制框当前的状态
        /// </summary>
        private ControlBoxState GetControlBoxState(ControlBoxStyle box)
        {
            // While any box is pressed, only that box changes look: Pressed while the mouse is
            // over it, PressedLeave once it slides off. Example: press Close and move onto
            // Minimize, and Close shows PressedLeave while Minimize stays Normal.
            if (_pressedBox == box)
            {
                return _hoverBox == box ? ControlBoxState.Pressed : ControlBoxState.PressedLeave;
            }
            if (_pressedBox == ControlBoxStyle.None && _hoverBox == box)
            {
                return ControlBoxState.Hover;
            }
            return ControlBoxState.Normal;
        }

        /// <summary>
        /// 标题栏和边框所占的 Padding，停靠在窗体里的子控件从标题栏下方开始
        /// </summary>
        private void UpdatePadding()
        {
            // Called from the constructor, from CaptionHeight and again after scaling, so Padding
            // always follows the current CaptionHeight and BorderWidth.
            Padding = new Padding(BorderWidth, CaptionHeight, BorderWidth, BorderWidth);
        }

        /// <summary>
        /// 按 Radius 设置圆角区域；最大化或 Radius 为 0 时取消区域
        /// </summary>
        private void UpdateRegion()
        {
            // The size check keeps a region from being built for an empty form; maximized forms
            // get no region, so their corners stay square.
            if (Radius > 0 && WindowState != FormWindowState.Maximized && Width > 0 && Height > 0)
            {
                RegionHelper.CreateRegion(this, new Rectangle(Point.Empty, Size), Radius, RoundStyle.All);
            }
            else if (Region != null)
            {
                // The old region is detached from the form before it is disposed.
                Region oldRegion = Region;
                Region = null;
                oldRegion.Dispose();
            }
        }

        /// <summary>
        /// 重绘标题栏。可以从任何线程调用：非界面线程时转到界面线程执行；句柄还没建立时不需要重绘。
        /// </summary>
        private void InvalidateCaption()
        {
            // Checked on the caller's thread before any marshalling, so a background thread
            // setting text before the handle exists only stores the value.
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                try
                {
                    // Re-enters this same method on the UI thread, where InvokeRequired is false
                    // and the invalidate happens; the caller does not wait.
                    BeginInvoke(new MethodInvoker(InvalidateCaption));
                }
                catch (InvalidOperationException)
                {
                    // The handle was destroyed in the meantime; there is nothing left to repaint.
                }
                return;
            }

            // Only the caption strip is invalidated, so a box pushed below CaptionHeight by
            // ControlBoxOffset.Y repaints on hover only where it overlaps the caption.
            Invalidate(CaptionRectangle);
        }

        #endregion

        #region 重写的方法

        /// <summary>
        /// 自动缩放会同时缩放 Padding，缩放后按 CaptionHeight 恢复
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // CaptionHeight itself is not scaled, so after scaling the padding again matches the
            // unscaled caption height and the 2-pixel borders.
            UpdatePadding();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Setting the bounds once the handle exists keeps a maximize that does not come from
            // the caption box inside the working area of the screen the form was on at that time.
            UpdateMaximizedBounds();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Runs on every size change, including entering and leaving the maximized state, which
            // turns the rounded corners off and back on.
            UpdateRegion();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The title is drawn only in the caption, so only that strip needs repainting.
            InvalidateCaption();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The box hit test comes first, so pressing a box never starts a drag even though the
            // boxes lie inside the caption.
            ControlBoxStyle box = HitTestControlBox(e.Location);
            if (box != ControlBoxStyle.None)
            {
                // WinForms captures the mouse on a button press, so the matching OnMouseUp arrives
                // even if the button is released outside the form.
                _pressedBox = box;
                _hoverBox = box;
                InvalidateCaption();
                return;
            }

            // Dragging moves the form with mouse events only; no native caption hit-test is used,
            // so it also works under Mono.
            if (CaptionRectangle.Contains(e.Location) && WindowState == FormWindowState.Normal)
            {
                // Only a Normal form is dragged; screen coordinates are stored because e.Location
                // moves along with the form while it is being dragged.
                _dragging = true;
                _dragStartMouse = Control.MousePosition;
                _dragStartLocation = Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_dragging)
            {
                // Reads the live button state so that a release this form never saw ends the drag
                // on the next move instead of continuing it.
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    Point mouse = Control.MousePosition;
                    // Example: the form starts at (100,100) with the mouse at (300,110); when the
                    // mouse reaches (350,140), the form moves to (150,130).
                    Location = new Point(
                        _dragStartLocation.X + mouse.X - _dragStartMouse.X,
                        _dragStartLocation.Y + mouse.Y - _dragStartMouse.Y);
                }
                else
                {
                    _dragging = false;
                }
                // Hover tracking is skipped while dragging, so no box lights up under a moving
                // caption.
                return;
            }

            ControlBoxStyle box = HitTestControlBox(e.Location);
            // Repaints only when the hovered box changes, not on every mouse move.
            if (box != _hoverBox)
            {
                _hoverBox = box;
                InvalidateCaption();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends a drag, before the left-button check below.
            _dragging = false;

            if (e.Button != MouseButtons.Left || _pressedBox == ControlBoxStyle.None)
            {
                return;
            }

            // The pressed box and its rectangle are read before the state is cleared; the
            // rectangle is taken now because Maximize and Close can change the layout.
            ControlBoxStyle pressed = _pressedBox;
            ControlBoxStyle box = HitTestControlBox(e.Location);
            Rectangle boxRect = GetControlBoxRect(pressed);
            _pressedBox = ControlBoxStyle.None;
            _hoverBox = ControlBoxStyle.None;
            InvalidateCaption();

            // Releasing outside the box that was pressed cancels the click, as with a button.
            if (box == pressed)
            {
                // Releasing outside the pressed box only clears the pressed look; no action runs.
                OnControlBoxClick(pressed, boxRect);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears the hover when the mouse leaves, so no box stays lit; a pressed box keeps its
            // state until mouse up or capture loss.
            if (_hoverBox != ControlBoxStyle.None)
            {
                _hoverBox = ControlBoxStyle.None;
                InvalidateCaption();
            }
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);
            // Losing the capture (for example to a menu) ends a drag and a pending box click.
            if (!Capture)
            {
                // When another window or menu takes the capture in the middle of a press, no
                // MouseUp arrives here, so the drag and the pressed box are reset at this point
                // instead; the hover is left to OnMouseLeave or the next move.
                _dragging = false;
                if (_pressedBox != ControlBoxStyle.None)
                {
                    _pressedBox = ControlBoxStyle.None;
                    InvalidateCaption();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so anything drawn by Paint handlers is then covered by the
            // caption, the boxes and the border, which are drawn last so the border outlines
            // everything.
            base.OnPaint(e);

            Graphics g = e.Graphics;
            DrawCaption(g);
            DrawControlBoxes(g);
            DrawFormBorder(g);
        }

        #endregion

        #region 绘制

        /// <summary>
        /// 绘制标题栏：背景、Logo、标题、组织信息、使用期限
        /// </summary>
        private void DrawCaption(Graphics g)
        {
            Rectangle captionRect = CaptionRectangle;
            // Empty when CaptionHeight is 0 or the form has no width; then neither the background
            // nor any caption text is drawn.
            if (captionRect.Width <= 0 || captionRect.Height <= 0)
            {
                return;
            }

            if (CaptionBackgroundImage != null)
            {
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    // TileFlipXY keeps the stretched edges from fading into transparent pixels.
                    attributes.SetWrapMode(WrapMode.TileFlipXY);
                    // The whole source image is stretched to the caption rectangle, ignoring its
                    // aspect ratio.
                    g.DrawImage(CaptionBackgroundImage, captionRect,
                        0, 0, CaptionBackgroundImage.Width, CaptionBackgroundImage.Height,
                        GraphicsUnit.Pixel, attributes);
                }
            }
            else
            {
                RenderHelper.RenderBackgroundInternal(g, captionRect, DefaultCaptionColor,
                    DefaultCaptionColor, DefaultCaptionColor, RoundStyle.None, false, false, LinearGradientMode.Vertical);
            }

            // The title or logo starts 8 pixels from the left edge, clear of the 2-pixel border.
            int textLeft = BorderWidth + TextSpace;
            if (LogoImage != null)
            {
                Size logoSize = LogoImage.Size;
                int maxHeight = Math.Max(1, CaptionHeight - 4);
                if (logoSize.Height > maxHeight)
                {
                    // Example: with a 30-pixel caption, maxHeight is 26 and a 64x48 logo becomes
                    // 34x26, placed at top 2, so the title starts at 8 + 34 + 6 = 48.
                    logoSize = new Size(Math.Max(1, logoSize.Width * maxHeight / logoSize.Height), maxHeight);
                }
                Rectangle logoRect = new Rectangle(textLeft, (CaptionHeight - logoSize.Height) / 2, logoSize.Width, logoSize.Height);
                g.DrawImage(LogoImage, logoRect);
                textLeft = logoRect.Right + TextSpace;
            }

            // The right-hand texts are laid out from the control boxes leftwards: limit data
            // first, then the organisation, and the title gets what is left.
            int infoRight = GetControlBoxesLeft() - ControlBoxSpace;
            // Tracks where the space left for the title ends, moving left each time the limit or
            // organisation text claims a block; with the default boxes on an 800-pixel client,
            // infoRight is 687.
            int titleRight = infoRight;

            using (new TextRenderingHintGraphics(g))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush textBrush = new SolidBrush(Color.White))
            {
                // NoWrap together with EllipsisCharacter keeps each text on one line, vertically
                // centred and trimmed to its rectangle.
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;

                if (ShowLimitData && !string.IsNullOrEmpty(LimitData))
                {
                    // Measured with the same format and unbounded width, then rounded up so the
                    // text is not cut by a fractional pixel. Example: infoRight 687, LimitToLeft 0
                    // and a 130-pixel text give a block 557..687, and titleRight becomes 551.
                    int textWidth = (int)Math.Ceiling(g.MeasureString(LimitData, LimitDataFont, PointF.Empty, format).Width);
                    int width = Math.Max(LimitLength, textWidth);
                    int right = infoRight - LimitToLeft;
                    Rectangle limitRect = new Rectangle(right - width, 0, width, CaptionHeight);
                    format.Alignment = StringAlignment.Far;
                    g.DrawString(LimitData, LimitDataFont, textBrush, limitRect, format);
                    titleRight = limitRect.Left - TextSpace;
                }

                if (!string.IsNullOrEmpty(OrganValues) && OrganLength > 0)
                {
                    // Placed against titleRight, so it sits left of the limit block, or against
                    // infoRight when no limit is shown; it uses CaptionFont, not LimitDataFont.
                    // Continuing the example, 200 pixels give 351..551 and titleRight 345.
                    Rectangle organRect = new Rectangle(titleRight - OrganLength, 0, OrganLength, CaptionHeight);
                    format.Alignment = StringAlignment.Far;
                    g.DrawString(OrganValues, CaptionFont, textBrush, organRect, format);
                    titleRight = organRect.Left - TextSpace;
                }

                // When the right-hand texts leave no room past textLeft, the title is skipped
                // entirely rather than drawn into a zero or negative width.
                if (!string.IsNullOrEmpty(Text) && titleRight > textLeft)
                {
                    // Continuing the example, the title fills 48..345, 297 pixels, trimmed with an
                    // ellipsis if longer.
                    Rectangle titleRect = new Rectangle(textLeft, 0, titleRight - textLeft, CaptionHeight);
                    format.Alignment = StringAlignment.Near;
                    g.DrawString(Text, CaptionFont, textBrush, titleRect, format);
                }
            }
        }

        /// <summary>
        /// 绘制所有可见的控制框
        /// </summary>
        private void DrawControlBoxes(Graphics g)
        {
            Rectangle closeRect, maxRect, minRect, dropDownRect;
            // Uses the same layout as the hit test, so each box is drawn exactly where clicks are
            // detected.
            GetControlBoxRects(out closeRect, out maxRect, out minRect, out dropDownRect);

            DrawControlBox(g, closeRect, ControlBoxStyle.Close);
            DrawControlBox(g, maxRect, ControlBoxStyle.Maximize);
            DrawControlBox(g, minRect, ControlBoxStyle.Minimize);
            DrawControlBox(g, dropDownRect, ControlBoxStyle.DropDown);
        }

        /// <summary>
        /// 绘制一个控制框：悬浮或按下时先画底色，再画白色图标
        /// </summary>
        private void DrawControlBox(Graphics g, Rectangle rect, ControlBoxStyle box)
        {
            // Skips hidden boxes, which are Rectangle.Empty, and any box configured with a zero
            // size.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            ControlBoxState state = GetControlBoxState(box);
            if (state != ControlBoxState.Normal)
            {
                Color baseColor = box == ControlBoxStyle.Close ? CloseBoxHoverColor : ControlBoxHoverColor;
                if (state == ControlBoxState.Pressed)
                {
                    // Pressed darkens each colour channel to three quarters while keeping the
                    // alpha: the close colour 213,66,54 becomes 159,49,40.
                    baseColor = Color.FromArgb(baseColor.A,
                        baseColor.R * 3 / 4, baseColor.G * 3 / 4, baseColor.B * 3 / 4);
                }
                RenderHelper.RenderBackgroundInternal(g, rect, baseColor,
                    Color.FromArgb(120, Color.Black), Color.FromArgb(80, Color.White),
                    RoundStyle.All, 3, true, false, LinearGradientMode.Vertical);
            }

            int cx = rect.X + rect.Width / 2;
            int cy = rect.Y + rect.Height / 2;
            // Example: a 30x18 box gives half = 18 / 2 - 4 = 5, so the glyphs fill a 10-pixel
            // square around the centre; the Max keeps at least 2 for tiny boxes.
            int half = Math.Max(2, Math.Min(rect.Width, rect.Height) / 2 - 4);

            using (new AntiAliasGraphics(g))
            using (Pen pen = new Pen(Color.White, 2F))
            using (SolidBrush brush = new SolidBrush(Color.White))
            {
                switch (box)
                {
                    case ControlBoxStyle.Close:
                        g.DrawLine(pen, cx - half, cy - half, cx + half, cy + half);
                        g.DrawLine(pen, cx - half, cy + half, cx + half, cy - half);
                        break;
                    case ControlBoxStyle.Maximize:
                        if (WindowState == FormWindowState.Maximized)
                        {
                            // Restore glyph: a square with the corner of a second one behind it.
                            int size = half * 2 - 2;
                            Rectangle front = new Rectangle(cx - half, cy - half + 2, size, size);
                            g.DrawRectangle(pen, front);
                            g.DrawLine(pen, front.Left + 2, front.Top - 2, front.Right + 2, front.Top - 2);
                            g.DrawLine(pen, front.Right + 2, front.Top - 2, front.Right + 2, front.Bottom - 2);
                        }
                        else
                        {
                            g.DrawRectangle(pen, cx - half, cy - half, half * 2, half * 2);
                        }
                        break;
                    case ControlBoxStyle.Minimize:
                        // A single line near the bottom of the glyph square.
                        g.DrawLine(pen, cx - half, cy + half - 1, cx + half, cy + half - 1);
                        break;
                    case ControlBoxStyle.DropDown:
                        // The triangle is clamped to the box; the default 10x8 gives points
                        // (cx-5,cy-4), (cx+5,cy-4) and (cx,cy+4), and w - w/2 keeps odd sizes
                        // exact, so a width of 9 spans cx-4 to cx+5.
                        int w = Math.Min(DropDownSize.Width, rect.Width);
                        int h = Math.Min(DropDownSize.Height, rect.Height);
                        Point[] triangle = new Point[]
                        {
                            new Point(cx - w / 2, cy - h / 2),
                            new Point(cx + w - w / 2, cy - h / 2),
                            new Point(cx, cy + h - h / 2)
                        };
                        g.FillPolygon(brush, triangle);
                        break;
                }
            }
        }

        /// <summary>
        /// 绘制窗体外边框，最大化时不画
        /// </summary>
        private void DrawFormBorder(Graphics g)
        {
            // Skipped when maximized, matching UpdateRegion, which drops the rounded region then;
            // the size check avoids building a path for a degenerate client area.
            if (WindowState == FormWindowState.Maximized || ClientSize.Width <= 1 || ClientSize.Height <= 1)
            {
                return;
            }

            Rectangle rect = new Rectangle(Point.Empty, ClientSize);
            using (new AntiAliasGraphics(g))
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, Radius, RoundStyle.All, false))
            using (Pen pen = new Pen(FormBorderColor))
            {
                // The path is built with the same Radius and RoundStyle.All that UpdateRegion
                // passes for the region, so the outline follows the form's corners.
                g.DrawPath(pen, path);
            }
        }

        #endregion
    }
}
