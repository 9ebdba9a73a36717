using System;
using Quanerel.MSG.Business;

namespace Quanerel.MSG.Assistant.Services
{
    /// <summary>
    /// 检查并创建通讯助手自己的表
    /// </summary>
    public class DbTableCheck : IDbTableCheck
    {
        public bool Check(IWholenessCheckTable wholenessCheckTable, string productionType)
        {
            throw new NotImplementedException("issue 3");
        }
    }
}
