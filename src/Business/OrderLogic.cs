using System;
using System.Collections.Generic;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 订单作废和支付流水
    /// </summary>
    public class OrderLogic : IOrderLogic
    {
        public bool OrderCancel(List<string> sheetNos)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool InsertPayFlow(string sheetNo)
        {
            throw new NotImplementedException("issue 8");
        }

        /// <summary>
        /// 同MallLogic.UdateOrderToPF
        /// </summary>
        public bool UdateOrderToPF(Dictionary<string, object> order)
        {
            return new MallLogic().UdateOrderToPF(order);
        }
    }
}
