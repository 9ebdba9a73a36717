using System;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 微信支付和粉丝(平台)
    /// </summary>
    public class WeChatLogic : IWeChatLogic
    {
        public ResultEntity GetPayUrl(string sheetNo)
        {
            throw new NotImplementedException("issue 4");
        }

        public WXPayResult SelectOrderStatus_wx(WXPayRequest request)
        {
            throw new NotImplementedException("issue 4");
        }

        public string GetUser(string nextOpenId)
        {
            throw new NotImplementedException("issue 4");
        }

        public ResultEntity InitMemberInfo(string json)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
