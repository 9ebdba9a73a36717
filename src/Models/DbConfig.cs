/*
 * Holds the store database connection settings, all as strings, including Port, so no number check
 * happens here.
 */
namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 门店数据库连接配置
    /// </summary>
    public class DbConfig
    {
        public string Server { get; set; }

        public string Port { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }

        public string DataBase { get; set; }
    }
}
