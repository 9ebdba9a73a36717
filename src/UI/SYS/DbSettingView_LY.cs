/*
 * A wizard page where the user types a database server, port, user, password and database name by
 * hand. On load the presenter fills the server box's autocomplete list, and any saved connection
 * is shown. The test button and the wizard's Validate both run Check. Check writes the entered
 * values into the presenter's SysConfig.DbConfig before it tests the connection, so a failed test
 * still leaves the new values stored.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.SYS.Presenters;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    /// <summary>
    /// 数据库设置页(客户软件类型8)：数据库名直接输入
    /// </summary>
    [SmartPart]
    public partial class DbSettingView_LY : UserControl, Interfaces.LYIDbSettingView, IValidator
    {
        private LYDbSettingViewPresenter _presenter;
        [CreateNew]
        public LYDbSettingViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                // Assigning the presenter also points it back at this view. Load reads Presenter,
                // so the container must inject it before the control loads.
                _presenter.View = this;
            }
        }

        public DbSettingView_LY()
        {
            InitializeComponent();
            this.Load += new EventHandler(DbSettingView_LY_Load);
        }

        private void DbSettingView_LY_Load(object sender, EventArgs e)
        {
            Presenter.InitAutoCompleteCustomSource(txtServer);
            ShowDbConfig(Presenter.SysConfig.DbConfig);
        }

        /// <summary>
        /// 显示已保存的连接(没有服务器地址时不覆盖已填的内容)
        /// </summary>
        public void ShowDbConfig(DbConfig config)
        {
            // A saved config without a server leaves whatever the user has already typed
            // untouched.
            if (config == null || String.IsNullOrEmpty(config.Server))
                return;
            txtServer.Text = config.Server;
            txtPort.Text = config.Port;
            txtUserId.Text = config.UserId;
            txtPassword.Text = config.Password;
            txtDataBase.Text = config.DataBase;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string message = Check();
            // A null message means every check passed, so the success text is shown instead.
            MessageBoxEx.Show(message ?? "数据库连接成功", "通讯助手", MessageBoxButtons.OK);
        }

        /// <summary>
        /// 校验的提示(通过时为null)；连接记入SysConfig.DbConfig，连接成功时记住服务器地址
        /// </summary>
        public string Check()
        {
            if (txtServer.Text.Trim().Length == 0)
                return "请输入数据库服务器地址";
            if (txtDataBase.Text.Trim().Length == 0)
                return "请输入数据库名";
            // The new DbConfig replaces the old one before the test runs. The password alone is
            // stored untrimmed, so spaces inside or around it are kept.
            Presenter.SysConfig.DbConfig = new DbConfig
            {
                Server = txtServer.Text.Trim(),
                Port = txtPort.Text.Trim(),
                UserId = txtUserId.Text.Trim(),
                Password = txtPassword.Text,
                DataBase = txtDataBase.Text.Trim()
            };
            if (!Presenter.TestDbConnection())
                return "数据库连接失败，请检查服务器、端口、用户名和密码";
            // Only a successful test reaches this line, so Remind only ever receives working
            // server addresses.
            Presenter.Remind(txtServer.Text.Trim());
            return null;
        }

        public bool Validate()
        {
            return ValidatorPrompt.Pass(Check());
        }
    }
}
