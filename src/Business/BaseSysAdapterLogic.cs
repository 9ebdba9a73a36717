/*
 * Reads the local SysCfg.config and the store PostgreSQL database through Npgsql. InitLocalConfig
 * deserializes the file into a ConfigInfo and remembers its DbConfig and SysConfig;
 * TestDbConnection can later replace that DbConfig, and every query goes through Query with
 * whichever dbConfig was set last. SetSysConfig combines these steps into a ConfigInfo: local
 * file, preferred branch for the configured software type, its customer and the platform validity.
 * The branch lookups share BranchSelect and differ only in the ORDER BY tail appended to it.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using Npgsql;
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

        /// <summary>
        /// 某软件类型的网点(列No、Name、BranchType、ProductionType、CustId)
        /// </summary>
        private const string BranchSelect = "SELECT branch_no AS \"No\", branch_name AS \"Name\", branch_type AS \"BranchType\", "
            + "production_type AS \"ProductionType\", cust_id AS \"CustId\" FROM or_base_branch WHERE production_type = @type ORDER BY ";

        /// <summary>
        /// 门店数据所用的连接：SysCfg.config中的，或最后一次测试成功的
        /// </summary>
        private DbConfig dbConfig;

        /// <summary>
        /// 最后一次读入的本机配置(其中选择的网点优先)
        /// </summary>
        private SysConfig sysConfig = new SysConfig();

        public void InitLocalConfig(ConfigInfo configInfo)
        {
            // The path is relative, so it resolves against the process working directory. When the
            // file is missing, dbConfig keeps whatever an earlier call or TestDbConnection stored,
            // while sysConfig is always replaced.
            if (File.Exists(ConfigFile))
            {
                configInfo.SystemConfig = XmlUtils.Deserializer<SysConfig>(ConfigFile);
                dbConfig = configInfo.SystemConfig.DbConfig;
            }
            else
            {
                configInfo.SystemConfig = new SysConfig();
            }
            sysConfig = configInfo.SystemConfig;
        }

        public ConfigInfo SetSysConfig()
        {
            var configInfo = new ConfigInfo();
            InitLocalConfig(configInfo);
            SysConfig sys = configInfo.SystemConfig;
            // True only when the loaded settings carry a DbConfig; it is taken before the defaults
            // below, so a configuration without one skips every database and platform call.
            bool hasFile = sys.DbConfig != null;
            // The defaults keep SystemConfig.DbConfig and ServiceConfig non-null for callers, even
            // when no file exists.
            if (sys.DbConfig == null) sys.DbConfig = new DbConfig();
            if (sys.ServiceConfig == null) sys.ServiceConfig = new ServiceConfig();
            if (hasFile)
            {
                Branch branch = GetLocalBranchInfo(sys.ProductionType);
                // The customer is looked up only for a found branch; both stay null when the store
                // database has no branch of that type.
                Customer customer = branch == null ? null : GetLocalCustomerInfo(branch);
                if (branch != null)
                {
                    try
                    {
                        // A validity failure is only logged, so the branch and customer are still
                        // returned with the validity fields unset.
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
                // HasConfig is true only when both a branch and its customer were found.
                configInfo.HasConfig = branch != null && customer != null;
            }
            return configInfo;
        }

        /// <summary>
        /// 门店数据库的连接串(连接超时短，服务器停止时很快失败；不加入环境事务：Mono的WCF宿主会在线程池线程上留下已完成的TransactionScope)
        /// </summary>
        public static string GetConnectionString(DbConfig dbConfig)
        {
            // Timeout is in seconds; with pooling off, every open creates a new physical
            // connection and disposing the connection closes it.
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = dbConfig.Server,
                Username = dbConfig.UserId,
                Password = dbConfig.Password,
                Database = dbConfig.DataBase,
                Timeout = 3,
                Enlist = false,
                Pooling = false
            };
            // An empty Port leaves the library's default port; a non-numeric Port throws
            // FormatException here.
            if (!string.IsNullOrEmpty(dbConfig.Port)) builder.Port = int.Parse(dbConfig.Port);
            return builder.ConnectionString;
        }

        /// <summary>
        /// 连接成功时记下该配置，以后的门店数据都从这里读
        /// </summary>
        public bool TestDbConnection(DbConfig dbConfig)
        {
            try
            {
                // Opening is the whole test, and the using block closes the connection again
                // before the configuration is kept.
                using (var conn = new NpgsqlConnection(GetConnectionString(dbConfig)))
                {
                    conn.Open();
                }
                // Only a successful test replaces dbConfig; a failed one leaves the earlier
                // connection settings in use.
                this.dbConfig = dbConfig;
                return true;
            }
            catch (Exception ex)
            {
                log.Error("数据库连接失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 服务器上的数据库(不含模板库)；未选数据库时连接postgres库
        /// </summary>
        public ArrayList GetAllDataBase(DbConfig dbConfig)
        {
            // A copy, so the caller's DbConfig keeps its DataBase; the postgres database is used
            // when none is chosen yet.
            var config = new DbConfig
            {
                Server = dbConfig.Server,
                Port = dbConfig.Port,
                UserId = dbConfig.UserId,
                Password = dbConfig.Password,
                DataBase = string.IsNullOrEmpty(dbConfig.DataBase) ? "postgres" : dbConfig.DataBase
            };
            var list = new ArrayList();
            // Connection and query errors are not caught here and reach the caller.
            using (var conn = new NpgsqlConnection(GetConnectionString(config)))
            using (var cmd = new NpgsqlCommand("SELECT datname FROM pg_database WHERE NOT datistemplate ORDER BY datname", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) list.Add(reader.GetString(0));
                }
            }
            return list;
        }

        /// <summary>
        /// 该软件类型的网点：本机配置中选择的网点(属于该类型时)，否则BRANCH_TYPE最大者，同类型中编号最小者
        /// </summary>
        public Branch GetLocalBranchInfo(string productId)
        {
            // "branch_no = @no" is true for the configured branch and DESC puts true before false,
            // so that branch wins; otherwise the largest branch_type and then the smallest
            // branch_no decide. Example: rows 001 with type 1 and 002 with type 2; BranchNo 001
            // gives 001, no BranchNo makes the comparison null for every row, so 002 wins by type.
            // A null productId compares production_type with NULL, which matches no row, so the
            // result is null.
            DataTable table = Query(BranchSelect + "branch_no = @no DESC, branch_type DESC, branch_no LIMIT 1",
                new NpgsqlParameter("type", (object)productId ?? DBNull.Value),
                new NpgsqlParameter("no", (object)sysConfig.BranchNo ?? DBNull.Value));
            if (table.Rows.Count == 0) return null;
            DataRow row = table.Rows[0];
            return new Branch
            {
                No = (string)row["No"],
                Name = (string)row["Name"],
                BranchType = (string)row["BranchType"],
                ProductionType = (string)row["ProductionType"],
                CustId = (int)row["CustId"]
            };
        }

        /// <summary>
        /// 由网点的CustId读OR_BASE_CUSTOMER
        /// </summary>
        public Customer GetLocalCustomerInfo(Branch branch)
        {
            // The casts require non-null columns, and (int) requires cust_id to come back as a
            // 32-bit integer; a missing row gives null.
            DataTable table = Query("SELECT cust_id, cust_name, organ_no, organ_name, production_type FROM or_base_customer WHERE cust_id = @id",
                new NpgsqlParameter("id", branch.CustId));
            if (table.Rows.Count == 0) return null;
            DataRow row = table.Rows[0];
            return new Customer
            {
                CustId = (int)row["cust_id"],
                CustName = (string)row["cust_name"],
                organNo = (string)row["organ_no"],
                organName = (string)row["organ_name"],
                ProductionType = (string)row["production_type"]
            };
        }

        /// <summary>
        /// 该软件类型的网点(GetLocalBranchInfo)的BRANCH_TYPE(没有网点时为null)
        /// </summary>
        public string SelectBranchType(string productionType)
        {
            // Each call runs the full branch query again, so asking for both type and number
            // queries the database twice.
            Branch branch = GetLocalBranchInfo(productionType);
            return branch == null ? null : branch.BranchType;
        }

        /// <summary>
        /// 该软件类型的网点(GetLocalBranchInfo)的编号(没有网点时为null)
        /// </summary>
        public string SelectBranchNo(string productionType)
        {
            Branch branch = GetLocalBranchInfo(productionType);
            return branch == null ? null : branch.No;
        }

        /// <summary>
        /// 该软件类型的所有网点：列No、Name、BranchType、ProductionType、CustId
        /// </summary>
        public DataTable GetOfflineBranchInfo(string productionType)
        {
            // Unlike GetLocalBranchInfo, returns every branch of the type ordered by number; a
            // null type matches no row and gives an empty table.
            return Query(BranchSelect + "branch_no",
                new NpgsqlParameter("type", (object)productionType ?? DBNull.Value));
        }

        public bool ExistTable(string tableName)
        {
            // The name is compared exactly, and PostgreSQL stores unquoted identifiers in lower
            // case, so tableName must match the stored case; only the current schema is searched.
            DataTable table = Query("SELECT 1 FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = @name",
                new NpgsqlParameter("name", tableName));
            return table.Rows.Count > 0;
        }

        public void ExecuteScript(string sql)
        {
            // The text runs as-is, without parameters, on the connection set last in dbConfig.
            using (var conn = new NpgsqlConnection(GetConnectionString(dbConfig)))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在当前门店数据库上查询
        /// </summary>
        private DataTable Query(string sql, params NpgsqlParameter[] parameters)
        {
            var table = new DataTable();
            // dbConfig must have been set by InitLocalConfig or TestDbConnection before any query.
            using (var conn = new NpgsqlConnection(GetConnectionString(dbConfig)))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    // DataTable.Load reads all rows, so the reader and connection can close before
                    // the table is returned.
                    table.Load(reader);
                }
            }
            return table;
        }
    }
}
