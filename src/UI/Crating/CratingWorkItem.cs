/*
 * Starts the catering edition. During service initialization it registers MallService with the
 * ConfigInfo held in root state. When the run starts, it shows the InitView dialog modally. If
 * that dialog is cancelled, CloseMainForm is set in root state and no layout is shown. Otherwise a
 * LayoutView is added to the MainWorkspace.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Implements;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI.Crating
{
    /// <summary>
    /// 餐饮版
    /// </summary>
    public class CratingWorkItem : WorkItem
    {
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            AddViews();
        }

        /// <summary>
        /// 与商城版相同，注册通讯助手的服务(由初始化界面启动)
        /// </summary>
        protected override void InitializeServices()
        {
            base.InitializeServices();
            // ConfigInfo must already be stored in RootWorkItem.State when services are
            // initialized.
            RootWorkItem.Services.Get<IServiceRegister>().Register(typeof(MallService), (ConfigInfo)RootWorkItem.State["ConfigInfo"], RootWorkItem);
        }

        /// <summary>
        /// 先运行初始化界面，再在主工作区显示餐饮版布局
        /// </summary>
        private void AddViews()
        {
            InitView initView = this.Items.AddNew<InitView>("InitView");
            // ShowDialog blocks until InitView closes, and any result other than Cancel continues
            // to the layout.
            DialogResult dialogResult = initView.ShowDialog();
            if (dialogResult == DialogResult.Cancel)
            {
                RootWorkItem.State["CloseMainForm"] = true;//取消操作，则直接关闭程序
                return;
            }

            IWorkspace workspace = Workspaces["MainWorkspace"];
            LayoutView layoutView = this.SmartParts.AddNew<LayoutView>("CratingLayoutView");
            workspace.Show(layoutView);
        }
    }
}
