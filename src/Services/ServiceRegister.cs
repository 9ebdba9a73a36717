/*
 * Hosts the assistant's WCF services. Register only records a service type and its address.
 * ServiceStart opens a ServiceHost for each recorded type that is not yet hosted. ServiceStop
 * closes every host and forgets it but keeps the recorded types, so a stop followed by a start
 * reopens the same addresses. CheckPort and CheckIp test the configured address beforehand:
 * whether the port is taken, and whether the IP belongs to this machine. Start and stop both lock
 * the host list, so they never interleave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.Services
{
    /// <summary>
    /// 托管通讯助手的WCF服务(BasicHttpBinding，http://{Ip}:{Port}/{name})
    /// </summary>
    public class ServiceRegister : IServiceRegister
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 已注册的服务类型及其地址
        /// </summary>
        private readonly Dictionary<Type, Uri> services = new Dictionary<Type, Uri>();

        /// <summary>
        /// 运行中的服务
        /// </summary>
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public bool CheckPort(ConfigInfo configInfo)
        {
            // Convert.ToInt32 turns a null port into 0 and throws FormatException on text that is
            // not numeric.
            int port = Convert.ToInt32(configInfo.SystemConfig.ServiceConfig.Port);
            // 试着在该端口监听(Mono的GetActiveTcpListeners把TIME_WAIT的连接也算作监听)
            var listener = new TcpListener(IPAddress.Any, port);
            try
            {
                listener.Start();
                // Binding succeeded, so nothing else holds the port; true therefore means the port
                // is in use.
                return false;
            }
            catch (SocketException)
            {
                return true;
            }
            finally
            {
                // When Start succeeded, this releases the port again, so the check leaves it free
                // for the real host.
                listener.Stop();
            }
        }

        public bool CheckIp(ConfigInfo configInfo)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(configInfo.SystemConfig.ServiceConfig.Ip, out ip)) return false;
            return IPAddress.IsLoopback(ip) || NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Any(a => a.Address.Equals(ip));
        }

        public void Register(Type serviceType, ConfigInfo configInfo, WorkItem workItem)
        {
            ServiceConfig service = configInfo.SystemConfig.ServiceConfig;
            services[serviceType] = new Uri(string.Format("http://{0}:{1}/{2}", service.Ip, service.Port, serviceType.Name));
        }

        public void ServiceStart(WorkItem workItem)
        {
            lock (hosts)
            {
                foreach (var service in services)
                {
                    // Types that are already hosted are skipped, so repeated calls do not open a
                    // second host on the same address.
                    if (hosts.Any(h => h.Description.ServiceType == service.Key)) continue;
                    // 契约为服务类型上标有[ServiceContract]的接口
                    Type contract = service.Key.GetInterfaces().First(i => i.IsDefined(typeof(ServiceContractAttribute), false));
                    // The contract lookup above throws InvalidOperationException when no interface
                    // carries [ServiceContract]. That exception, like a failed Open, leaves this
                    // method, and hosts opened earlier stay in the list.
                    var host = new ServiceHost(service.Key, service.Value);
                    // An empty relative address puts the endpoint at the base address itself.
                    host.AddServiceEndpoint(contract, new BasicHttpBinding(), "");
                    // 帮助页和WSDL用普通HTTP绑定：Mono默认的元数据绑定带事务流，会在调用线程上留下TransactionScope(之后Npgsql打开连接失败)
                    var getBinding = new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.None, Encoding.UTF8), new HttpTransportBindingElement());
                    host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageBinding = getBinding;
                    host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true, HttpGetBinding = getBinding });
                    host.Open();
                    // A host is added only after Open succeeds, so a host that failed to open is
                    // never closed later by ServiceStop.
                    hosts.Add(host);
                    log.Info("服务已启动：" + service.Value);
                }
            }
        }

        public void ServiceStop(WorkItem workItem)
        {
            lock (hosts)
            {
                foreach (var host in hosts)
                {
                    try
                    {
                        // Each host gets up to five seconds to close gracefully; if the close
                        // fails, it is aborted.
                        host.Close(TimeSpan.FromSeconds(5));
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                        host.Abort();
                    }
                }
                // Clearing the list lets ServiceStart open every registered type again.
                hosts.Clear();
            }
        }
    }
}
