/*
 * Pops up a small skinned alert at the bottom-right of the primary screen, rolls it upward into
 * view, keeps it for three seconds, then fades it out and disposes it. A 50 ms WinForms timer and
 * a stopwatch hold the fade state: each tick checks the stopwatch, hovering stops the timer and
 * restores full opacity, and leaving restarts both so the three-second wait begins again. The
 * content is either a caller's control filling the form or a centered label made from text.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Quanerel.MSG.Assistant.UI.Controls
{
    public partial class MessageAlertForm : Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx.SkinForm
    {
        public MessageAlertForm(String title)
        {
            InitializeComponent();
            this.MouseEnter += new EventHandler(MessageAlertForm_MouseEnter);
            this.MouseLeave += new EventHandler(MessageAlertForm_MouseLeave);
            timer.Interval = 50;
            timer.Tick += new EventHandler(timer_Tick);
            this.Text = title;
        }

        public MessageAlertForm(String title, Control control)
            : this(title)
        {

            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            // The control fills the alert, so hovering it pauses the fade as hovering the form does.
            control.MouseEnter += new EventHandler(MessageAlertForm_MouseEnter);
            control.MouseLeave += new EventHandler(MessageAlertForm_MouseLeave);
        }

        /// <summary>
        /// Text content becomes a non-autosized, centered Label that the two-argument constructor
        /// docks to fill the form and wires for hover.
        /// </summary>
        public MessageAlertForm(String title, String content)
            : this(title, CreateContentControl(content))
        {

        }

        private static Control CreateContentControl(String content)
        {
            return new Label()
           {
               Text = content,
               TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
               AutoSize = false
           };
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // x is the screen width minus the form width and y the screen height minus the form
            // height minus 30, so the form's bottom-right corner sits 30 pixels above the screen's
            // bottom-right corner.
            Win32.SetWindowPos(this.Handle, 100, Screen.PrimaryScreen.Bounds.Width - this.Width, Screen.PrimaryScreen.Bounds.Height - this.Height - 30, 50, 50, 1);
        Win32.AnimateWindow(this.Handle, 500, Win32.AW_VER_NEGATIVE);
            // The three-second wait counts from here.
            watch.Start();
            timer.Start();
        }

        void MessageAlertForm_MouseLeave(object sender, EventArgs e)
        {
            this.timer.Start();
            this.watch.Restart();
        }

        void MessageAlertForm_MouseEnter(object sender, EventArgs e)
        {
            this.timer.Stop();
            this.Opacity = 1;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Elapsed.Seconds is only the seconds component, so this is true from 3.0 s to just
            // under 4.0 s; stopping the watch at once freezes it in that range, so every later
            // tick takes this branch and lowers opacity by 0.05.
            if (this.watch.Elapsed.Seconds == 3)
            {
                this.watch.Stop();
                if (this.Opacity == 0)
                {
                    timer.Stop();
                    this.Close();
                    this.Dispose();
                }
                else
                    this.Opacity -= 0.05;
            }
        }

        #region 全局类
        internal class Win32
        {
            public const Int32 AW_HOR_POSITIVE = 0x00000001;
            public const Int32 AW_HOR_NEGATIVE = 0x00000002;
            public const Int32 AW_VER_POSITIVE = 0x00000004;
            public const Int32 AW_VER_NEGATIVE = 0x00000008;
            public const Int32 AW_CENTER = 0x00000010;
            public const Int32 AW_HIDE = 0x00010000;
            public const Int32 AW_ACTIVATE = 0x00020000;
            public const Int32 AW_SLIDE = 0x00040000;
            public const Int32 AW_BLEND = 0x00080000;
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern bool AnimateWindow(IntPtr hwnd, Int32 dwTime, Int32 dwFlags);

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern bool SetWindowPos(System.IntPtr hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);
        }

        /// <summary>
        /// Disposed in the form's Dispose override along with the designer components.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Measures time since load or since the mouse last left the form or its content.
        /// </summary>
        private System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

        #endregion


    }
}
