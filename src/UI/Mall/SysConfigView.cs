/*
 * Shows and saves local settings: the setup wizard, fan import, start at boot, and automatic
 * accounting of timed-out online payments. ReLoad reads the saved values from LocalDataStory when
 * the control loads. The system buttons and the boot check box go straight to the presenter. The
 * save button writes the accounting settings back to LocalDataStory.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.Mall.Presenters;
using Quanerel.MSG.Common.Data;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 系统设置：设置向导、导入粉丝、开机启动、在线支付超时自动记账
    /// </summary>
    [SmartPart]
    public partial class SysConfigView : UserControl, Interfaces.ISysConfigView, IReLoad
    {
        private SysConfigViewPresenter _presenter;

        [CreateNew]
        public SysConfigViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SysConfigView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ReLoad();
        }

        /// <summary>
        /// 读出保存的设置
        /// </summary>
        public void ReLoad()
        {
            chkAutoRun.Checked = Convert.ToBoolean(LocalDataStory.Select("IsAutoRun"));
            chkStartAuto.Checked = Convert.ToString(LocalDataStory.Select("StartAuto")) == "1";
            int seconds = Convert.ToInt32(LocalDataStory.Select("TimeOutUse"));
            // A missing value converts to 0, which is below the control's minimum of 1, so it is
            // shown as the default of 120 seconds. Stored values outside 1 to 86400 would throw
            // when assigned.
            numTimeOutUse.Value = seconds == 0 ? 120 : seconds;
        }

        private void btnSysSetting_Click(object sender, EventArgs e)
        {
            Presenter.ActiveMainForm();
        }

        private void btnInitFans_Click(object sender, EventArgs e)
        {
            Presenter.ShowInitFans(ParentForm);
        }

        private void chkAutoRun_Click(object sender, EventArgs e)
        {
            // Click fires after the check state flips, so the new state is what gets sent.
            Presenter.SetAutoRun(chkAutoRun.Checked);
        }

        /// <summary>
        /// 保存在线支付超时自动记账设置(OrderView的计时器读取)
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stored as "1" or "0" to match the comparison in ReLoad.
            LocalDataStory.Insert("StartAuto", chkStartAuto.Checked ? "1" : "0");
            LocalDataStory.Insert("TimeOutUse", numTimeOutUse.Value);
            MessageBoxEx.Show("保存成功!", "通讯助手", MessageBoxButtons.OK);
        }
    }
}
