using System;
using Quanerel.MSG.Models;
using Microsoft.Practices.CompositeUI;

namespace Quanerel.MSG.Assistant.Services
{
    /// <summary>
    /// The two checks have opposite senses: CheckPort returns true when the port is taken, but
    /// CheckIp returns true when the IP is fine.
    /// </summary>
    public interface IServiceRegister
    {
        /// <summary>
        /// 检查端口
        /// </summary>
        /// <returns>true  端口占用</returns>
        bool CheckPort(ConfigInfo configInfo);

        /// <summary>
        /// 检查IP
        /// </summary>
        /// <returns>true  IP正常</returns>
        bool CheckIp(ConfigInfo configInfo);

        /// <summary>
        /// 服务注册
        /// </summary>
        void Register(Type serviceType, ConfigInfo configInfo, WorkItem workItem);

        /// <summary>
        /// 开始服务
        /// </summary>
        void ServiceStart(WorkItem workItem);

        /// <summary>
        /// 停止服务
        /// </summary>
        void ServiceStop(WorkItem workItem);
    }
}
