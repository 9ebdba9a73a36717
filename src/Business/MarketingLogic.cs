using System;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 微广告：取客户的营销消息写入门店数据库
    /// </summary>
    public class MarketingLogic
    {
        public void GetMaketing(CustomerConfig config)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
