/*
 * A Composite UI work item for the mall module. During service initialization it registers its
 * logic services and hands MallService to the root service register. When the run starts it
 * creates its views, shows the setup dialog, downloads configuration again and docks the layout
 * and navigation into the shell workspaces. Configuration is shared through work item State:
 * ConfigInfo is read from the root work item, and the reloaded copy is written to this item's
 * State and to ServicesConfig.StoryData.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Business;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Assistant.UI.SYS;
using InitView = Quanerel.MSG.Assistant.UI.Crating.InitView;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Implements;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public class MallWorkItem : WorkItem//元件类代码
    {

       
        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            AddViews();
        }
        protected override void InitializeServices()
        {
            base.InitializeServices();
            AddServices();
        }
        /// <summary>
        /// Views are registered by id first, so presenters can later look them up with Items.Get.
        /// Only after that is the modal init dialog shown.
        /// </summary>
        private void AddViews()
        { 
            this.Items.AddNew<TaskNotifier>("TaskNotifier");
            this.SmartParts.AddNew<SysConfigView>("SysConfigView");
            this.Items.AddNew<InitFansView>("InitFansView");
            this.SmartParts.AddNew<OrderView>("OrderView");
            this.Items.AddNew<OrderEditView>("OrderEditView");
            this.Items.AddNew<DeliverChooseView>("DeliverChooseView");
            this.Items.AddNew<PaymentView>("PaymentView");
            this.Items.AddNew<LastSaleView>("LastSaleView");
            InitView initView = this.Items.AddNew<InitView>("InitView");
            DialogResult dialogResult = initView.ShowDialog();
            if (dialogResult == DialogResult.Cancel)
            {
                // Cancelling only sets a flag in the root state for the shell. Execution continues
                // here and the configuration is still reloaded below.
                RootWorkItem.State["CloseMainForm"] = true;//取消操作，则直接关闭程序
            }
            IBaseSysAdapterLogic logic;
            ConfigInfo configInfo;
            try
            {
                logic = Services.Get<IBaseSysAdapterLogic>();
                configInfo = logic.AgainSysConfig(this.ConfigInfo);//重新下载参数
                State["ConfigInfo"] = configInfo;
                ServicesConfig.StoryData.Add("ConfigInfo", configInfo);
            }
            catch (Exception)
            {
                // Any failure in the reload ends the process with exit code 0, so no view below is
                // ever shown without configuration.
                MessageBoxEx.Show("请确认网络是否连接!", "示例通讯助手", MessageBoxButtons.OK);
                Environment.Exit(0);
            }

            IWorkspace mainWorkspace = Workspaces["MainWorkspace"];
            // LayoutView must be added before the lookup of LeftWorkspace. Its constructor renames
            // its left deck to that name, which is how the lookup finds it.
            LayoutView layoutView = this.SmartParts.AddNew<LayoutView>("MallLayoutView");
            mainWorkspace.Show(layoutView);

            IWorkspace leftWorkspace = Workspaces["LeftWorkspace"];
            NavView nav = this.SmartParts.AddNew<NavView>("NavView");
            leftWorkspace.Show(nav);
        }
        private void AddServices()
        {
            Services.AddNew<MallLogic, IMallLogic>();
            Services.AddNew<MicroOrderLogic, IMicroOrderLogic>();
            Services.AddNew<WeChatLogic, IWeChatLogic>();
            Services.AddNew<CustomPrintService, ICustomPrintService>();
            Services.AddNew<OrderLogic, IOrderLogic>();
            Services.AddNew<PaymentLogic, IPaymentLogic>();

            IServiceRegister reg = RootWorkItem.Services.Get<IServiceRegister>();
            // This reads ConfigInfo from the root state, so that entry must already be set when
            // services are initialized.
            reg.Register(typeof(MallService), this.ConfigInfo, this.RootWorkItem);
           
        }


        /// <summary>
        /// Reads the root work item's state, not the State entry written in AddViews, so it returns
        /// the configuration from before the reload.
        /// </summary>
        public ConfigInfo ConfigInfo
        {
            get 
            {
                return (ConfigInfo)RootWorkItem.State["ConfigInfo"];
            }
        }
    }
}
