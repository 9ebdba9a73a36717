using Quanerel.MSG.Business.ILogic;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 网点登出平台
    /// </summary>
    public class ClientLogin : IClientLogin
    {
        public void LogOutBranch()
        {
        }
    }
}
