namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 本机配置，序列化到SysCfg.config
    /// </summary>
    public class SysConfig
    {
        public DbConfig DbConfig { get; set; }

        public ServiceConfig ServiceConfig { get; set; }

        /// <summary>
        /// 客户软件类型
        /// </summary>
        public string ProductionType { get; set; }
    }
}
