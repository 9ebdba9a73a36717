/*
 * Backs the branch-setting page by reading and replacing the customer and system configuration
 * kept in the parent work item's state under "ConfigInfo", and by forwarding lookups to the
 * injected IBaseSysAdapterLogic service. Save writes the system configuration to the local config
 * file, then sends the whole ConfigInfo to the service and, if the server accepts it, has the
 * WelcomeView refresh its production type. The queries take the production type from the work
 * item's WelcomeView, so both that item and the parent's "ConfigInfo" entry must exist before
 * these methods run.
 */
using System;
using Quanerel.MSG.Models;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Common;
using Quanerel.O2O.Entity;
using System.Windows.Forms;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Business;
using Quanerel.MSG.Assistant.UI;
using Quanerel.MSG.Assistant.UI.Controls;

namespace Quanerel.MSG.Assistant
{
    public class BranchSettingViewPresenter : Presenter<IBranchSettingView>
    {
        /// <summary>
        /// Backing field filled by the dependency container through the BaseSysAdapterService
        /// setter; every service call in this class reads it through that property.
        /// </summary>
        private IBaseSysAdapterLogic _BaseSysAdapterService;
        public void OpenLink(String path)
        {
            InvokeLocalPageUtils.Open(path);
        }

        /// <summary>
        /// Gets the base system adapter service.
        /// </summary>
        /// <value>The base system adapter service.</value>
        [ServiceDependency]
        public IBaseSysAdapterLogic BaseSysAdapterService
        {
            // The getter is private, so outside code can inject the service but cannot read it
            // back.
            private get { return _BaseSysAdapterService; }
            set { _BaseSysAdapterService = value; }
        }

        #region 状态属性
        /// <summary>
        /// The CustomerConfig of the parent work item's "ConfigInfo"; a value set here replaces it there.
        /// </summary>
        public CustomerConfig CustConfig
        {
            get
            {
                // A null entry makes ci null and the next line throw NullReferenceException, and
                // an entry of another type fails the cast.
                ConfigInfo ci = (ConfigInfo)this.WorkItem.Parent.State["ConfigInfo"];
                return ci.CustomerConfig;
            }
            set
            {
                ((ConfigInfo)this.WorkItem.Parent.State["ConfigInfo"]).CustomerConfig = value;
            }
        }
        /// <summary>
        /// Read-only view of the shared ConfigInfo's SystemConfig; Save serializes this object to
        /// the local file.
        /// </summary>
        public SysConfig SysConfig
        {
            get
            {
                ConfigInfo ci = (ConfigInfo)this.WorkItem.Parent.State["ConfigInfo"];
                return ci.SystemConfig;
            }
        }
        #endregion
        /// <summary>
        /// 保存配置信息至本地(SysCfg.config)和server(OR_BASE_SYS_CONFIG INSERT/UPDATE /GET).
        /// </summary>
        public Boolean Save()
        {
            //保存系统配置信息到SysCfg.config文件并保存到server
            //序列化系统配置信息对象并写入SysCfg.config文件
            XmlUtils.Serializer(SysConfig, BaseSysAdapterLogic.ConfigFile);

            // The file was already written above, so after a failed server call the local file can
            // hold settings the server lacks.
            ConfigInfo configInfo = (ConfigInfo)this.WorkItem.Parent.State["ConfigInfo"];
            ResultEntity re = BaseSysAdapterService.InsertOrUpdateConfigData(configInfo);
            // On failure the service's error text is shown and false returned, and the WelcomeView
            // is told to update only after the server accepted the data.
            if (!re.resultBool)
                MessageBoxEx.Show(re.resultError, "通讯助手", MessageBoxButtons.OK);
            else
                SetProductionType();
            return re.resultBool;

        }

        /// <summary>
        /// 拉去本地数据库，给网点和客户赋值
        /// </summary>
        public void PullData()
        {
            String productId = this.GetProductId();
            // Assigning through the setter stores a fresh CustomerConfig in the shared ConfigInfo,
            // so the getter calls that follow read and fill that same new object and any earlier
            // branch or customer data is dropped.
            CustConfig = new CustomerConfig();
            CustConfig.Branch = BaseSysAdapterService.GetLocalBranchInfo(productId);
            // When no local branch matches the production type, Customer is left unset.
            if (CustConfig.Branch != null)
            {
                CustConfig.Customer = BaseSysAdapterService.GetLocalCustomerInfo(CustConfig.Branch);//由BrachInfo的CustId找本地数据库OR_BASE_CUSTOMER
            }
        }
        /// <summary>
        /// 本地根据PRODUCT_TYPE取最大的BRANCH_TYPE
        /// </summary>
        /// <returns>PRODUCT_TYPE为1时，本地数据库根据PRODUCT_TYPE取最大的BRANCH_TYPE</returns>
        public String SelectBranchType()
        {
            // The production type comes from the WelcomeView rather than a parameter, and
            // SelectBranchNo below does the same; GetBranchInfo instead takes it from the caller.
            String productionType = GetProductId();
            return BaseSysAdapterService.SelectBranchType(productionType);
        }
        public String SelectBranchNo()
        {
            String productionType = GetProductId();
            return BaseSysAdapterService.SelectBranchNo(productionType);
        }

        /// <summary>
        /// 通过PRODUCTION_TYPE(客户软件类型)查询本地数据库OR_BASE_BRANCH返回该productionType所有网点集
        /// </summary>
        /// <param name="productionType">PRODUCTION_TYPE(客户软件类型)</param>
        /// <returns>结合</returns>
        public System.Data.DataTable GetBranchInfo(String productionType)
        {
            return BaseSysAdapterService.GetOfflineBranchInfo(productionType);
        }

        /// <summary>
        /// 通过CustID(Cust.ID)查询server OR_BASE_CUSTOMER根据CustId获取CustInfo
        /// </summary>
        public CustInfo GetCustInfo(int custId)
        {
            return BaseSysAdapterService.GetCustInfo(custId);
        }


        public string GetProductId()
        {
            // The work item must hold a WelcomeView under this id for ProductionType to be read.
            WelcomeView wv = this.WorkItem.Items.Get<WelcomeView>("WelcomeView");
            return wv.ProductionType;
        }

        public void SetProductionType()
        {
            WelcomeView wv = this.WorkItem.Items.Get<WelcomeView>("WelcomeView");
            wv.SetProductionType();
        }
    }
}
