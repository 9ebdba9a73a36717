/*
 * Holds the local service's IP and port as plain strings.
 */
namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 本机服务地址
    /// </summary>
    public class ServiceConfig
    {
        public string Ip { get; set; }

        public string Port { get; set; }
    }
}
