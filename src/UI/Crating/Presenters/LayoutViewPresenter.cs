/*
 * Presenter for the crating layout view. It reads the system configuration from its parent work
 * item's ConfigInfo state and tests the configured database connection through the injected
 * adapter service.
 */
using Quanerel.MSG.Business;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI.Crating.Presenters
{
    public class LayoutViewPresenter : Quanerel.MSG.Common.Views.Presenter<LayoutView>
    {
        public SysConfig SysConfig
        {
            get { return ((ConfigInfo)this.WorkItem.Parent.State["ConfigInfo"]).SystemConfig; }
        }

        IBaseSysAdapterLogic baseSysAdapterService;
        [ServiceDependency]
        public IBaseSysAdapterLogic BaseSysAdapterService
        {
            // The getter is private, so other classes can only inject the service, not read it.
            private get { return this.baseSysAdapterService; }
            set { this.baseSysAdapterService = value; }
        }
        public bool TestDbConnection()
        {
            return BaseSysAdapterService.TestDbConnection(SysConfig.DbConfig);
        }
    }
}
