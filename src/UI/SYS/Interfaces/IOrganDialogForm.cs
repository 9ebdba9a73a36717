/*
 * Organisation picker contract set up with a callback that takes an untyped object.
 */
using System;

namespace Quanerel.MSG.Assistant.UI.SYS.Interfaces
{
    /// <summary>
    /// 机构选择对话窗口接口
    /// </summary>
    public interface IOrganDialogForm
    {
        void InitData(Action<object> callback);
    }
}
