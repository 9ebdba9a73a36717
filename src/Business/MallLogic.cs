using System;
using System.Collections.Generic;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 平台订单修改和状态同步
    /// </summary>
    public class MallLogic : IMallLogic
    {
        public bool UpdateOrder(Dictionary<string, object> order)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool UdateOrderToPF(Dictionary<string, object> order)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
