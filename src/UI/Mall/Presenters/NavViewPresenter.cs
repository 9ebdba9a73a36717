/*
 * Presenter for the mall navigation view. It shows views in the parent's "RightWorkspace" and
 * tells those that implement IReLoad to reload.
 */
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.ILogic;
using Microsoft.Practices.CompositeUI;
using System.ServiceModel;
using Microsoft.Practices.CompositeUI.WinForms;
using Quanerel.MSG.Models;
namespace Quanerel.MSG.Assistant.UI.Mall.Presenters
{
    public class NavViewPresenter : Presenter<INavView>
    {
        public CustomerConfig CustConfig {
            get { return ((ConfigInfo)this.WorkItem.Parent.State["ConfigInfo"]).CustomerConfig; }
        }
        protected override TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            var view = base.ShowViewInWorkspace<TView>(viewId, workspaceName);
            WorkItem.Workspaces[workspaceName].Show(view);          
            return view;
        }
        public void ShowView(string viewId)
        {
            object view=ShowViewInWorkspace<object>(viewId, "RightWorkspace");
            // IReLoad is looked up by its simple name through reflection, so any interface of that
            // name passes the check before the cast. The view must not be null here.
            if(view.GetType().GetInterface(typeof(IReLoad).Name)!=null)
            {
                ((IReLoad)view).ReLoad();
            }
        }
    }
}
