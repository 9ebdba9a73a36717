/*
 * Wraps the calls to the platform made through PlatformClient: a reachability ping, branch
 * registration with the local service address, customer lookup and branch validity. AgainSysConfig
 * chains them: it registers, throws on a failed result, overwrites the customer fields in place
 * from the platform copy and reloads the validity into the branch object. The static helpers at
 * the end give code without an instance the current ConfigInfo and direct SQL access to the store
 * database named in the configuration file.
 */
using System;
using Newtonsoft.Json.Linq;
using Npgsql;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 平台(ServerArea)的调用
    /// </summary>
    public partial class BaseSysAdapterLogic
    {
        /// <summary>
        /// 平台是否应答；serverArea为空时用PlatformClient.BaseAddress
        /// </summary>
        public bool IntenetCheck(string serverArea)
        {
            try
            {
                // Every exception, an unreachable host included, ends as false with a warning, so
                // callers never see a throw from here.
                return PlatformClient.Call(string.IsNullOrEmpty(serverArea) ? PlatformClient.BaseAddress : serverArea, "ping", null).resultBool;
            }
            catch (Exception ex)
            {
                log.Warn("平台不可达：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 重新登记网点和服务地址，再从平台下载客户信息、有效期和服务器时间(就地更新)；失败时抛出异常
        /// </summary>
        public ConfigInfo AgainSysConfig(ConfigInfo configInfo)
        {
            ResultEntity re = InsertOrUpdateConfigData(configInfo);
            // InsertOrUpdateConfigData reports failures, a missing branch included, as a result;
            // turning that into an exception stops the chain before LoadValidity would read a null
            // branch.
            if (!re.resultBool)
            {
                throw new InvalidOperationException(re.resultError);
            }
            Customer customer = configInfo.CustomerConfig.Customer;
            if (customer != null)
            {
                CustInfo custInfo = GetCustInfo(customer.CustId);
                if (custInfo == null)
                {
                    throw new InvalidOperationException("平台上没有客户" + customer.CustId);
                }
                // Updates the Customer object already held by configInfo, so every holder of that
                // instance sees the platform values.
                customer.CustName = custInfo.CustName;
                customer.organNo = custInfo.organNo;
                customer.organName = custInfo.organName;
                customer.ProductionType = custInfo.ProductionType;
            }
            // Not guarded by a try, so a platform error while fetching the validity propagates to
            // the caller of AgainSysConfig.
            LoadValidity(configInfo.CustomerConfig.Branch);
            return configInfo;
        }

        /// <summary>
        /// 上传网点、客户和本机服务地址(平台向该地址的MallService推送订单)
        /// </summary>
        public ResultEntity InsertOrUpdateConfigData(ConfigInfo configInfo)
        {
            Branch branch = configInfo.CustomerConfig.Branch;
            if (branch == null)
            {
                return new ResultEntity { resultBool = false, resultError = "网点信息为空，请选择网点" };
            }
            // When no ServiceConfig is set, a new one supplies Ip and Port, so building the
            // payload never dereferences null.
            ServiceConfig service = configInfo.SystemConfig.ServiceConfig ?? new ServiceConfig();
            try
            {
                // ProductionType from the local system config wins and the branch's own type is
                // sent only when it is null. LoadValidity also runs inside this try, so a validity
                // failure after a successful registration comes back as a failed result with the
                // connection message.
                ResultEntity re = PlatformClient.Call("branch/register", new
                {
                    branch.CustId,
                    BranchNo = branch.No,
                    BranchName = branch.Name,
                    branch.BranchType,
                    ProductionType = configInfo.SystemConfig.ProductionType ?? branch.ProductionType,
                    service.Ip,
                    service.Port
                });
                // 上传成功后取回网点的有效期和服务器时间(主窗体按它显示使用期限)
                if (re.resultBool) LoadValidity(branch);
                return re;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new ResultEntity { resultBool = false, resultError = "连接平台失败：" + ex.Message };
            }
        }

        /// <summary>
        /// 平台上的客户信息；平台上没有该客户时为null，平台不可达时抛出异常
        /// </summary>
        public CustInfo GetCustInfo(int custId)
        {
            ResultEntity re = PlatformClient.Call("customer/get", new { CustId = custId });
            // Only the result flag decides; on success Message must be a JToken, otherwise the
            // cast throws. Exceptions from Call are not caught here.
            return re.resultBool ? ((JToken)re.Message).ToObject<CustInfo>() : null;
        }

        /// <summary>
        /// 从平台取网点有效期和服务器时间
        /// </summary>
        private void LoadValidity(Branch branch)
        {
            // Only KMValidity and SysTime are copied onto the branch passed in; its other fields
            // stay as they were.
            Branch validity = PlatformClient.Get<Branch>("branch/validity", new { branch.CustId, BranchNo = branch.No });
            branch.KMValidity = validity.KMValidity;
            branch.SysTime = validity.SysTime;
        }

        /// <summary>
        /// 当前配置：商城版放在ServicesConfig.StoryData["ConfigInfo"]，否则由SysCfg.config和门店数据库生成
        /// </summary>
        internal static ConfigInfo CurrentConfig()
        {
            object stored;
            // A ConfigInfo stored under "ConfigInfo" is returned as the same shared instance;
            // otherwise every call builds a new one, which reads SysCfg.config, queries the store
            // database and asks the platform for the validity.
            if (ServicesConfig.StoryData.TryGetValue("ConfigInfo", out stored))
            {
                return (ConfigInfo)stored;
            }
            return new BaseSysAdapterLogic().SetSysConfig();
        }

        /// <summary>
        /// SysCfg.config中的门店数据库配置；没有时抛出异常
        /// </summary>
        internal static DbConfig LocalDbConfig()
        {
            var logic = new BaseSysAdapterLogic();
            // InitLocalConfig sets dbConfig only when SysCfg.config exists, so a missing file and
            // a file without DbConfig both end in the exception below.
            logic.InitLocalConfig(new ConfigInfo());
            if (logic.dbConfig == null)
            {
                throw new InvalidOperationException("没有门店数据库配置(" + ConfigFile + ")");
            }
            return logic.dbConfig;
        }

        /// <summary>
        /// 在SysCfg.config的门店数据库上执行一条SQL，返回影响的行数
        /// </summary>
        internal static int ExecuteLocal(string sql, params NpgsqlParameter[] parameters)
        {
            // Each call opens its own unpooled connection and disposes it together with the
            // command; the parameters are bound rather than spliced into the SQL text.
            using (var conn = new NpgsqlConnection(GetConnectionString(LocalDbConfig())))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
