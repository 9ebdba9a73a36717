/*
 * Starts the CAB shell with MainWorkItem as the root work item and MainForm as the shell window.
 * The assembly attribute makes log4net read its settings from the application config.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.WinForms;

[assembly: log4net.Config.XmlConfigurator]

namespace Quanerel.MSG.Assistant
{
    internal class ShellApplication : FormShellApplication<MainWorkItem, MainForm>
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                new ShellApplication().Run();
            }
            catch (Exception ex)
            {
                // 启动中止(如服务端口被占用)：记录并提示原因
                log4net.LogManager.GetLogger("RollingLogFileAppender").Error(ex);
                UI.Controls.MessageBoxEx.Show(ex.Message, "云启-通讯助手", MessageBoxButtons.OK);
            }
        }
    }
}
