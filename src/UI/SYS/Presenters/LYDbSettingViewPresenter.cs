/*
 * Presenter for the database settings page registered as "DbSettingView_LY". It reads SysConfig
 * and CustomerConfig from the "ConfigInfo" entry in the parent work item's state and tests the
 * database connection through the injected adapter service. It also keeps remembered server names
 * in Cache\Remind.txt under the working directory for TextBox autocomplete.
 * InitAutoCompleteCustomSource loads the in-memory list that Remind both checks and extends, so it
 * must be called first.
 */
using System;
using Quanerel.MSG.Assistant.UI.SYS.Interfaces;
using Quanerel.MSG.Common.Utils;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;
using Microsoft.Practices.CompositeUI;
using  Quanerel.MSG.Business;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.SYS.Presenters
{
	public class LYDbSettingViewPresenter : Presenter<LYIDbSettingView>
	{
        /// <summary>
        /// 适配器服务
        /// </summary>
	    private IBaseSysAdapterLogic baseSysAdapterService;

        /// <summary>
        /// Stays null until InitAutoCompleteCustomSource has read the file, and stays null if that
        /// read fails.
        /// </summary>
        private string[] remindedServers = null;

        public SysConfig SysConfig
        {
            get
            {
                // Read fresh on every access; a missing "ConfigInfo" entry leads to an exception
                // when SystemConfig is read.
                return ((ConfigInfo)WorkItem.Parent.State["ConfigInfo"]).SystemConfig;
            }
        }

        public CustomerConfig CustomerConfig
        {
            get
            {
                return ((ConfigInfo)WorkItem.Parent.State["ConfigInfo"]).CustomerConfig;
            }
        }

        /// <summary>
        /// 适配接口
        /// </summary>
        [ServiceDependency]
        public IBaseSysAdapterLogic BaseSysAdapterService
        {
            // The framework injects this through the public setter; only this class can read it.
            private get { return baseSysAdapterService; }
            set { baseSysAdapterService = value; }
        }

        public void InitAutoCompleteCustomSource(TextBox textBox)
        {
            // Reloading replaces any names that Remind added earlier with the file's current
            // contents.
            remindedServers = ReadTxt();
            // If the list is empty or the read failed, the TextBox's existing autocomplete source
            // is left unchanged.
            if (remindedServers != null && remindedServers.Length > 0)
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                for (int i = 0; i <remindedServers.Length; i++)
                {
                    col.Add(remindedServers[i]);
                }
                textBox.AutoCompleteCustomSource = col;
            }
        }

        public string[] ReadTxt()
        {
            try
            {
                // The path depends on the process working directory at the time of the call.
                string filePath = Environment.CurrentDirectory;
                string txtPath = Path.Combine(filePath, "Cache");
                if (!FileHelper.IsExistDirectory(txtPath))
                {
                    FileHelper.CreateDirectory(txtPath);
                }
                string txtFilePath = Path.Combine(txtPath, "Remind.txt");
                // The empty file created here makes ReadAllLines return zero lines instead of
                // failing.
                if (!FileHelper.IsExistFile(txtFilePath))
                {
                    FileHelper.CreateFile(txtFilePath);
                }
                return FileHelper.ReadAllLines(txtFilePath);

            }
            catch (Exception)
            {
                // Any I/O failure gives null, which leaves remindedServers null and turns Remind into
                // a no-op.
                return null;
            }
        }

        public void Remind(string str)
        {
            StreamWriter sw = null;
            try
            {
                if (remindedServers != null)
                {
                    // Compared with the snapshot from InitAutoCompleteCustomSource and the values
                    // appended since, so a value is appended once.
                    if (!remindedServers.Contains(str))
                    {
                        string filePath = Environment.CurrentDirectory;
                        string txtPath = Path.Combine(filePath, "Cache");
                        string txtFilePath = Path.Combine(txtPath, "Remind.txt");
                        // Appends using the system default code page; any write error reaches the
                        // caller, since this method only has a finally block.
                        sw = new StreamWriter(txtFilePath, true, Encoding.Default);
                        sw.WriteLine(str);
                        // Adding the value to the in-memory list stops the same string from being
                        // appended again later in this session.
                        remindedServers = remindedServers.Concat(new[] { str }).ToArray();
                    }
                }
            }
            finally
            {
                // Closes the writer whether or not the write succeeded.
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
        }

	    public bool TestDbConnection()
	    {
	        // Exceptions from the adapter are not caught here.
	        return BaseSysAdapterService.TestDbConnection(SysConfig.DbConfig);
	    }
	}
}
