using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.SYS.Presenters;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    /// <summary>
    /// 版本选择：单机版(数据库在本机)或网络版(输入数据库地址)，以及数据库名
    /// </summary>
    [SmartPart]
    public partial class ChooseVersionView : UserControl, Interfaces.IChooseVersionView, IValidator
    {
        private ChooseVersionViewPresenter _presenter;
        [CreateNew]
        public ChooseVersionViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ChooseVersionView()
        {
            InitializeComponent();
        }

        private void rbNetwork_CheckedChanged(object sender, EventArgs e)
        {
            txtAddress.Enabled = rbNetwork.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 单机版的数据库在本机
            string address = rbSingle.Checked ? "127.0.0.1" : txtAddress.Text.Trim();
            Presenter.SetConneStr(address, txtDbName.Text.Trim());
            Presenter.OpenWelcomeView();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Presenter.OpenWelcomeView();
        }

        /// <summary>
        /// 本页不设数据项，导航时总是通过
        /// </summary>
        public bool Validate()
        {
            return true;
        }
    }
}
