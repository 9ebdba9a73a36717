/*
 * Drives the wizard's bottom bar: the up and down buttons ask the left SettingNavView for the
 * neighbouring page id and hand it to MoveTo, which validates the current page, moves the
 * navigation selection and shows the target control in the "RightWorkspace" workspace.
 * SetFinashBtn toggles the buttons for the selected page and reloads the branch page when it is
 * the last one. Finishing saves through the active page's IFinashOperation and closes the parent
 * form with OK; exiting closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 设置向导底部：上一步、下一步、完成和退出
    /// </summary>
    [SmartPart]
    public partial class BottomView : UserControl, IBottomView
    {
        public BottomView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CAB 注入所在的 WorkItem(SysWorkItem)
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// 左侧导航(上一页、下一页由它算出)
        /// </summary>
        private SettingNavView NavView
        {
            // Looked up again on every access through the injected WorkItem, so WorkItem must be
            // set before any button click or SetFinashBtn call.
            get { return WorkItem.SmartParts.Get<SettingNavView>("SettingNavView"); }
        }

        #region IBottomView Members
        /// <summary>
        /// 退出按钮的图片
        /// </summary>
        public Image Destory
        {
            get { return btnExit.Image; }
        }

        /// <summary>
        /// 最后一页时完成可用，下一步不可用；第一页时上一步不可用(页面选中之后、显示之前调用)；
        /// 最后一页(网点页)按此时所选的类型重取网点，显示的即完成时保存的
        /// </summary>
        public void SetFinashBtn(bool isEnd)
        {
            btnFinash.Enabled = isEnd;
            btnDown.Enabled = !isEnd;
            btnUp.Enabled = !NavView.IsFirst;
            if (isEnd) WorkItem.SmartParts.Get<BranchSettingView>("BranchSettingView").LoadData();
        }
        #endregion

        /// <summary>
        /// 与点击导航按钮相同：校验当前页，选中目标页，显示目标页
        /// </summary>
        public void MoveTo(String viewId)
        {
            SettingNavView nav = NavView;
            // A null id means there is no page in that direction; a failed Validate keeps the user
            // on the current page, including when moving back.
            if (viewId == null || !nav.Validate())
                return;
            nav.CurrentView = viewId;
            nav.SetSelectPage(viewId);
            // IsEnd is read only after CurrentView and the selection already point at the target
            // page.
            nav.Presenter.SetImag(nav.IsEnd);
            WorkItem.Workspaces["RightWorkspace"].Show(WorkItem.SmartParts.Get<Control>(viewId));
        }

        /// <summary>
        /// 完成：校验并保存最后一页，以OK关闭向导
        /// </summary>
        public bool Finash()
        {
            IFinashOperation operation = WorkItem.Workspaces["RightWorkspace"].ActiveSmartPart as IFinashOperation;
            // Short-circuit order: nothing is saved unless the active part supports saving and the
            // navigation validation passes first.
            if (operation == null || !NavView.Validate() || !operation.Save())
                return false;
            // Setting DialogResult on a form shown modally closes it.
            ParentForm.DialogResult = DialogResult.OK;
            return true;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveTo(NavView.UpView);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveTo(NavView.DownView);
        }

        private void btnFinash_Click(object sender, EventArgs e)
        {
            Finash();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
        }
    }
}
