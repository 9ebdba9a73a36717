/*
 * Sends a logout for the configured branch to the platform; a missing configuration ends quietly,
 * and rejected calls and exceptions are logged, never passed on.
 */
using System;
using Quanerel.MSG.Business.ILogic;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 网点登出平台
    /// </summary>
    public class ClientLogin : IClientLogin
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 登出已配置的网点；没有配置时什么也不做，失败只记日志(程序正在退出)
        /// </summary>
        public void LogOutBranch()
        {
            try
            {
                // CurrentConfig may build the configuration afresh, which reads SysCfg.config and
                // queries the store database before the logout call is made.
                Branch branch = BaseSysAdapterLogic.CurrentConfig().CustomerConfig.Branch;
                if (branch == null) return;
                var re = PlatformClient.Call("branch/logout", new { branch.CustId, BranchNo = branch.No });
                // A rejected logout is logged with the platform's error text and not retried.
                if (!re.resultBool) log.Error(re.resultError);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
