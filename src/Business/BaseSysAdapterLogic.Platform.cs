using System;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 平台(ServerArea)的调用
    /// </summary>
    public partial class BaseSysAdapterLogic
    {
        public bool IntenetCheck(string serverArea)
        {
            throw new NotImplementedException("issue 4");
        }

        public ConfigInfo AgainSysConfig(ConfigInfo configInfo)
        {
            throw new NotImplementedException("issue 4");
        }

        public ResultEntity InsertOrUpdateConfigData(ConfigInfo configInfo)
        {
            throw new NotImplementedException("issue 4");
        }

        public CustInfo GetCustInfo(int custId)
        {
            throw new NotImplementedException("issue 4");
        }

        /// <summary>
        /// 从平台取网点有效期和服务器时间
        /// </summary>
        private void LoadValidity(Branch branch)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
