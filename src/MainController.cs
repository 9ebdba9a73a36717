using System;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Business;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 主窗体的控制器：检测、营销消息、登出
    /// </summary>
    public class MainController
    {
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public ConfigInfo ConfigInfo
        {
            get { return (ConfigInfo)WorkItem.RootWorkItem.State["ConfigInfo"]; }
        }

        public MarketingLogic MarketingLogic
        {
            get { return WorkItem.Services.Get<MarketingLogic>(); }
        }

        public bool TestDbConnection() { throw new NotImplementedException("issue 6"); }

        public bool IntenetCheck() { throw new NotImplementedException("issue 6"); }

        public bool ServiceCheck() { throw new NotImplementedException("issue 6"); }

        public void LogOut() { throw new NotImplementedException("issue 6"); }
    }
}
