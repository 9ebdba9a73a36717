/*
 * Contract for cancelling orders, recording an order's payment, and sending an order status change
 * to the platform and the local database.
 */
using System.Collections.Generic;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 订单作废、支付流水
    /// </summary>
    public interface IOrderLogic
    {
        bool OrderCancel(List<string> sheetNos);

        bool InsertPayFlow(string sheetNo);

        bool UdateOrderToPF(Dictionary<string, object> order);
    }
}
