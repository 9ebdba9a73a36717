/*
 * Contract for logging the branch out of the platform.
 */
namespace Quanerel.MSG.Business.ILogic
{
    /// <summary>
    /// 网点登录/登出平台
    /// </summary>
    public interface IClientLogin
    {
        void LogOutBranch();
    }
}
