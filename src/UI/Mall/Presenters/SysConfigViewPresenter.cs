/*
 * A presenter for the system configuration view. It opens forms kept in work item state or items,
 * and it turns starting the program with Windows on or off. Forms are fetched by the ids
 * MallWorkItem registers. Auto run is kept both as a value under the machine-wide Run registry key
 * and as the IsAutoRun entry in LocalDataStory.
 */
using System;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.Mall;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Quanerel.MSG.Common.Data;
using System.Configuration;
using Quanerel.MSG.Assistant.UI.SYS;

namespace Quanerel.MSG.Assistant.UI.Mall.Presenters
{
    public class SysConfigViewPresenter : Presenter<ISysConfigView>
    {
        /// <summary>
        /// 打开 ITM窗口
        /// </summary>
        public void ActiveMainForm()
        {
            // The cast fails if the entry holds something other than an IMainView. A missing entry
            // gives null, and nothing is shown.
            IMainView mainView = (IMainView)WorkItem.RootWorkItem.State["SysMainForm"];
            if (mainView != null)
                mainView.ShowDialog();
        }

        public void open(string msg)
        {
            Form task = WorkItem.Items.Get<Form>("TaskNotifier");
            task.Show();
        }

        /// <summary>
        /// 显示初始化向导窗体
        /// </summary>
        internal void ShowInitFans(Form owner)
        {
            Form fans = WorkItem.Items.Get<Form>("InitFansView");
            fans.ShowDialog(owner);
        }

        /// <summary>
        /// 设置开机自动运行
        /// </summary>
        /// <param name="isAutoRun"></param>
        internal void SetAutoRun(bool isAutoRun)
        { 
            string fileName = ConfigurationManager.AppSettings["StartAssemblyName"];
            string sExePath = System.IO.Path.Combine(Application.StartupPath, fileName);
            try
            {
                if (!File.Exists(sExePath))
                    throw new Exception("该文件不存在!");
                // The value name is the text after the last backslash, so a path ending in
                // \run.exe is stored under run.exe, with the full path as data.
                string keyValue = sExePath.Substring(sExePath.LastIndexOf("\\") + 1);
                if (isAutoRun)
                {
                    RegistryKey R_local = Registry.LocalMachine;
                    RegistryKey R_run = R_local.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    R_run.SetValue(keyValue, sExePath);
                    R_run.Close();
                    R_local.Close();
                }
                else//取消开机自启动
                {
                    RegistryKey R_local = Registry.LocalMachine;
                    RegistryKey R_run = R_local.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // Passing false means a missing value is ignored instead of raising an
                    // exception.
                    R_run.DeleteValue(keyValue, false);
                    R_run.Close();
                    R_local.Close();
                }
                // Reached only when the registry change succeeded. A missing file or a refused
                // write under LocalMachine jumps to the message box and leaves the stored setting
                // unchanged.
                LocalDataStory.Insert("IsAutoRun", isAutoRun);
            }
            catch (Exception err)
            {
                MessageBoxEx.Show(err.Message);
            }
           
        }
    }
}
