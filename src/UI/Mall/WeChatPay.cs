using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.Pay;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 微信扫码支付：显示支付链接，由主窗体的支付结果查询(AppData.PollQuerys)确认已付
    /// </summary>
    public partial class WeChatPay : BaseForm, IWeChatPay
    {
        private PollQuery pollQuery;

        public WeChatPay()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        [ServiceDependency]
        public IWeChatLogic WeChatLogic { get; set; }

        public void InitData(PayContext context)
        {
            lblTotal.Text = context.Total.ToString("f2");
            ResultEntity result = WeChatLogic.GetPayUrl(context.SheetNo);
            if (!result.resultBool)
            {
                lblMsg.Text = "获取支付链接失败：" + result.resultError;
                return;
            }
            txtPayUrl.Text = result.Message.ToString();
            Branch branch = ((ConfigInfo)WorkItem.RootWorkItem.State["ConfigInfo"]).CustomerConfig.Branch;
            pollQuery = new PollQuery { CustID = branch.CustId, BranchNo = branch.No, OnLineOrderID = context.SheetNo };
            AppData.PollQuerys.Add(pollQuery);
            timer.Start();
        }

        /// <summary>
        /// 已付则确定；主窗体丢弃了未付的查询(超过1分钟)则为支付超时
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (pollQuery.IsOver)
            {
                timer.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (!AppData.PollQuerys.Contains(pollQuery))
            {
                timer.Stop();
                lblMsg.Text = "支付超时，请重新支付。";
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            if (pollQuery != null && !pollQuery.IsOver)
            {
                AppData.PollQuerys.Remove(pollQuery);
            }
            base.OnFormClosed(e);
        }
    }
}
