/*
 * Takes payment for one order, either in cash or through the WeChatPay dialog. Both buttons build
 * a PayContext and pass it to Settle. Settle records the payment through PaymentLogic and prints
 * the sale receipt from the order details, the pay flow and the order row. It then invokes the
 * callback and closes with OK. The callback runs only when both the payment and the printing
 * finish without failure.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.Pay;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 未付款订单收款：现金(实收不少于应付)或微信扫码；记下收款、打印销售小票后把PayContext交给callback
    /// </summary>
    public partial class PaymentView : BaseForm, IPaymentView
    {
        private string sheetNo;

        private double total;

        private Action<PayContext> callback;

        public PaymentView()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        [ServiceDependency]
        public IPaymentLogic PaymentLogic { get; set; }

        [ServiceDependency]
        public IMicroOrderLogic MicroOrderLogic { get; set; }

        [ServiceDependency]
        public ICustomPrintService CustomPrintService { get; set; }

        public void InitData(string sheetno, string money, Action<PayContext> callback)
        {
            this.sheetNo = sheetno.Trim();
            this.total = Convert.ToDouble(money);
            this.callback = callback;
            lblSheetNo.Text = sheetNo;
            lblTotal.Text = money;
            txtCash.Text = money;
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
            double cash;
            // Unparseable or short amounts are rejected. With total 35.5, entering 30 is refused
            // and entering 50 is accepted.
            if (!double.TryParse(txtCash.Text.Trim(), out cash) || cash < total)
            {
                MessageBoxEx.Show("实收金额不能少于应付金额！");
                return;
            }
            // Change is rounded to two places. With total 35.5 and cash 50, ReturnAmt is 14.5.
            Settle(new PayContext { SheetNo = sheetNo, PayWay = "RMB", Total = total, PayMoney = cash, ReturnAmt = Math.Round(cash - total, 2) });
        }

        private void btnWeChat_Click(object sender, EventArgs e)
        {
            PayContext context = new PayContext { SheetNo = sheetNo, PayWay = "Z", Total = total, PayMoney = total, ReturnAmt = 0 };
            using (WeChatPay weChatPay = WorkItem.Items.AddNew<WeChatPay>("WeChatPay"))
            {
                weChatPay.InitData(context);
                // Any result other than OK leaves the order unsettled and keeps this dialog open.
                if (weChatPay.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            Settle(context);
        }

        /// <summary>
        /// 记下收款并打印销售小票
        /// </summary>
        private void Settle(PayContext context)
        {
            try
            {
                if (!PaymentLogic.Pay(context))
                {
                    MessageBoxEx.Show("结算失败！");
                    return;
                }
                // Printing runs only after Pay has succeeded. If printing throws, the message is
                // shown and the method returns with the payment already recorded, so the callback
                // is not invoked.
                CustomPrintService.PrintSale(MicroOrderLogic.QueryOrderDetail(sheetNo), MicroOrderLogic.GetPayFlow(sheetNo).Tables[0],
                    sheetNo, MicroOrderLogic.QueryBySheetNo(sheetNo));
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                return;
            }
            callback(context);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
