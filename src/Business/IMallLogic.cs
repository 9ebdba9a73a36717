using System.Collections.Generic;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 商城订单(平台)
    /// </summary>
    public interface IMallLogic
    {
        /// <summary>
        /// 修改订单{SheetNo, Address, DeliveryDate}
        /// </summary>
        bool UpdateOrder(Dictionary<string, object> order);

        /// <summary>
        /// 更新平台订单状态{SheetNo, Status, DeliveryMan, PayFlag}
        /// </summary>
        bool UdateOrderToPF(Dictionary<string, object> order);
    }
}
