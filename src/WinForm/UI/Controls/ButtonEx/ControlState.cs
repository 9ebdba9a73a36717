namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx
{
    /// <summary>
    /// 控件状态
    /// </summary>
    enum ControlState
    {
        /// <summary>
        /// 正常状态
        /// </summary>
        Normal,
        /// <summary>
        /// 悬浮
        /// </summary>
        Hover,
        /// <summary>
        /// 被按下
        /// </summary>
        Pressed,
        /// <summary>
        /// 焦点
        /// </summary>
        Focused
    }
}
