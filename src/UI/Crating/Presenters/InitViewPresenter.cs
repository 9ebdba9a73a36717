using System;
using System.Threading;
using System.Windows.Forms;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;
using Quanerel.MSG.Business;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.Crating.Interfaces;

namespace Quanerel.MSG.Assistant.UI.Crating.Presenters
{
    /// <summary>
    /// 系统初始化：检查数据库表，启动服务
    /// </summary>
    public class InitViewPresenter : Presenter<IInitView>
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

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

        /// <summary>
        /// 在后台线程中检查数据库表并启动服务；完成后Result为true，失败时提示消息，Result保持false
        /// </summary>
        public void OnLoadData(string productionType)
        {
            Msg = "正在检查数据库";
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    Msg = "正在检查数据库";
                    IDbTableCheck dbTableCheck = WorkItem.Services.Get<IDbTableCheck>();
                    if (!dbTableCheck.Check(WorkItem.Services.Get<IWholenessCheckTable>(), productionType))
                    {
                        throw new Exception("数据库检查失败，请检测您的数据库连接");
                    }
                    Msg = "正在启动服务";
                    WorkItem.Services.Get<IServiceRegister>().ServiceStart(WorkItem);
                    Msg = "初始化完成";
                    Result = true;
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    Msg = ex.Message;
                    MessageBoxEx.Show(ex.Message, "通讯助手", MessageBoxButtons.OK);
                }
            });
        }
    }
}
