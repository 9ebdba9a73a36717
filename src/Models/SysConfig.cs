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

        /// <summary>
        /// 网点设置页中选择的网点编号(未选时为null，取该类型的默认网点)
        /// </summary>
        public string BranchNo { get; set; }
    }
}
