using System;
using System.Collections.Generic;

namespace Quanerel.MSG.Assistant.UI.SYS.Interfaces
{
    /// <summary>
    /// 往来单位选择对话窗口接口
    /// </summary>
    public interface ICusDialogForm
    {
        /// <summary>
        /// 初始化页面
        /// </summary>
        void InitData(Dictionary<string, object>  inputParameter, Action<Dictionary<string, object>> callback);
    }
}
