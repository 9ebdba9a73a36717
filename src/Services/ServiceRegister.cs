using System;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.Services
{
    /// <summary>
    /// 托管通讯助手的WCF服务(BasicHttpBinding，http://{Ip}:{Port}/{name})
    /// </summary>
    public class ServiceRegister : IServiceRegister
    {
        public bool CheckPort(ConfigInfo configInfo) { throw new NotImplementedException("issue 6"); }

        public bool CheckIp(ConfigInfo configInfo) { throw new NotImplementedException("issue 6"); }

        public void Register(Type serviceType, ConfigInfo configInfo, WorkItem workItem) { throw new NotImplementedException("issue 6"); }

        public void ServiceStart(WorkItem workItem) { throw new NotImplementedException("issue 6"); }

        public void ServiceStop(WorkItem workItem) { throw new NotImplementedException("issue 6"); }
    }
}
