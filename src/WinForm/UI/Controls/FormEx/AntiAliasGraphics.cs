/*
 * Switches a Graphics surface to anti-aliased smoothing for the life of a scope and puts the
 * previous mode back on disposal.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// 抗锯齿Graphics
    /// </summary>
    public class AntiAliasGraphics : IDisposable
    {
        /// <summary>
        /// 构造抗锯齿绘图图面
        /// </summary>
        /// <param name="graphics"></param>
        public AntiAliasGraphics(Graphics graphics)
        {
            _graphics = graphics;
            // The current mode is saved before it is overwritten; without it, Dispose would have
            // nothing to restore.
            _oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        SmoothingMode _oldMode = SmoothingMode.Default;
        Graphics _graphics;

        /// <summary>
        /// 释放分配的资源
        /// </summary>
        public void Dispose()
        {
            _graphics.SmoothingMode = _oldMode;
        }
    }
}
