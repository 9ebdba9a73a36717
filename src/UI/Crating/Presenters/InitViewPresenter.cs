using System;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;
using Quanerel.MSG.Assistant.UI.Crating.Interfaces;

namespace Quanerel.MSG.Assistant.UI.Crating.Presenters
{
    /// <summary>
    /// 系统初始化：检查数据库表，启动服务
    /// </summary>
    public class InitViewPresenter : Presenter<IInitView>
    {
        public CustomerConfig CustConfig
        {
            get { return ((ConfigInfo)WorkItem.RootWorkItem.State["ConfigInfo"]).CustomerConfig; }
        }

        /// <summary>
        /// 当前的提示消息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 初始化完成
        /// </summary>
        public bool Result { get; set; }

        public void OnLoadData(string productionType)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
