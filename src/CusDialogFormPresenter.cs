/*
 * Presenter for the customer dialog form. It reads customer settings from the "CustConfig" entry
 * in its parent work item's shared state, and it receives the base system adapter logic as an
 * injected service dependency.
 */
using System.Windows.Forms;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;
using Quanerel.MSG.Assistant.UI.SYS;
using Quanerel.MSG.Assistant.UI.SYS.Interfaces;
using Quanerel.MSG.Assistant.Constants;
using Quanerel.MSG.Business;
using Microsoft.Practices.CompositeUI;
namespace Quanerel.MSG.Assistant
{
    public class CusDialogFormPresenter : Presenter<CusDialogForm>
    {
        public CustomerConfig CustConfig {
            // This is a cast, so it throws if the stored entry holds another type.
            get { return (CustomerConfig)this.WorkItem.Parent.State["CustConfig"]; }
        }
        IBaseSysAdapterLogic bsa;
        [ServiceDependency]
        public IBaseSysAdapterLogic BaseSysAdapterService
        {
            get { return this.bsa; }
            set { this.bsa = value; }
        }
    }
}
