/*
 * Which corners of a control are rounded: none, all four, or one side's pair.
 */
namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        None,

        All,

        Left,

        Right,

        Top,

        Bottom
    }
}
