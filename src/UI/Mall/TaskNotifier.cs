/*
 * Shows a borderless, topmost popup at the bottom-right of the primary screen's working area,
 * driven by a 20 ms timer through a state machine: Appearing slides it up, Visible counts ticks,
 * Disappearing fades its opacity, then it hides. Show(context, tag, callback) stores the message
 * and callback, then goes through SetVisibleCore, which resets the opacity and the stay count on
 * every show. Clicking the title, body or form runs the callback with the stored message and hides
 * the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quanerel.MSG.Assistant.UI.Controls;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 任务消息提示：在屏幕右下角滑出，停留后淡出；点击时执行回调并隐藏
    /// </summary>
    public partial class TaskNotifier : Form, Interfaces.ITaskNotifier
    {
        /// <summary>
        /// 每次滑出的像素
        /// </summary>
        private const int SlideStep = 10;
        /// <summary>
        /// 停留的计时次数(计时器20毫秒一次，共3秒)
        /// </summary>
        private const int VisibleTicks = 150;

        /// <summary>
        /// Only SetVisibleCore sets Hidden or Appearing; timer_Tick moves the state on from there.
        /// </summary>
        private TaskbarStates taskbarState = TaskbarStates.Hidden;
        /// <summary>
        /// Reset on every show, so a new message gets the full 150-tick stay.
        /// </summary>
        private int visibleCount = 0;
        private string context = string.Empty;
        private Action<string> callback;

        public TaskNotifier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示时不抢焦点
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 显示消息；已显示时只更新消息并重新计时
        /// </summary>
        public void Show(string context, object tag, Action<string> callback)
        {
            this.context = context;
            this.Tag = tag;
            this.callback = callback;
            lblContext.Text = context;
            Show();
        }

        /// <summary>
        /// Show()和Hide()都经过这里：隐藏时从屏幕下方开始滑出，淡出中则恢复显示
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value)
            {
                if (taskbarState == TaskbarStates.Hidden)
                {
                    Rectangle area = Screen.PrimaryScreen.WorkingArea;
                    // The top edge starts at the working area's bottom, so the slide begins with
                    // the popup off the working area.
                    Location = new Point(area.Right - Width, area.Bottom);
                    taskbarState = TaskbarStates.Appearing;
                }
                else if (taskbarState == TaskbarStates.Disappearing)
                {
                    // A show during fade-out skips the slide and returns to a full stay, because
                    // Opacity is restored below.
                    taskbarState = TaskbarStates.Visible;
                }
                Opacity = 1;
                visibleCount = 0;
                timer.Start();
            }
            else
            {
                timer.Stop();
                taskbarState = TaskbarStates.Hidden;
            }
            base.SetVisibleCore(value);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            switch (taskbarState)
            {
                case TaskbarStates.Appearing:
                    int top = Screen.PrimaryScreen.WorkingArea.Bottom - Height;
                    // Math.Max keeps the last step from overshooting. For example, with bottom
                    // 1040 and height 140 the target is 900, which takes 14 steps of 10.
                    Top = Math.Max(Top - SlideStep, top);
                    if (Top == top)
                    {
                        taskbarState = TaskbarStates.Visible;
                    }
                    break;
                case TaskbarStates.Visible:
                    if (++visibleCount >= VisibleTicks)
                    {
                        taskbarState = TaskbarStates.Disappearing;
                    }
                    break;
                case TaskbarStates.Disappearing:
                    // Opacity drops 0.05 per tick until it is at most 0.05. Hide then returns the
                    // state to Hidden through SetVisibleCore.
                    if (Opacity > 0.05)
                    {
                        Opacity -= 0.05;
                    }
                    else
                    {
                        Hide();
                    }
                    break;
            }
        }

        private void TaskNotifier_Click(object sender, EventArgs e)
        {
            if (callback != null)
            {
                // The callback is optional, so a null callback just hides the popup.
                callback(context);
            }
            Hide();
        }
    }
}
