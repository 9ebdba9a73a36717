using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 数据库设置页：门店数据库的服务器、端口、用户、密码和数据库
    /// </summary>
    [SmartPart]
    public partial class DbSettingView : UserControl, IDbSettingView, IValidator
    {
        private DbSettingViewPresenter _presenter;
        [CreateNew]
        public DbSettingViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public DbSettingView()
        {
            InitializeComponent();
            this.Load += new EventHandler(DbSettingView_Load);
        }

        private void DbSettingView_Load(object sender, EventArgs e)
        {
            Presenter.InitAutoCompleteCustomSource(txtServer);
            ShowDbConfig(Presenter.SysConfig.DbConfig);
        }

        /// <summary>
        /// 显示已保存的连接(没有服务器地址时不覆盖已填的内容)
        /// </summary>
        public void ShowDbConfig(DbConfig config)
        {
            if (config == null || String.IsNullOrEmpty(config.Server))
                return;
            txtServer.Text = config.Server;
            txtPort.Text = config.Port;
            txtUserId.Text = config.UserId;
            txtPassword.Text = config.Password;
            cmbDataBase.Text = config.DataBase;
        }

        /// <summary>
        /// 由版本选择页填入数据库地址和数据库名
        /// </summary>
        public void SetConneStr(string dbAddress, string dbName)
        {
            txtServer.Text = dbAddress;
            cmbDataBase.Text = dbName;
        }

        /// <summary>
        /// 界面上的连接写入SysConfig.DbConfig
        /// </summary>
        private void ReadDbConfig()
        {
            Presenter.SysConfig.DbConfig = new DbConfig
            {
                Server = txtServer.Text.Trim(),
                Port = txtPort.Text.Trim(),
                UserId = txtUserId.Text.Trim(),
                Password = txtPassword.Text,
                DataBase = cmbDataBase.Text.Trim()
            };
        }

        private void cmbDataBase_DropDown(object sender, EventArgs e)
        {
            ReadDbConfig();
            cmbDataBase.Items.Clear();
            cmbDataBase.Items.AddRange(Presenter.GetAllDataBase().ToArray());
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string message = Check();
            MessageBoxEx.Show(message ?? "数据库连接成功", "通讯助手", MessageBoxButtons.OK);
        }

        /// <summary>
        /// 校验的提示(通过时为null)；连接记入SysConfig.DbConfig，连接成功时记住服务器地址
        /// </summary>
        public string Check()
        {
            if (txtServer.Text.Trim().Length == 0)
                return "请输入数据库服务器地址";
            if (cmbDataBase.Text.Trim().Length == 0)
                return "请选择数据库";
            ReadDbConfig();
            if (!Presenter.TestDbConnection())
                return "数据库连接失败，请检查服务器、端口、用户名和密码";
            Presenter.Remind(txtServer.Text.Trim());
            return null;
        }

        public bool Validate()
        {
            return ValidatorPrompt.Pass(Check());
        }
    }
}
