/*
 * Contract between the store database and the platform. It covers loading the local config file,
 * building the full ConfigInfo and refreshing it from the platform. It also covers testing the
 * database connection and internet access, listing databases, saving configuration data, and
 * looking up the local branch, customer and branch details by product type.
 */
using System.Collections;
using System.Data;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 门店数据库与平台的适配接口
    /// </summary>
    public interface IBaseSysAdapterLogic
    {
        /// <summary>
        /// 读取本地配置文件SysCfg.config(没有时DbConfig为null)
        /// </summary>
        void InitLocalConfig(ConfigInfo configInfo);

        /// <summary>
        /// 生成完整的配置：本机配置、门店数据库中的网点和客户、平台上的有效期
        /// </summary>
        ConfigInfo SetSysConfig();

        /// <summary>
        /// 从平台重新下载参数(就地更新)
        /// </summary>
        ConfigInfo AgainSysConfig(ConfigInfo configInfo);

        bool TestDbConnection(DbConfig dbConfig);

        bool IntenetCheck(string serverArea);

        ArrayList GetAllDataBase(DbConfig dbConfig);

        ResultEntity InsertOrUpdateConfigData(ConfigInfo configInfo);

        Branch GetLocalBranchInfo(string productId);

        Customer GetLocalCustomerInfo(Branch branch);

        string SelectBranchType(string productionType);

        string SelectBranchNo(string productionType);

        DataTable GetOfflineBranchInfo(string productionType);

        CustInfo GetCustInfo(int custId);
    }
}
