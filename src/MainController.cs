/*
 * Runs the main window's health checks and logout. Every member resolves its services from the
 * injected WorkItem when called, and reads the shared ConfigInfo from the root work item's state.
 * The database and platform checks pass saved settings to IBaseSysAdapterLogic. ServiceCheck calls
 * the locally hosted MallService over HTTP, and when that call fails it stops and restarts the
 * registered services through IServiceRegister. WorkItem must be injected before any member is
 * used.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.ILogic;
using Quanerel.MSG.Implements;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 主窗体的控制器：检测、营销消息、登出
    /// </summary>
    public class MainController
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public ConfigInfo ConfigInfo
        {
            // The config is read from state on every access, so a ConfigInfo replaced in the root
            // state is seen at once.
            get { return (ConfigInfo)WorkItem.RootWorkItem.State["ConfigInfo"]; }
        }

        public MarketingLogic MarketingLogic
        {
            get { return WorkItem.Services.Get<MarketingLogic>(); }
        }

        /// <summary>
        /// 门店数据库(已保存的连接配置)
        /// </summary>
        public bool TestDbConnection()
        {
            return WorkItem.Services.Get<IBaseSysAdapterLogic>().TestDbConnection(ConfigInfo.SystemConfig.DbConfig);
        }

        /// <summary>
        /// 平台(appSettings的ServerArea)
        /// </summary>
        public bool IntenetCheck()
        {
            // AppSettings returns null when the ServerArea key is absent, and that null is passed
            // on unchanged.
            return WorkItem.Services.Get<IBaseSysAdapterLogic>().IntenetCheck(ConfigurationManager.AppSettings["ServerArea"]);
        }

        /// <summary>
        /// 侦测本机托管的MallService；无应答时重启服务并返回false
        /// </summary>
        public bool ServiceCheck()
        {
            ServiceConfig service = ConfigInfo.SystemConfig.ServiceConfig;
            // One five-second limit covers opening, sending, receiving and closing, so a hung
            // service fails the check within seconds.
            var timeout = TimeSpan.FromSeconds(5);
            var binding = new BasicHttpBinding { OpenTimeout = timeout, SendTimeout = timeout, ReceiveTimeout = timeout, CloseTimeout = timeout };
            var factory = new ChannelFactory<IMallService>(binding, string.Format("http://{0}:{1}/MallService", service.Ip, service.Port));
            try
            {
                IMallService client = factory.CreateChannel();
                // A false reply is returned as is and does not trigger a restart; only an
                // exception does.
                bool result = client.Check();
                ((ICommunicationObject)client).Close();
                return result;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Any failure here restarts the services before false is returned, whether a
                // refused connection, a timeout or a fault raised by Check.
                RestartService();
                return false;
            }
            finally
            {
                // This runs on both the success and failure paths, so the factory is released
                // after every check.
                factory.Abort();
            }
        }

        private void RestartService()
        {
            try
            {
                IServiceRegister register = WorkItem.Services.Get<IServiceRegister>();
                // Stop comes first because ServiceRegister's ServiceStart skips any type that
                // still has a host, so without the stop nothing would reopen. Errors are logged
                // and swallowed, so ServiceCheck still returns false.
                register.ServiceStop(WorkItem.RootWorkItem);
                register.ServiceStart(WorkItem.RootWorkItem);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// 网点登出平台
        /// </summary>
        public void LogOut()
        {
            WorkItem.Services.Get<IClientLogin>().LogOutBranch();
        }
    }
}
