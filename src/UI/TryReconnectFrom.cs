/*
 * A startup dialog shown when the database or network check fails. ShowDialog(action, msg) stores
 * the continuation and blocks. Each Retry loads local settings into a fresh ConfigInfo, then tests
 * the database and then internet access against the ServerArea app setting. Only when both pass
 * does it run the continuation with that ConfigInfo and close with OK. Closing any other way ends
 * the process.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Business;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI
{
    /// <summary>
    /// 启动时数据库或网络不通：重试成功后继续启动，取消则退出程序
    /// </summary>
    public partial class TryReconnectFrom : BaseForm
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        private IBaseSysAdapterLogic baseSysAdapterService;

        /// <summary>
        /// 检测通过后继续启动的步骤
        /// </summary>
        private Action<object> action;

        public TryReconnectFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 适配接口
        /// </summary>
        [ServiceDependency]
        public IBaseSysAdapterLogic BaseSysAdapterService
        {
            private get { return baseSysAdapterService; }
            set { baseSysAdapterService = value; }
        }

        /// <summary>
        /// 显示检测失败的消息；未重试成功就关闭时结束程序(没有ConfigInfo无法继续启动)
        /// </summary>
        public void ShowDialog(Action<object> action, string msg)
        {
            this.action = action;
            this.lblMsg.Text = msg;
            // Cancel, Esc and the window's close box all give a result other than OK, so each of
            // them exits.
            if (ShowDialog() != DialogResult.OK)
            {
                log.Info("取消重新连接，退出程序");
                Environment.Exit(0);
            }
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            // A new ConfigInfo on every click, so each retry rereads the local configuration.
            var configInfo = new ConfigInfo();
            BaseSysAdapterService.InitLocalConfig(configInfo);
            if (!BaseSysAdapterService.TestDbConnection(configInfo.SystemConfig.DbConfig))
            {
                this.lblMsg.Text = "请检测您的数据库连接";
                return;
            }
            if (!BaseSysAdapterService.IntenetCheck(ConfigurationManager.AppSettings["ServerArea"]))
            {
                this.lblMsg.Text = "请检测您的网络连接";
                return;
            }
            // The continuation runs while the dialog is still open, before DialogResult closes it.
            action(configInfo);
            this.DialogResult = DialogResult.OK;
        }
    }
}
