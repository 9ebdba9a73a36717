/*
 * A status-strip item that draws one image at PicSize, centred inside its padding. Setting either
 * property stores the value and then calls InvalidateSafe. InvalidateSafe re-posts itself to the
 * strip's UI thread when called from another thread, and does nothing while the strip has no live
 * handle. OnPaint reads the image field once, so a worker thread replacing it mid-paint yields
 * either the old or the new image. GetPreferredSize ignores the constraint and any text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.Controls
{
    /// <summary>
    /// 状态栏里显示一张图片的项，图片按 PicSize 绘制。
    /// PicImage 可以在后台线程设置：只保存图片，重绘转到状态栏的界面线程执行。
    /// </summary>
    public class ToolStripImageBoxEx : ToolStripStatusLabel
    {
        #region 字段

        /// <summary>
        /// Volatile so that a write from a worker thread is seen by the next paint on the UI
        /// thread.
        /// </summary>
        private volatile Image _picImage;
        private Size _picSize = new Size(16, 16);

        #endregion

        #region 属性

        /// <summary>
        /// 显示的图片
        /// </summary>
        public Image PicImage
        {
            get { return _picImage; }
            set
            {
                _picImage = value;
                InvalidateSafe();
            }
        }

        /// <summary>
        /// 图片绘制的大小，也决定项的首选大小（加上 Padding）
        /// </summary>
        public Size PicSize
        {
            get { return _picSize; }
            set
            {
                _picSize = value;
                InvalidateSafe();
            }
        }

        #endregion

        #region 重写的方法

        public override Size GetPreferredSize(Size constrainingSize)
        {
            // Example: PicSize 16x16 with Padding 2 on every side gives 20x20.
            return new Size(PicSize.Width + Padding.Horizontal, PicSize.Height + Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The field is read once, so a worker thread replacing it mid-paint does no harm.
            Image image = _picImage;
            if (image == null)
            {
                return;
            }

            Rectangle content = new Rectangle(
                Padding.Left,
                Padding.Top,
                Math.Max(0, Width - Padding.Horizontal),
                Math.Max(0, Height - Padding.Vertical));
            // Centres the image in the content area, for example content width 20 and PicSize
            // width 16 give an x offset of 2. When the item is smaller than PicSize the offset
            // goes negative and the image spills past the edges.
            Rectangle imageRect = new Rectangle(
                content.X + (content.Width - PicSize.Width) / 2,
                content.Y + (content.Height - PicSize.Height) / 2,
                PicSize.Width,
                PicSize.Height);
            e.Graphics.DrawImage(image, imageRect);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 重绘本项。不在状态栏的界面线程时转过去执行；还没有放到已建立句柄的状态栏上时不需要重绘。
        /// </summary>
        private void InvalidateSafe()
        {
            ToolStrip owner = Owner;
            if (owner == null || !owner.IsHandleCreated || owner.IsDisposed)
            {
                return;
            }

            if (owner.InvokeRequired)
            {
                try
                {
                    // BeginInvoke re-enters InvalidateSafe on the UI thread, where the owner
                    // checks run again before Invalidate.
                    owner.BeginInvoke(new MethodInvoker(InvalidateSafe));
                }
                catch (InvalidOperationException)
                {
                    // The status strip lost its handle in the meantime; nothing is left to repaint.
                }
                return;
            }

            Invalidate();
        }

        #endregion
    }
}
