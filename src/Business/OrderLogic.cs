/*
 * Order operations for the UI. It cancels a batch through MallLogic and records an online payment
 * through MicroOrderLogic.RecordPay. It also wraps the status update so that exceptions become
 * false.
 */
using System;
using System.Collections.Generic;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 订单作废和支付流水
    /// </summary>
    public class OrderLogic : IOrderLogic
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 作废(状态9)：逐单先平台后本地；有一单失败即停止并返回false
        /// </summary>
        public bool OrderCancel(List<string> sheetNos)
        {
            // Orders before the failing one stay cancelled on both sides. An unreachable platform
            // throws out of the loop instead of returning false.
            foreach (string sheetNo in sheetNos)
            {
                var order = new Dictionary<string, object>();
                order.Add("SheetNo", sheetNo.Trim());
                // 9 is the code OrderSelect shows as 已作废 and QueryOnliepaymentFlow excludes.
                order.Add("Status", 9);
                if (!new MallLogic().UdateOrderToPF(order))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 记下订单的付款：支付流水已付(没有流水时按订单金额新增一条线上支付)，订单付款标志为1
        /// </summary>
        public bool InsertPayFlow(string sheetNo)
        {
            // A newly inserted flow is tagged '2', online payment. Null pay way and amount keep
            // the stored values, or for a new flow use the order's pay way and amount plus
            // delivery fee.
            return MicroOrderLogic.RecordPay(sheetNo, null, null, "2") > 0;
        }

        /// <summary>
        /// 同MallLogic.UdateOrderToPF；平台不可达时记录日志并返回false(调用者只看返回值)
        /// </summary>
        public bool UdateOrderToPF(Dictionary<string, object> order)
        {
            try
            {
                return new MallLogic().UdateOrderToPF(order);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
    }
}
