/*
 * Data for one payment. PaymentLogic.Pay reads SheetNo, PayWay and Total and records Total as the
 * amount paid.
 */
namespace Quanerel.MSG.Business.Pay
{
    /// <summary>
    /// 一次收款：单号、应付、实收、找零、付款方式
    /// </summary>
    public class PayContext
    {
        public string SheetNo { get; set; }

        /// <summary>
        /// 付款方式(RMB现金 / Z微信)
        /// </summary>
        public string PayWay { get; set; }

        public double Total { get; set; }

        public double PayMoney { get; set; }

        public double ReturnAmt { get; set; }
    }
}
