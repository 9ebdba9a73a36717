/*
 * Takes payment for an unpaid order. RecordPay first marks the local flows paid. Then OrderLogic,
 * supplied through the CompositeUI ServiceDependency attribute, sends status 2 with pay flag 1 to
 * the platform and the local row.
 */
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Business.Pay;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 未付款订单收款
    /// </summary>
    public class PaymentLogic : IPaymentLogic
    {
        [ServiceDependency]
        public IOrderLogic OrderLogic { get; set; }

        /// <summary>
        /// 记下收款(付款方式、应付金额)，再把订单改为已完成、已付款(先平台后本地)
        /// </summary>
        public bool Pay(PayContext context)
        {
            // Total, not PayMoney, is recorded: Total 45 with PayMoney 50 stores 45. A new flow is
            // tagged '1', pay on delivery. Zero rows means the order is missing, so the platform
            // is not called.
            if (MicroOrderLogic.RecordPay(context.SheetNo, context.PayWay, context.Total, "1") == 0)
            {
                return false;
            }
            Dictionary<string, object> order = new Dictionary<string, object>();
            order.Add("SheetNo", context.SheetNo.Trim());
            order.Add("Status", 2);
            order.Add("PayFlag", 1);
            return OrderLogic.UdateOrderToPF(order);
        }
    }
}
