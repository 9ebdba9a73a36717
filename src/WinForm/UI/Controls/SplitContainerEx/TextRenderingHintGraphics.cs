/*
 * Changes a Graphics object's TextRenderingHint (AntiAlias by default) and restores the earlier
 * value on Dispose, so it is used to wrap drawing code in a using block.
 */
using System.Drawing;
using System.Drawing.Text;

namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.SplitContainerEx
{
    internal class TextRenderingHintGraphics : System.IDisposable
    {
        private Graphics _graphics;
        private TextRenderingHint _oldTextRenderingHint;

        public TextRenderingHintGraphics(Graphics graphics) : this(graphics, TextRenderingHint.AntiAlias)
        {
        }

        public TextRenderingHintGraphics(Graphics graphics, TextRenderingHint newTextRenderingHint)
        {
            _graphics = graphics;
            // The current hint is saved before it is overwritten so that Dispose can put it back.
            _oldTextRenderingHint = graphics.TextRenderingHint;
            _graphics.TextRenderingHint = newTextRenderingHint;
        }
        public void Dispose()
        {
            // Only the hint is restored; the Graphics object itself is not disposed.
            _graphics.TextRenderingHint = _oldTextRenderingHint;
        }
    }
}
