using System;
using Quanerel.MSG.Business.Pay;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 未付款订单收款
    /// </summary>
    public class PaymentLogic : IPaymentLogic
    {
        public bool Pay(PayContext context)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
