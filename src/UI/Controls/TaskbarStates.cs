/*
 * States of a taskbar popup, numbered 0 to 3 from hidden to disappearing.
 */
namespace Quanerel.MSG.Assistant.UI.Controls
{
    /// <summary>
    /// 任务栏消息提示状态
    /// </summary>
    public enum TaskbarStates
    {
        Hidden = 0,
        Appearing = 1,
        Visible = 2,
        Disappearing = 3
    }
}
