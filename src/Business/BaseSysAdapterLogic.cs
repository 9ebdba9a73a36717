using System;
using System.Collections;
using System.Data;
using System.IO;
using Quanerel.MSG.Common;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 门店数据库(PostgreSQL)与本地配置；平台的调用见BaseSysAdapterLogic.Platform.cs
    /// </summary>
    public partial class BaseSysAdapterLogic : IBaseSysAdapterLogic, IWholenessCheckTable
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 本地配置文件(工作目录)
        /// </summary>
        public const string ConfigFile = "SysCfg.config";

        private DbConfig dbConfig;

        public void InitLocalConfig(ConfigInfo configInfo)
        {
            if (File.Exists(ConfigFile))
            {
                configInfo.SystemConfig = XmlUtils.Deserializer<SysConfig>(ConfigFile);
                dbConfig = configInfo.SystemConfig.DbConfig;
            }
            else
            {
                configInfo.SystemConfig = new SysConfig();
            }
        }

        public ConfigInfo SetSysConfig()
        {
            var configInfo = new ConfigInfo();
            InitLocalConfig(configInfo);
            SysConfig sys = configInfo.SystemConfig;
            bool hasFile = sys.DbConfig != null;
            if (sys.DbConfig == null) sys.DbConfig = new DbConfig();
            if (sys.ServiceConfig == null) sys.ServiceConfig = new ServiceConfig();
            if (hasFile)
            {
                Branch branch = GetLocalBranchInfo(sys.ProductionType);
                Customer customer = branch == null ? null : GetLocalCustomerInfo(branch);
                if (branch != null)
                {
                    try
                    {
                        LoadValidity(branch);
                    }
                    catch (Exception ex)
                    {
                        // 平台不可达时有效期留空
                        log.Error(ex);
                    }
                }
                configInfo.CustomerConfig.Branch = branch;
                configInfo.CustomerConfig.Customer = customer;
                configInfo.HasConfig = branch != null && customer != null;
            }
            return configInfo;
        }

        public bool TestDbConnection(DbConfig dbConfig)
        {
            throw new NotImplementedException("issue 3");
        }

        public ArrayList GetAllDataBase(DbConfig dbConfig)
        {
            throw new NotImplementedException("issue 3");
        }

        public Branch GetLocalBranchInfo(string productId)
        {
            throw new NotImplementedException("issue 3");
        }

        public Customer GetLocalCustomerInfo(Branch branch)
        {
            throw new NotImplementedException("issue 3");
        }

        public string SelectBranchType(string productionType)
        {
            throw new NotImplementedException("issue 3");
        }

        public string SelectBranchNo(string productionType)
        {
            throw new NotImplementedException("issue 3");
        }

        public DataTable GetOfflineBranchInfo(string productionType)
        {
            throw new NotImplementedException("issue 3");
        }

        public bool ExistTable(string tableName)
        {
            throw new NotImplementedException("issue 3");
        }

        public void ExecuteScript(string sql)
        {
            throw new NotImplementedException("issue 3");
        }
    }
}
