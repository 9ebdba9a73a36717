/*
 * Contract for taking payment for one unpaid order described by a PayContext.
 */
using Quanerel.MSG.Business.Pay;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 未付款订单的收款
    /// </summary>
    public interface IPaymentLogic
    {
        bool Pay(PayContext context);
    }
}
