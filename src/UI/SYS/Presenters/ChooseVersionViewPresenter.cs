/*
 * Presenter for the version choice view. It passes a database address and name to the
 * "DbSettingView" item and shows the welcome view in the right workspace.
 */
using Quanerel.MSG.Assistant.UI.SYS.Interfaces;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.ILogic;
using System.ServiceModel;
using Microsoft.Practices.CompositeUI.WinForms;
namespace Quanerel.MSG.Assistant.UI.SYS.Presenters
{
    public class ChooseVersionViewPresenter : Presenter<IChooseVersionView>
    {
        internal void SetConneStr(string dbAddress, string dbName)
        {
            // Items.Get returns null when nothing is registered under "DbSettingView", and the
            // next call would then throw.
            DbSettingView dbSettingView = WorkItem.Items.Get<DbSettingView>("DbSettingView");
            dbSettingView.SetConneStr(dbAddress, dbName);
        }
        public void OpenWelcomeView()
        {
            object welcomeView =  ShowViewInWorkspace<object>("WelcomeView", "RightWorkspace");
            this.WorkItem.Workspaces["RightWorkspace"].Show(welcomeView);
        }
    }
}
