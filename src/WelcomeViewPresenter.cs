/*
 * Presenter for the welcome page. It writes the chosen type into the ConfigInfo kept in the parent
 * work item's state, and keeps the navigation view in step.
 */
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 欢迎页：选择客户软件类型
    /// </summary>
    public class WelcomeViewPresenter : Presenter<IWelcomeView>
    {
        public ConfigInfo ConfigInfo
        {
            // Read from the parent WorkItem's State on every access, so all pages share the same
            // ConfigInfo object.
            get { return (ConfigInfo)WorkItem.Parent.State["ConfigInfo"]; }
        }

        /// <summary>
        /// 选择类型：记入SysConfig并切换数据库设置页(类型8用DbSettingView_LY)
        /// </summary>
        public void ChooseProductionType(string productionType)
        {
            ConfigInfo.SystemConfig.ProductionType = productionType;
            // The navigation view is looked up by its SmartPart id, and its buttons are rebuilt
            // for the chosen type.
            WorkItem.SmartParts.Get<SettingNavView>("SettingNavView").InitButtonByType(productionType);
        }

        /// <summary>
        /// 保存成功后：客户的软件类型即所选类型，配置完整
        /// </summary>
        public void SetProductionType(string productionType)
        {
            ConfigInfo.CustomerConfig.Customer.ProductionType = productionType;
            ConfigInfo.HasConfig = true;
        }

        /// <summary>
        /// 打开版本选择页
        /// </summary>
        public void OpenChooseVersionView()
        {
            object view = ShowViewInWorkspace<object>("ChooseVersionView", "RightWorkspace");
            WorkItem.Workspaces["RightWorkspace"].Show(view);
        }
    }
}
