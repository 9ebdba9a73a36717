/*
 * Groups the local and customer configuration. The constructor makes both parts non-null, but
 * their own members such as DbConfig, ServiceConfig, Branch and Customer start as null, and
 * HasConfig starts false.
 */
namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 通讯助手的全部配置：本机配置(SysCfg.config)和客户配置(门店数据库与平台)
    /// </summary>
    public class ConfigInfo
    {
        public ConfigInfo()
        {
            SystemConfig = new SysConfig();
            CustomerConfig = new CustomerConfig();
        }

        public SysConfig SystemConfig { get; set; }

        public CustomerConfig CustomerConfig { get; set; }

        /// <summary>
        /// 配置文件、数据库配置、网点和客户都已存在
        /// </summary>
        public bool HasConfig { get; set; }
    }
}
