using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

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
        /// 先运行初始化界面，再在主工作区显示餐饮版布局
        /// </summary>
        private void AddViews()
        {
            InitView initView = this.Items.AddNew<InitView>("InitView");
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
