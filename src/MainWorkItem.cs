/*
 * Root work item that starts the client. InitializeServices registers the business services and
 * then fills State with the configuration, after checking the database and internet connections.
 * OnRunStarted then runs the system work item and, depending on the customer's production type, a
 * mall or crating work item, chosen from the ConfigInfo stored in State. Tearing down logs the
 * branch out and exits the application.
 */
using System;
using System.Windows.Forms;
using Quanerel.MSG.Assistant.UI.SYS;
using Quanerel.MSG.Assistant.UI.Crating;
using Quanerel.MSG.Assistant.UI.Mall;
using Quanerel.MSG.Assistant.UI;
using Quanerel.MSG.Assistant.Constants;
using Quanerel.MSG.Business;
using System.Collections.Generic;
using Quanerel.MSG.Models;
using Quanerel.MSG.Business.ILogic;
using Quanerel.MSG.Assistant.Services;

namespace Quanerel.MSG.Assistant
{
    public class MainWorkItem : Microsoft.Practices.CompositeUI.WorkItem
    {
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            StartWorkItem();
        }
        protected override void InitializeServices()
        {
            base.InitializeServices();
            // AddServices must run first, because AddStates fetches IBaseSysAdapterLogic from the
            // services it registers.
            AddServices();
            AddStates();
        }
        protected override void OnInitialized()
        {
            base.OnInitialized();
        }

        public override void OnTearingDown()
        {
            // The branch is logged out before the base teardown runs, and the whole application
            // ends afterwards.
            this.Services.Get<IClientLogin>().LogOutBranch();
            base.OnTearingDown();            
            Application.Exit();
        }
        private void AddStates()
        {
            var bsa = Services.Get<IBaseSysAdapterLogic>();
            var configInfo = new ConfigInfo();
            // InitLocalConfig fills configInfo, but only its SystemConfig.DbConfig is consulted
            // here. State receives the object returned by SetSysConfig instead.
            bsa.InitLocalConfig(configInfo);

            bool dbcheck = false;//数据库验证
            string msg = string.Empty;//验证消息
            // Without a database configuration both checks are skipped and the configuration is
            // stored at once.
            if (configInfo.SystemConfig.DbConfig != null)
            {
                //元宝数据库检测
                dbcheck = bsa.TestDbConnection(configInfo.SystemConfig.DbConfig);
                if (!dbcheck)
                {
                    msg = "请检测您的数据库连接";
                }
                else
                {
                    //Internet连接检测
                    var serverArea = System.Configuration.ConfigurationManager.AppSettings["ServerArea"];
                    // The internet check runs only after the database check passes, so msg names
                    // the first check that failed.
                    dbcheck = bsa.IntenetCheck(serverArea);
                    if (!dbcheck)
                    {
                        msg = "请检测您的网络连接";
                    }
                }

                if (dbcheck)
                {
                    State["ConfigInfo"] = bsa.SetSysConfig();
                }
                else
                {
                    // On failure the configuration is not stored here. The reconnect dialog
                    // receives this action, which stores it, together with the message to show.
                    Action<object> action = obj =>
                        {
                            State["ConfigInfo"] = bsa.SetSysConfig();
                        };
                    // Reuses a dialog already registered as a service, otherwise creates and
                    // registers one.
                    var tryReconFM = this.Services.Get<TryReconnectFrom>();
                    if (tryReconFM == null)
                    { tryReconFM = this.Services.AddNew<TryReconnectFrom>(); }
                    tryReconFM.ShowDialog(action, msg);

                }
            }
            else
            {
                State["ConfigInfo"] = bsa.SetSysConfig();
            }
        }
        private void AddServices()
        {
            Services.AddNew<ClientLogin, IClientLogin>();
            var bsa = Services.AddNew<BaseSysAdapterLogic, IBaseSysAdapterLogic>();

            // The same BaseSysAdapterLogic instance is also registered as IWholenessCheckTable, so
            // both lookups return one object.
            Services.Add<IWholenessCheckTable>(bsa);

            Services.AddNew<DbTableCheck, IDbTableCheck>();
            // On-demand registration: MarketingLogic is created only when first requested.
            Services.AddOnDemand<MarketingLogic>();
            Services.AddNew<MallLogic, IMallLogic>();
            Services.AddNew<ServiceRegister, IServiceRegister>();
        }

        /// <summary>
        /// Returns the child system work item stored under its key, creating it on first use so
        /// repeated calls share one instance. The crating and mall builders below work the same
        /// way.
        /// </summary>
        private Microsoft.Practices.CompositeUI.WorkItem BuildSYSWorkItem()
        {
            SysWorkItem workItem = Items.Get<SysWorkItem>(WorkItemNames.SysWorkItemKey);
            if (workItem == null)
            {
                workItem = Items.AddNew<SysWorkItem>(WorkItemNames.SysWorkItemKey);
            }
            return workItem;
        }
        private Microsoft.Practices.CompositeUI.WorkItem BuildCratingWorkItem()
        {
            CratingWorkItem workItem = Items.Get<CratingWorkItem>(WorkItemNames.CratingWorkItemKey);
            if (workItem == null)
            {
                workItem = Items.AddNew<CratingWorkItem>(WorkItemNames.CratingWorkItemKey);
            }
            return workItem;
        }
        private Microsoft.Practices.CompositeUI.WorkItem BuildMallWorkItem()
        {
            MallWorkItem workItem = Items.Get<MallWorkItem>(WorkItemNames.MallWorkItemKey);
            if (workItem == null)
            {
                workItem = Items.AddNew<MallWorkItem>(WorkItemNames.MallWorkItemKey);
            }
            return workItem;
        }
        public ConfigInfo ConfigInfo
        {
            get { return (ConfigInfo)State["ConfigInfo"]; }
        }
        /// <summary>
        /// Maps a customer production type code to the builder of the work item to run. The
        /// delegates defer creation until a code is matched.
        /// </summary>
        private Dictionary<string, Func<Microsoft.Practices.CompositeUI.WorkItem>> workitems = new Dictionary<string, Func<Microsoft.Practices.CompositeUI.WorkItem>>();
        public void StartWorkItem()
        {
            RunWorkItem(this.BuildSYSWorkItem());
          
            // Keys are added with Add, so a second call to StartWorkItem on the same instance
            // throws on duplicate keys. Codes 5, 6, 7 and 16 map to crating, and every other
            // listed code maps to mall.
            workitems.Add("1", this.BuildMallWorkItem);
            workitems.Add("2", this.BuildMallWorkItem);
            workitems.Add("3", this.BuildMallWorkItem);
            workitems.Add("4", this.BuildMallWorkItem);
            workitems.Add("5", this.BuildCratingWorkItem);
            workitems.Add("6", this.BuildCratingWorkItem);
            workitems.Add("7", this.BuildCratingWorkItem);

            workitems.Add("8", this.BuildMallWorkItem);
            workitems.Add("9", this.BuildMallWorkItem);
            workitems.Add("10", this.BuildMallWorkItem);
            workitems.Add("11", this.BuildMallWorkItem);
            workitems.Add("12", this.BuildMallWorkItem);
            workitems.Add("13", this.BuildMallWorkItem);
            workitems.Add("14", this.BuildMallWorkItem);
            workitems.Add("15", this.BuildMallWorkItem);
            workitems.Add("16", this.BuildCratingWorkItem);
            workitems.Add("17", this.BuildMallWorkItem);
            // A child runs only if a customer exists, its production type is listed, and the root
            // state has no CloseMainForm entry. For example, type "6" runs the crating work item,
            // while an unlisted "18" runs nothing after the system work item.
            if ((ConfigInfo.CustomerConfig.Customer != null)
                &&ConfigInfo.CustomerConfig.Customer.ProductionType != null
                &&workitems.ContainsKey(ConfigInfo.CustomerConfig.Customer.ProductionType)
                && RootWorkItem.State["CloseMainForm"] == null)
            {
                var workitem = workitems[ConfigInfo.CustomerConfig.Customer.ProductionType]();
                RunWorkItem(workitem);
            }
        }
        public void RunWorkItem(Microsoft.Practices.CompositeUI.WorkItem workItem)
        {
            workItem.Run();
        }
    }
}
