/*
 * Notifier that shows a message with an attached tag and a string-taking callback.
 */
using System;

namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    /// <summary>
    /// 任务消息提示接口
    /// </summary>
    public interface ITaskNotifier
    {
        void Show(string context, object tag, Action<string> callback);
    }
}
