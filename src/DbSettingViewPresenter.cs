/*
 * Backs the database settings page. Configuration comes from the "ConfigInfo" entry in the parent
 * work item's state, and database calls go through the injected adapter service. The presenter
 * also keeps a list of remembered server names in Cache\Remind.txt under the process working
 * directory and feeds it to a TextBox as autocomplete. InitAutoCompleteCustomSource must run
 * before Remind, because Remind does nothing while the in-memory list is still null.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common.Utils;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;
using Microsoft.Practices.CompositeUI;
using System.Windows.Forms;
using System.Text;

namespace Quanerel.MSG.Assistant
{
    public class DbSettingViewPresenter : Presenter<IDbSettingView>
    {
        /// <summary>
        /// 适配器服务
        /// </summary>
        private IBaseSysAdapterLogic baseSysAdapterService;

        /// <summary>
        /// Re-read from the parent work item's state on every access, so there is no cached copy;
        /// if "ConfigInfo" is absent the cast yields null and reading SystemConfig throws.
        /// </summary>
        public SysConfig SysConfig
        {
            get
            {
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
            // The getter is private, so only this presenter reads the service; the framework fills
            // it through the setter because of [ServiceDependency].
            private get { return baseSysAdapterService; }
            set { baseSysAdapterService = value; }
        }

        public bool TestDbConnection()
        {
            // Unlike GetAllDataBase, any exception from the adapter reaches the caller here.
            return BaseSysAdapterService.TestDbConnection(SysConfig.DbConfig);
        }

        //获取所有的数据库
        public ArrayList GetAllDataBase()
        {
            // Starts as an empty list so that callers get an empty ArrayList, not null, when the
            // adapter throws.
            var list = new ArrayList();
            try
            {
                list = BaseSysAdapterService.GetAllDataBase(SysConfig.DbConfig);
            }
            catch (Exception)
            {
            }
            return list;
        }
        public string GetSelectProductId()
        {
            // Reads the product type the user picked on the welcome page, which SysWorkItem
            // registers under the name "WelcomeView".
            var view = WorkItem.Items.Get<WelcomeView>("WelcomeView");
            return view.ProductionType;
        }

        private string[] remindedServers = null;
        public void InitAutoCompleteCustomSource(TextBox textBox)
        {
            // Re-reads the file on every call, replacing the snapshot that Remind checks against.
            remindedServers = ReadTxt();
            // If the file is empty or could not be read, the TextBox keeps whatever autocomplete
            // source it already had.
            if (remindedServers != null && remindedServers.Length > 0)
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                for (int i = 0; i < remindedServers.Length; i++)
                {
                    col.Add(remindedServers[i]);
                }
                textBox. AutoCompleteCustomSource = col;
            }
        }

        public string[] ReadTxt()
        {
            try
            {
                // The path follows the process working directory, so it changes if the working
                // directory changes.
                string filePath = Environment.CurrentDirectory;
                string txtPath = Path.Combine(filePath, "Cache");
                // On first use this creates the folder and an empty file, so ReadAllLines always
                // finds a file; an empty file gives zero lines, not null.
                if (!FileHelper.IsExistDirectory(txtPath))
                {
                    FileHelper.CreateDirectory(txtPath);
                }
                string txtFilePath = Path.Combine(txtPath, "Remind.txt");
                if (!FileHelper.IsExistFile(txtFilePath))
                {
                    FileHelper.CreateFile(txtFilePath);
                }
                return FileHelper.ReadAllLines(txtFilePath);

            }
            catch (Exception)
            {
                // Any I/O failure gives null, which leaves remindedServers null and makes Remind
                // do nothing.
                return null;
            }
        }

        public void Remind(string str)
        {
            StreamWriter sw = null;
            try
            {
                // Null means InitAutoCompleteCustomSource has not run or the read failed, and in
                // that case nothing is written.
                if (remindedServers != null)
                {
                    // Duplicates are checked against the lines read at init and those appended since.
                    if (!remindedServers.Contains(str))
                    {
                        string filePath = Environment.CurrentDirectory;
                        string txtPath = Path.Combine(filePath, "Cache");
                        string txtFilePath = Path.Combine(txtPath, "Remind.txt");
                        // Opens in append mode with the system default code page; there is no
                        // catch, so an I/O error reaches the caller after finally closes the
                        // writer.
                        sw = new StreamWriter(txtFilePath, true, Encoding.Default);
                        sw.WriteLine(str);
                        // Keeps the in-memory list in step with the file; for example, entering
                        // "db01" twice in one session writes it only once.
                        remindedServers = remindedServers.Concat(new[] { str }).ToArray();
                    }
                }
            }
            finally
            {
                // Runs even when WriteLine throws, so the file handle is released.
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
        }
    }
}
