/*
 * Contract for platform-side WeChat features: the pay QR link for an order, a payment status
 * query, paging through followers, and importing members.
 */
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 微信(平台)：支付二维码、支付结果、粉丝
    /// </summary>
    public interface IWeChatLogic
    {
        ResultEntity GetPayUrl(string sheetNo);

        WXPayResult SelectOrderStatus_wx(WXPayRequest request);

        string GetUser(string nextOpenId);

        ResultEntity InitMemberInfo(string json);
    }
}
