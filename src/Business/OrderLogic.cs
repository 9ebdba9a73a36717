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

        public bool UdateOrderToPF(Dictionary<string, object> order)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
