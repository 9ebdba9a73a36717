using Quanerel.MSG.Business;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.Services
{
    /// <summary>
    /// 数据库更新接口
    /// </summary>
    public interface IDbTableCheck
    {
        /// <summary>
        /// 检查数据库升级
        /// </summary>
        bool Check(IWholenessCheckTable wholenessCheckTable, string productionType);
    }
}
