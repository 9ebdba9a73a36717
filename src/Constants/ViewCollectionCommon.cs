using System.Collections.Generic;

namespace Quanerel.MSG.Assistant.Constants
{
    /// <summary>
    /// 设置向导的页面顺序(导航按钮的顺序)
    /// </summary>
    public static class ViewCollectionCommon
    {
        public static Dictionary<int, string> Views = new Dictionary<int, string>
        {
            { 1, "WelcomeView" },
            { 2, "ServiceSettingView" },
            { 3, "DbSettingView" },
            { 4, "BranchSettingView" }
        };
    }
}
