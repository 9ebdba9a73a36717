/*
 * WeChat payment view contract whose only setup step takes a single PayContext.
 */
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.Pay;

namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    /// <summary>
    /// 付款界面接口
    /// </summary>
    public interface IWeChatPay
    {
        void InitData(PayContext context);
    }
}
