/*
 * Work item that builds the settings UI when it starts running. It registers the main form and
 * shows the layout, navigation menu, bottom bar and welcome view in their workspaces. It then
 * creates the other wizard pages and dialog forms without showing them. Finally, with no saved
 * configuration it opens the setup form modally; otherwise it checks that the configured service
 * port is free.
 */
using System;
using System.Windows.Forms;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Business;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Quanerel.MSG.Models;



namespace Quanerel.MSG.Assistant.UI.SYS
{
    public class SysWorkItem : WorkItem
    {
        protected override void OnRunStarted()
        {
            // The base run must start before the workspaces and smart parts are set up.
            base.OnRunStarted();
            AddViews();
        }

        private void AddViews()
        {
            // Kept in Items under "MainSysForm" and later shown modally when no configuration
            // exists.
            var sysForm = Items.AddNew<SysForm>("MainSysForm");
            //传递sysForm对象给基ROOT WorkItem
            //主工作区;主流程仅显示流程设置View
            //左工作区;不设置
            //右工作区;最后一次加载的WorkItem出右工作区
            RootWorkItem.State["SysMainForm"] = sysForm;

            //主工作区;主流程仅显示LayoutView,统一布局
            var worksMain = this.Workspaces["MainWorkspace"];
            var layoutView = SmartParts.AddNew<LayoutView>("LayoutView");
            worksMain.Show(layoutView);

            //设置菜单是左工作区
            var worksLeft = this.Workspaces["LeftWorkspace"];
            var menu = SmartParts.AddNew<SettingNavView>("SettingNavView");
            worksLeft.Show(menu);

            var worksRBottom = this.Workspaces["RightBottomWorkspace"];
            var bottom = SmartParts.AddNew<BottomView>("BottomView");
            worksRBottom.Show(bottom);
            //设置默认视图
            var worksDefault = this.Workspaces["RightWorkspace"];
            // Of the pages for RightWorkspace, only the welcome page is shown here.
            var welcomeView = SmartParts.AddNew<WelcomeView>("WelcomeView");
            worksDefault.Show(welcomeView);
            // These pages are only registered by name; SettingNavViewPresenter shows them later in
            // RightWorkspace.
            SmartParts.AddNew<DbSettingView>("DbSettingView");
            SmartParts.AddNew<ChooseVersionView>("ChooseVersionView");
            SmartParts.AddNew<DbSettingView_LY>("DbSettingView_LY");
            SmartParts.AddNew<ServiceSettingView>("ServiceSettingView");
            SmartParts.AddNew<BranchSettingView>("BranchSettingView");

            #region  增加弹出框窗口


            Items.AddNew<CusDialogForm>("CusDialogForm");

            Items.AddNew<OrganDialogForm>("OrganDialogForm");

            #endregion

            // HasConfig is read from the ConfigInfo type itself, not from the instance in root
            // state.
            if (!ConfigInfo.HasConfig)
            {
                // ShowDialog blocks until the setup form closes.
                var dialogResult = sysForm.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    // A cancelled setup only sets the "CloseMainForm" flag in root state; it does
                    // not close anything here.
                    RootWorkItem.State["CloseMainForm"] = true;
                }
            }
            else
            {
                //启动时检查服务端口是否被占用
                IServiceRegister serviceRegister = RootWorkItem.Services.Get<IServiceRegister>();
                // True means the configured port is already taken; the exception leaves
                // OnRunStarted, and its message includes the configured port number.
                if (serviceRegister.CheckPort(this.ConfigInfo))
                {
                    throw new Exception("本机端口" + this.ConfigInfo.SystemConfig.ServiceConfig.Port + "被占用，请检测配置是否正确!");
                }
            }
        }

        /// <summary>
        /// 获取配置项
        /// </summary>
        public ConfigInfo ConfigInfo
        {
            get
            {
                // Read from the root work item's state on every access.
                return (ConfigInfo)RootWorkItem.State["ConfigInfo"];
            }
        }
    }
}
