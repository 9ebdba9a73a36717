namespace Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx
{
    /// <summary>
    /// 控制框样式
    /// </summary>
    public enum ControlBoxStyle
    {
        /// <summary>
        /// 没有任何按钮
        /// </summary>
        None = 0,
        /// <summary>
        /// 绘制一个下拉按钮
        /// </summary>
        DropDown = 1,
        /// <summary>
        /// 绘制一个最小化按钮
        /// </summary>
        Minimize = 2,
        /// <summary>
        /// 绘制一个最大化按钮
        /// </summary>
        Maximize = 3,
        /// <summary>
        /// 绘制一个关闭按钮
        /// </summary>
        Close = 4
    }
}
