namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// 控制框的状态
    /// </summary>
    public enum ControlBoxState
    {
        /// <summary>
        /// 正常状态,啥也不做
        /// </summary>
        Normal,
        /// <summary>
        /// 控制框的Hover
        /// </summary>
        Hover,
        /// <summary>
        /// 控制框的按下
        /// </summary>
        Pressed,
        /// <summary>
        /// 控制框的弹出
        /// </summary>
        PressedLeave
    }
}
